/*
 * One entry of the dissertation school list; the converter keeps only entries with a school_name
 * and reads the rest by LastFieldName.
 */
using Guodao;
using Newtonsoft.Json;

namespace migrater.component.DataBaseConnection.Model
{
	public class School : PropertyValue
    {
		public string school_name { get; set; }

		public string school_id { get; set; }

		public string department { get; set; }

		public string country_name { get; set; }

		public string country_code { get; set; }

		public string state_name { get; set; }

		public string state_code { get; set; }
	}
}
