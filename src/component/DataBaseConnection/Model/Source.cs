/*
 * Target of source_json. Each of its twelve strings matches a Split field of the same name,
 * because Split leaves SubFieldName empty and the Field constructor substitutes the field name.
 */
using Guodao;
using Newtonsoft.Json;

namespace migrater.component.DataBaseConnection.Model
{
	public class Source : PropertyValue
    {
		public string source { get; set; }

		public string source_md5 { get; set; }

		public string ref_page { get; set; }

		public string ref_domain { get; set; }

		public string organization { get; set; }

		public string file_name { get; set; }

		public string file_type { get; set; }

		public string local_path { get; set; }

		public string file_md5 { get; set; }

		public string remote_path { get; set; }

		public string urlforpublish { get; set; }

		public string file_origin_name { get; set; }
	}
}
