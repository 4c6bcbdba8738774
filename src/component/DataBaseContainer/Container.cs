/*
 * Holds a Connection and reads two facts about its table: the column names and the lowest and
 * highest id. GetFields appends column names to StringFields and never clears it, so calling it
 * twice duplicates the names. GetIdRange sets MinId and MaxId, falling back to 0 when the table is
 * empty, a value cannot be parsed, or the query fails; on failure the error goes into Message.
 * Both methods do nothing unless the connection is open and TableName is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Guodao;
using migrater.component.DataBaseConnection;

namespace migrater.component.DataBaseContainer
{
    /// <summary>
    /// 容器
    /// </summary>
    public class Container
    {
        public String Message { get; set; }
        public Connection Connection { get; set; }
        public List<string> StringFields = new List<string>();
        public Int32 MaxId { get; set; }
        public Int32 MinId { get; set; }

        /// <summary>
        /// 获取连接的字段
        /// </summary>
        public void GetFields()
        {
            if (Connection != null && Connection.Conn != null && Connection.TableName.IsNotEmpty())
            {
                string q = "desc " + Connection.TableName;
                Connection.Conn.GetDataList(q).ForEach(r =>
                {
                    // Column 5 of MySQL's "desc" output is Extra; generated columns are skipped in
                    // the same way as in Connection.GetFields.
                    string d = r[5].ToString();
                    if (d != "STORED GENERATED")
                    {
                        StringFields.Add(r[0].ToString());
                    }
                });
            }
        }

        /// <summary>
        /// 取得exist库的最大，最小id值
        /// </summary>
        public void GetIdRange()
        {
            if (Connection != null && Connection.Conn != null && Connection.TableName.IsNotEmpty())
            {
                try
                {
                    string q = "select min(id), max(id) from " + Connection.TableName;
                    var rs = Connection.Conn.GetDataList(q);
                    Int32 minId = 0;
                    Int32 maxId = 0;
                    // An aggregate query returns exactly one row. For an empty table min and max
                    // are NULL, parsing fails, and both values stay 0.
                    if(rs.Count == 1)
                    {
                        try
                        {
                            Int32.TryParse(rs[0][0].ToString(), out minId);
                        }
                        catch { } 
                        try
                        {
                            Int32.TryParse(rs[0][1].ToString(), out maxId);
                        }
                        catch { } 
                    }
                    MinId = minId;
                    MaxId = maxId;
                }
                catch (Exception ex) { Message = ex.Message; MinId = 0; MaxId = 0; }
                
            }
        }
    }
}
