/*
 * Target of series_json. Its eight string names equal the Split field names, because Split passes
 * an empty SubFieldName that becomes the field name.
 */
using Guodao;
using Newtonsoft.Json;

namespace migrater.component.DataBaseConnection.Model
{
	public class Series : PropertyValue
    {
		public string series_name { get; set; }

		public string series_id { get; set; }

		public string special_no { get; set; }

		public string vol { get; set; }

		public string issue { get; set; }

		public string sponsor { get; set; }

		public string meeting_name { get; set; }

		public string meeting_id { get; set; }
	}
}
