/*
 * Target of publish_json; year and month are ints, so missing keys read back as 0 rather than
 * null.
 */
using Guodao;
using Newtonsoft.Json;

namespace migrater.component.DataBaseConnection.Model
{
	public class Publish : PropertyValue
    {
		public string publisher_name { get; set; }

		public string publisher_id { get; set; }

		public string publish_time { get; set; }

		public int year { get; set; }

		public int month { get; set; }

		public string identifier { get; set; }
	}
}
