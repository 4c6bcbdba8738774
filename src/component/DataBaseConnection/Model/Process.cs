/*
 * Target of process_json: a user, time, status and comment under each of the cb_, zr_ and zj_
 * prefixes, plus from_tool and group_code.
 */
using Guodao;
using Newtonsoft.Json;
using System;

namespace migrater.component.DataBaseConnection.Model
{
	public class Process : PropertyValue
    {
		public string cb_user { get; set; }

		/// <summary>
		/// The time and status members are non-nullable, so a missing key yields DateTime.MinValue
		/// or 0, never null.
		/// </summary>
		public DateTime cb_time { get; set; }

		public int cb_status { get; set; }

		public string cb_comment { get; set; }

		public string zr_user { get; set; }

		public DateTime zr_time { get; set; }

		public int zr_status { get; set; }

		public string zr_comment { get; set; }

		public string zj_user { get; set; }

		public DateTime zj_time { get; set; }

		public int zj_status { get; set; }

		public string zj_comment { get; set; }

		public string from_tool { get; set; }

		public string group_code { get; set; }
	}
}
