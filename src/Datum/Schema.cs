using Cara;
using Guodao;
using migrater.model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace migrater.Datum
{
    class Schema
    {
        public static List<string> GetTables(InterfaceConnection conn)
        {
            return conn.GetDataList("show tables").Map(r => r[0].ToString()).ToList();
        }

        /// <summary>
        /// The table's columns; stored generated columns are left out since they cannot be written.
        /// </summary>
        public static List<Field> GetFields(InterfaceConnection conn, string table)
        {
            return conn.GetDataList("desc " + table)
                .Filter(r => r[5].ToString() != "STORED GENERATED")
                .Map(r => new Field(r[0].ToString())).ToList();
        }

        /// <summary>
        /// Creates the table like the template; gives "" on success, else the error text.
        /// </summary>
        public static string CreateNewTable(InterfaceConnection conn, string name, string template)
        {
            try
            {
                conn.Update(string.Format("create table {0} like {1}", name, template));
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
