/*
 * Records one migration task as a row of log_record. The columns array drives both the insert in
 * save and the update in update, and values() reads each column from the same-named property of
 * Log by reflection. A column and its property must therefore match by name. save must run before
 * update, because update targets the id that save stores.
 */
using Cara;
using migrater.component.Config;
using migrater.component.DataBaseConnection;
using migrater.component.Model;
using System;
using System.Linq;

namespace migrater.component
{
    /// <summary>
    /// One task's row in log_record. save inserts the row and keeps its id; update writes the
    /// row's values again, those set after the save included. Without a connection both do nothing.
    /// </summary>
    public class TaskLogger : Log
    {
        /// <summary>
        /// This order fixes the order of both the placeholders and the values. Each name must be a
        /// public property of Log, or values() throws when it reads it.
        /// </summary>
        private static readonly string[] columns = {
            "user_id", "nickname", "action", "from_connection_name", "from_host", "from_base", "from_table",
            "select_where", "select_count", "to_connection_name", "to_host", "to_base", "to_table",
            "to_exist_max_id", "limit_count", "field_map", "code", "min_id", "max_id",
            "start_time", "finish_time", "finish_count", "finish_max_id", "result" };

        private InterfaceConnection conn;

        public TaskType taskType { get; set; }

        /// <summary>
        /// Takes the shared configuration connection at construction time, so a later change to
        /// DataConnection.conn does not reach this logger.
        /// </summary>
        public TaskLogger() : this(DataConnection.conn) { }

        public TaskLogger(InterfaceConnection conn)
        {
            this.conn = conn;
        }

        public void save()
        {
            if (conn == null)
            {
                return;
            }
            // action comes from taskType when save runs, so set taskType before calling save.
            action = taskType.ToString();
            if (Runtime.user != null)
            {
                user_id = Runtime.user.userId;
                nickname = Runtime.user.nickname;
            }
            // With columns user_id, nickname and so on, the SQL becomes insert into log_record
            // (user_id,nickname,...) values (?user_id,?nickname,...), and the values bind by
            // position.
            string q = string.Format("insert into log_record ({0}) values ({1})",
                string.Join(",", columns), string.Join(",", columns.Select(c => "?" + c)));
            // Keeps the new row's id; update later uses it in its where clause.
            id = (int)conn.Add(q, values());
        }

        public void update()
        {
            if (conn == null)
            {
                return;
            }
            // The columns keep the same order as in save, plus a trailing ?id, so the id appended
            // after the values binds last.
            string q = string.Format("update log_record set {0} where id=?id", string.Join(",", columns.Select(c => c + "=?" + c)));
            conn.Update(q, values().Concat(new object[] { id }).ToArray());
        }

        public void SetFromConnection(Connection c)
        {
            from_host = c.Conn.Host;
            from_base = c.Conn.Catalog;
            from_table = c.TableName;
            // Builds the name from host and catalog, for example host db1 and catalog shop give
            // db1-shop.
            from_connection_name = c.Conn.Host + "-" + c.Conn.Catalog;
        }

        public void SetToConnection(Connection c)
        {
            to_host = c.Conn.Host;
            to_base = c.Conn.Catalog;
            to_table = c.TableName;
            to_connection_name = c.Conn.Host + "-" + c.Conn.Catalog;
        }

        /// <summary>
        /// The column values in the order of columns; a time never set goes as NULL.
        /// </summary>
        private object[] values()
        {
            return columns.Select(c => typeof(Log).GetProperty(c).GetValue(this))
                .Select(v => v is DateTime && (DateTime)v == DateTime.MinValue ? null : v).ToArray();
        }
    }
}
