/*
 * Reads and saves database endpoints in the data_source table of the configuration database that
 * SysConfig opens. GetDataSource turns each row into a DataConnection. AddDataSource inserts one
 * row. When no configuration connection can be opened, GetDataSource returns an empty list and
 * AddDataSource does nothing.
 */
using Cara;
using migrater.model;
using System;
using System.Collections.Generic;
using System.Linq;
using Guodao;

namespace migrater.Datum
{
    class Connection
    {
        public static List<DataConnection> GetDataSource()
        {
            var conn = SysConfig.GetSysConfigConnection();

            if (conn != null)
            {
                var list = conn.GetDataList("select * from data_source");

                // Every row must have host, user, password, port and catalog columns. A port that
                // is not an integer makes int.Parse throw. Each DataConnection built here also
                // creates its own MySQL connection object.
                return list.Map(r => new DataConnection(r["host"].ToString(), r["user"].ToString(), r["password"].ToString(), int.Parse(r["port"].ToString()), r["catalog"].ToString())).ToList();
            }
            return new List<DataConnection>();
        }

        public static void AddDataSource(string host, string user, string password, int port, string catalog)
        {
            var conn = SysConfig.GetSysConfigConnection();

            if (conn != null)
            {
                // The stored name is the host in lower case, a dash, then the catalog. For
                // example, host "DB1" with catalog "shop" gives "db1-shop", and the catalog keeps
                // its case.
                string name = host.ToLower() + "-" + catalog;
                // The array lists the values in the same order as the placeholders in the
                // statement.
                conn.Add("insert into data_source (name, host, user, password, port, catalog) values (?name, ?host, ?user, ?password, ?port, ?catalog)", new object[] { name, host, user, password, port, catalog });
            }
               
        }
    }
}
