/*
 * One db_json list entry, read by property name.
 */
using Guodao;
using Newtonsoft.Json;

namespace migrater.component.DataBaseConnection.Model
{
	public class DbCategory : PropertyValue
    {
		public string db_name { get; set; }

		public string category { get; set; }
	}
}
