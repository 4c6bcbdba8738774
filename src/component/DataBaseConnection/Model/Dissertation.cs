/*
 * Target of dissertation_json: scalar properties plus a list of School entries.
 */
using Guodao;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace migrater.component.DataBaseConnection.Model
{
	public class Dissertation : PropertyValue
    {
		/// <summary>
		/// As a field rather than a property, school is invisible to GetPropertyValue; it starts as
		/// an empty list.
		/// </summary>
		public List<School> school = new List<School>();
		public string xk_cn { get; set; }
		public string xk_en { get; set; }
		public string degree { get; set; }
		public string tutor { get; set; }
		public string major { get; set; }
		
		/// <summary>
		/// Gives school as objects; any other name returns null.
		/// </summary>
		public List<object> getMember(string name)
		{
			if(name == "school")
			{
				return school.Map(s => (object)s).ToList();
			}
			return null;
		}
	}
}
