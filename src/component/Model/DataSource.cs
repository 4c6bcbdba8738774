/*
 * Data holders filled from DataRow query results. DataSource describes a connection entry, and
 * DeleteData ties a task to a host, catalog, table, id range and row count. Both constructors read
 * columns by name, so a row missing any named column throws ArgumentException. Text columns go
 * through ToString, which turns DBNull into an empty string.
 */
using System;

namespace migrater.component.Model
{
    public class DataSource
    {
        public int id { get; set; }
        public string name { get; set; }
        public string host { get; set; }
        public string user { get; set; }
        public string password { get; set; }
        public int port { get; set; }
        public string catalog { get; set; }
        public string master { get; set; }

        public DataSource()
        {

        }
        /// <summary>
        /// id and port are parsed inside empty catch blocks. A blank, DBNull or non-numeric value
        /// leaves them at 0, and the remaining columns are still read.
        /// </summary>
        public DataSource(System.Data.DataRow dr)
        {
            try
            {
                id = int.Parse(dr["id"].ToString());
            }
            catch { }
            name = dr["name"].ToString();
            host = dr["host"].ToString();
            user = dr["user"].ToString();
            password = dr["password"].ToString();
            try
            {
                port = int.Parse(dr["port"].ToString());
            }
            catch { }
            catalog = dr["catalog"].ToString();
            master = dr["master"].ToString();

        }

       
    }

    public class DeleteData
    {

        public int id { get; set; }
        public string connectionName { get; set; }
        public int task_id { get; set; }
        public string task_code { get; set; }
        public string host { get; set; }
        public string catalog { get; set; }
        public string tablename { get; set; }
        public int min_id { get; set; }
        public int max_id { get; set; }
        public int count { get; set; }
        public string create_user { get; set; }
        public DateTime create_time { get; set; }
        public string execute_user { get; set ; }
        public DateTime execute_time { get; set; }
        public DeleteData()
        {

        }
        /// <summary>
        /// A null row leaves every property at its default. id uses int.Parse without a catch, so a
        /// non-numeric id throws. min_id, max_id, count and task_id use TryParse and stay 0 when
        /// parsing fails.
        /// </summary>
        public DeleteData(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                id = int.Parse(dr["id"].ToString());
                // The connection name comes from the name column, and the table name from the
                // table column.
                connectionName = dr["name"].ToString();
                task_code = dr["task_code"].ToString();
                host = dr["host"].ToString();
                catalog = dr["catalog"].ToString();
                tablename = dr["table"].ToString();
                int temp = 0;
                if (int.TryParse(dr["min_id"].ToString(), out temp))
                {
                    min_id = temp;
                }
                if (int.TryParse(dr["max_id"].ToString(), out temp))
                {
                    max_id = temp;
                }
                if (int.TryParse(dr["count"].ToString(), out temp))
                {
                    count = temp;
                }
                if (int.TryParse(dr["task_id"].ToString(), out temp))
                {
                    task_id = temp;
                }
                // The DateTime.Now seed is overwritten by each TryParse. A failed parse skips the
                // assignment, so that property stays DateTime.MinValue.
                DateTime time = DateTime.Now;
                if (DateTime.TryParse(dr["create_time"].ToString(), out time))
                {
                    create_time = time;
                }
                if (DateTime.TryParse(dr["execute_time"].ToString(), out time))
                {
                    execute_time = time;
                }
                create_user = dr["create_user"].ToString();
                execute_user = dr["execute_user"].ToString();
            }
            
        }
    }
}
