/*
 * Records and carries out deletions of id ranges. AddDelete writes a del_record entry on the
 * shared system connection. DeleteData, on a connection the caller passes in, copies the range
 * into a new del_backup table and then deletes it. getDetail, GetAll and UpdateStatus read those
 * records and stamp who executed them. The statements in DeleteData run in order, so a failure
 * while creating or filling the backup throws before the delete runs.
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
    /// <summary>
    /// 删除操作
    /// </summary>
    public class Delete
    {
        /// <summary>
        /// 增加删除记录
        /// </summary>
        /// <param name="user"></param>
        /// <param name="taskId"></param>
        /// <param name="taskCode"></param>
        /// <param name="connectionName"></param>
        /// <param name="table"></param>
        /// <param name="minId"></param>
        /// <param name="maxId"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static Result AddDelete(string user, Int32 taskId, string taskCode, string connectionName, string table ,Int32 minId, Int32 maxId, Int32 count)
        {
            Result ret = new Result();
            try
            {
                InterfaceConnection conn = DataConnection.conn;
                if (conn != null)
                {
                    // `table` is quoted because TABLE is a MySQL reserved word. create_time is set
                    // by the server with now().
                    string q = "insert into del_record (task_id, task_code, name, `table`, min_id, max_id, count, create_time, create_user) " +
                        "values (?task_id, ?task_code, ?name, ?table, ?min_id, ?max_id, ?count, now(), ?create_user);";
                    // The arguments are passed in the order of the placeholders in the SQL.
                    conn.Update(q, taskId, taskCode, connectionName, table, minId, maxId, count, user);
                    ret.Success = true;
                    return ret;
                }
                 else
                {
                    ret.Success = false;
                    // Without the system connection, nothing is written and Success is false.
                    ret.Message = "没有可用的数据连接";
                }
            }
            catch (Exception ex)
            {
                ret.Message = ex.Message;
                ret.Success = false;
            }


            return ret;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="conn"></param>
        /// <param name="table"></param>
        /// <param name="minId"></param>
        /// <param name="maxId"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static Result DeleteData(InterfaceConnection conn, string table, Int32 minId, Int32 maxId, Int32 count)
        {
            Result ret = new Result();
            try
            {
                // The time to the millisecond names the backup table, so deletes one after another
                // get tables of their own.
                string n = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                if (conn != null)
                {
                    //先建备份
                    string q = string.Format("create table del_backup.back_{0} like {1}.{2};",n, conn.Catalog, table);
                    conn.Update(q);
                    // Both bounds are inclusive: minId 10 and maxId 20 copy ids 10 through 20.
                    q = string.Format("insert into del_backup.back_{0} select * from {1}.{2} where id>=?minid and id<=?maxid",n, conn.Catalog, table);
                    conn.Update(q, minId, maxId);
                    //再删除数据
                    q = string.Format("delete from {0}.{1} where id>=?minid and id<=?maxid", conn.Catalog, table);
                    // The delete uses the same range as the backup, and its affected count becomes
                    // UpdateCount.
                    Int32 c = conn.Update(q, minId, maxId);
                    ret.Success = true;
                    ret.UpdateCount = c;
                    return ret;
                }
                else
                {
                    ret.Success = false;
                    ret.Message = "没有可用的数据连接";
                }
            }
            catch (Exception ex)
            {
                ret.Success = false;
                // A backup table created before the failure is not dropped.
                ret.Message = ex.Message;
            }
            return ret;
        }

        /// <summary>
        /// 取得删除日志的信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DeleteData getDetail(Int32 id)
        {
            string q = "select * from del_record where id=?id";
            InterfaceConnection conn = DataConnection.conn;
            if (conn != null)
            {
                List<DataRow> rs = conn.GetDataList(q, id);
                if (rs.Count > 0)
                {
                    // Only the first matching row is used; null is returned when there is none.
                    return new DeleteData(rs[0]);
                }
            }
            return null;
        }

        /// <summary>
        /// 取得所有日志
        /// </summary>
        /// <returns></returns>
        public static List<DeleteData> GetAll()
        {
            InterfaceConnection conn = DataConnection.conn;
            if (conn != null)
            {
                // Newest records come first. Without the system connection, an empty list is
                // returned.
                string q = "select * from del_record order by create_time desc";
                List<DataRow> rs = conn.GetDataList(q);
                return rs.Map(r => new DeleteData(r)).ToList();
            }
            else
                return new List<DeleteData>();
        }

        /// <summary>
        /// 更新任务的执行时间、执行人等信息
        /// </summary>
        /// <param name="id"></param>
        public static void UpdateStatus(string username, Int32 id)
        {
            string q = "update del_record set execute_user=?u, execute_time=now() where id=?id";
            InterfaceConnection conn = DataConnection.conn;
            if (conn != null)
            {
                // Nothing is returned, so a missing connection or an unknown id goes unnoticed.
                conn.Update(q, username, id);
            }
        }
    }
}
