/*
 * Row model for one log entry of a copy between tables. It records who ran which action, the
 * source and target connection, host, database and table, the filter, counts, id range, timing and
 * result. The DataRow constructor reads every column by name. Each integer and date column is
 * parsed in its own empty catch, so a bad or DBNull value leaves 0 or DateTime.MinValue and the
 * rest are still read.
 */
using Guodao;
using System;
using System.Data;

namespace migrater.component.Model
{
    public class Log
    {
        public int id { get; set; }
        public string user_id { get; set; }
        public string nickname { get; set; }
        public string action { get; set; }
        public string from_connection_name { get; set; }
        public string from_host { get; set; }
        public string from_base { get; set; }
        public string from_table { get; set; }
        public string select_where { get; set; }
        public int select_count { get; set; }
        public string to_connection_name { get; set; }
        public string to_host { get; set; }
        public string to_base { get; set; }
        public string to_table { get; set; }
        public int to_exist_max_id { get; set; }
        public int limit_count { get; set; }
        public string field_map { get; set; }
        public string code { get; set; }
        public int min_id { get; set; }
        public int max_id { get; set; }
        public DateTime start_time { get; set; }
        public DateTime finish_time { get; set; }
        public int finish_count { get; set; }
        public int finish_max_id { get; set; }
        public string result { get; set; }

        public Log()
        {

        }

        /// <summary>
        /// A missing column is swallowed for the parsed fields, because the lookup happens inside
        /// their try blocks. It still throws for the text fields read outside any try.
        /// </summary>
        public Log(DataRow dr)
        {
            try
            {
                // A DBNull id gives "", int.Parse throws, and id stays 0.
                id = int.Parse(dr["id"].ToString());
            }
            catch{ }
            user_id = dr["user_id"].ToString();
            nickname = dr["nickname"].ToString();
            action = dr["action"].ToString();
            from_connection_name = dr["from_connection_name"].ToString();
            from_base = dr["from_base"].ToString();
            from_host = dr["from_host"].ToString();
            from_table = dr["from_table"].ToString();
            try
            {
                select_count = int.Parse(dr["select_count"].ToString());
            }
            catch { }
            select_where = dr["select_where"].ToString();
            to_connection_name = dr["to_connection_name"].ToString();
            to_base = dr["to_base"].ToString();
            to_host = dr["to_host"].ToString();
            to_table = dr["to_table"].ToString();
            try
            {
                to_exist_max_id = int.Parse(dr["to_exist_max_id"].ToString());
            }
            catch { }
            try
            {
                limit_count = int.Parse(dr["limit_count"].ToString());
            }
            catch { }
            field_map = dr["field_map"].ToString();
            code = dr["code"].ToString();
            try
            {
                min_id = int.Parse(dr["min_id"].ToString());
            }
            catch { }
            try
            {
                max_id = int.Parse(dr["max_id"].ToString());
            }
            catch { }
            try
            {
                // DateTime.Parse follows the current culture, so the same text may parse on one
                // machine and leave MinValue on another.
                finish_time = DateTime.Parse(dr["finish_time"].ToString());
            }
            catch { }
            try
            {
                start_time = DateTime.Parse(dr["start_time"].ToString());
            }
            catch { }
            try
            {
                finish_count = int.Parse(dr["finish_count"].ToString());
            }
            catch { }
            try
            {
                finish_max_id = int.Parse(dr["finish_max_id"].ToString());
            }
            catch { }
            result = dr["result"].ToString();
        }
    }
}
