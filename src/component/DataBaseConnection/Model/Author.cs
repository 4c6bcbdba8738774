/*
 * Shape of one author_json list entry; each string is read by name through GetPropertyValue.
 */
using Guodao;
using Newtonsoft.Json;

namespace migrater.component.DataBaseConnection.Model
{
	public class Author : PropertyValue
    {
		public string author { get; set; }
		
		public string email { get; set; }
		
		public string organ { get; set; }

		public string organ_name { get; set; }

		public string organ_id { get; set; }
	}
}
