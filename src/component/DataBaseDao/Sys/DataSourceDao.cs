/*
 * Looks up a named entry in data_source on the shared system connection and opens a MySQL
 * connection built from that row's host, user, password, port and catalog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cara;
using migrater.component.Config;
using migrater.component.Model;
using System.Data;
using Guodao;

namespace migrater.component.DataBaseDao.Sys
{
    public class DataSourceDao
    {
        public static InterfaceConnection getConnection(string name, Boolean AutoTurnMaster)
        {
            InterfaceConnection conn = DataConnection.conn;
            if(conn!=null)
            {
                string sql = "select * from data_source where name=?name";
                List<DataRow> rows = conn.GetDataList(sql, name);
                if(rows.Count>0)
                {
                    DataSource ds = new DataSource(rows[0]);
                    // With AutoTurnMaster set and a non-empty master column, the connection goes
                    // to the master host instead.
                    if (AutoTurnMaster && ds.master!=null && ds.master != "")
                    {
                        ds.host = ds.master;
                    }
                    // The connection is named "host-catalog", using the host after any switch to
                    // the master.
                    return ConnectionFactory.Create(ds.host + "-" + ds.catalog, ds.host, ds.user, ds.password, ds.port, ds.catalog, "mysql");
                }
            }
            // Returns null when there is no system connection or no matching row.
            return null;
        }
    }
}
