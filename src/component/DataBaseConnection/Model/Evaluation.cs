/*
 * Target of evaluation_json; its members are ints, so absent keys deserialize to 0 and are read
 * back as boxed ints.
 */
using Guodao;
using Newtonsoft.Json;

namespace migrater.component.DataBaseConnection.Model
{
	public class Evaluation : PropertyValue
    {
		public int encrypted { get; set; }

		public int mirror_quality { get; set; }

		public int need_repair { get; set; }

		public int is_img { get; set; }
	}
}
