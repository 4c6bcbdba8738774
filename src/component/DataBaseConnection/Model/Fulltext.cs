/*
 * Target of fulltext_json; its four strings match, name for name, the Split fields that read them.
 */
using Guodao;
using Newtonsoft.Json;

namespace migrater.component.DataBaseConnection.Model
{
	public class Fulltext : PropertyValue
    {
		public string reference { get; set; }

		public string full_content { get; set; }

		public string short_full_content { get; set; }

		public string half_full_content { get; set; }
	}
}
