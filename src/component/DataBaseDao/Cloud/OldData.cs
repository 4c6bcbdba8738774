/*
 * Runs statements against the table named by a Connection's TableName: clearing zr_status on every
 * row, setting status for one id, and reading id and LocalPath for all rows. The two updates
 * report errors through Result. GetLocalPath does not catch, so its exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cara;
using migrater.component.DataBaseConnection;
using System.Data;
using Guodao;

namespace migrater.component.DataBaseDao.Cloud
{
    public class OldData
    {
        public static Result ResetBigTableZrStatus(Connection conn)
        {
            Result ret = new Result();
            try
            {
                // There is no where clause, so every row in the table is reset.
                string q = string.Format("update {0} set zr_status=''", conn.TableName);
                ret.UpdateCount = conn.Conn.Update(q);
                ret.Success = true;

            }
            catch (Exception ex)
            {
                ret.Success = false;
                ret.Message = ex.Message;
            }
            return ret;
        }

        public static Result SetStatus(Connection conn, Int32 id, String status)
        {
            Result ret = new Result();
            try
            {
                // The table name is formatted into the text, while status and id are passed as
                // parameters.
                string q = string.Format("update {0} set status=? where id=?", conn.TableName);
                // The affected count is not stored, so UpdateCount stays -1.
                conn.Conn.Update(q, status, id);
                ret.Success = true;
            }
            catch (Exception ex)
            {
                ret.Success = false;
                ret.Message = ex.Message;
            }
            return ret;
        }

        public static List<DataRow> GetLocalPath(Connection conn)
        {
            string q = string.Format("select id, LocalPath from {0}", conn.TableName);
            return conn.Conn.GetDataList(q);
        }
    }
}
