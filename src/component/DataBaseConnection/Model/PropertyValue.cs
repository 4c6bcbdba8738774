/*
 * Base for the JSON models. It finds a public property by exact, case-sensitive name through
 * reflection and returns its value, or null when none matches.
 */
using Guodao;
using Newtonsoft.Json;
using System.Reflection;

namespace migrater.component.DataBaseConnection.Model
{
	public class PropertyValue
    {
		public object GetPropertyValue(string name)
        {
			foreach (PropertyInfo item in GetType().GetProperties())
			{
				if (item.Name == name)
					return item.GetValue(this, null);
			}
			return null;
		}
	}
}
