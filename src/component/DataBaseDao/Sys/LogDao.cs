/*
 * Reads one log_record row by id through the shared system connection and wraps it in Log. It
 * returns null when there is no connection or no matching row.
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
    public class LogDao
    {
        public static Log GetDetail(Int32 id)
        {
            string q = "select * from log_record where id=?id";
            InterfaceConnection conn = DataConnection.conn;
            if (conn != null)
            {
                List<DataRow> rs = conn.GetDataList(q, id);
                if (rs.Count > 0)
                {
                    return new Log(rs[0]);
                }
            }
            return null;
        }
    }
}
