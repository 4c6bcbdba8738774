/*
 * Wraps one MySQL connection, created through ConnectionFactory, and loads facts about that
 * database into the instance. GetTables fills Tables with the database's table names. GetFields
 * fills EntityFields and StringFields with the columns of the table set in TableName.
 * GetExistRecordCount caches that table's row count and id range. If the constructor fails, Conn
 * stays null and Message holds the error; every method checks Conn first and then does nothing,
 * returns false or returns the cached value. TableName must be set before GetFields or
 * GetExistRecordCount, since both build their SQL from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using migrater.component.DataBaseConnection.Model;
using Cara;
using Guodao;
using System.Data;

namespace migrater.component.DataBaseConnection
{
    public class Connection
    {
        private String tableName = "";
        public List<Field> EntityFields = new List<Field>();
        public List<String> StringFields = new List<string>();
        /// <summary>
        /// 已连接的库中的表
        /// </summary>
        public List<String> Tables = new List<String>();
        private Int32 existCount = -1; //源表记录的行数,-1表示未取得
        /// <summary>
        /// Like existCount, minId and maxId stay -1 until GetExistRecordCount reads the table.
        /// </summary>
        private int minId = -1;
        private int maxId = -1;

        #region constructor 构造
        public Connection(string name, string host, string user, string password, int port, string catalog)
        {
            try
            {
                // The type is fixed to "mysql", so the queries below use MySQL syntax such as
                // "show tables" and "desc".
                Conn = ConnectionFactory.Create(name, host, user, password, port, catalog, "mysql");
            }
            catch(Exception ex)
            {
                // Conn is left null here, so the methods below become no-ops instead of throwing.
                Message = ex.Message;
            }
        }
        #endregion

        #region properties 属性
        public String Name { get; private set; }
        public InterfaceConnection Conn { get; private set; }
        public String Message { get; private set; }
        public String TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        #endregion

        #region methods 方法
        /// <summary>
        /// 检索连接的库中所有的表
        /// </summary>
        public void GetTables(Predicate<String> predicate = null)
        {
            // Tables is added to and never cleared, so each call appends the names again.
            if(Conn != null)
            {
                // Each "show tables" row holds the table name in its first column.
                List<string> rs = Conn.GetDataList("show tables;").Map(r => r[0].ToString()).ToList();
                rs.ForEach(t => {
                    if(predicate == null)
                    {
                        Tables.Add(t);
                    }
                    else
                    {
                        if(predicate(t))  //满足条件的表
                        {
                            Tables.Add(t);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 取连接的库中的一个表的字段信息
        /// </summary>
        public Boolean GetFields(Boolean splitJsonField)
        {
            // Both lists are cleared before the query, so a repeated call or a failed call never
            // mixes columns from two tables.
            EntityFields.Clear();
            StringFields.Clear();
            if(Conn != null)
            {
                try
                {
                    // TableName goes into the SQL text as it is.
                    string q = "desc " + TableName;
                    List<DataRow> rs = Conn.GetDataList(q);
                    List<Field> lds = new List<Field>();
                    foreach(DataRow r in rs)
                    {
                        // Column 5 of MySQL's "desc" output is Extra; columns marked "STORED
                        // GENERATED" are left out because MySQL computes their values.
                        string d = r[5].ToString();
                        if(d != "STORED GENERATED")
                        {
                            Field nf = new Field(r[0].ToString());
                            lds.Add(nf);
                        }
                    }
                    List<Field> lds2 = new List<Field>();
                    // Without splitJsonField, both lists hold the plain columns alone.
                    if(splitJsonField)
                    {
                        foreach (Field f in lds)
                        {
                            lds2.Add(f);
                            // Each column is followed by its split sub-fields.
                            lds2.AddRange(Field.Split(f.Name));
                        }
                    }
                    else
                    {
                        lds2.AddRange(lds);
                    }
                    // The two lists stay index-aligned: StringFields[i] is always
                    // EntityFields[i].Name.
                    lds2.ForEach(a =>
                    {
                        EntityFields.Add(a);
                        StringFields.Add(a.Name);
                    });
                    return true;
                }
                catch(Exception ex)
                {
                    // The lists were already cleared above, so a failure leaves no columns from an
                    // earlier table.
                    Message = ex.Message;
                    return false;
                }
            }
            return false;
        }

        public override string ToString()
        {
            if(Conn != null)
            {
                // Shows "host/catalog", or "NULL" when the constructor failed to connect.
                return string.Format("{0}/{1}",Conn.Host,Conn.Catalog);
            }
            return "NULL";
        }

        public int ExistCount
        {
            get { return existCount; }
            set { existCount = value; }
        }

        public int MinId
        {
            get { return minId; }
            set { minId = value; }
        }

        public int MaxId
        {
            get { return maxId; }
            set { maxId = value; }
        }

        public int GetExistRecordCount()
        {
            // With no connection or no TableName, the cached existCount is returned unchanged,
            // which is -1 if the table was never read.
            if(Conn != null && tableName.IsNotEmpty())
            {
                // The query expects the table to have an id column.
                String q = String.Format("select count(*),min(id),max(id) from {0}", tableName);
                List<DataRow> rs = Conn.GetDataList(q);
                Int32 c = 0;
                Int32 minid = 0;
                Int32 maxid = 0;
                if(rs != null)
                {
                    // An empty result list makes rs[0] throw; the empty catch then keeps the
                    // earlier cached values.
                    try
                    {
                        // TryParse yields 0 when it fails. For an empty table, count is 0 and
                        // min(id)/max(id) are NULL, so minId and maxId also become 0.
                        Int32.TryParse(rs[0][0].ToString(), out c);
                        Int32.TryParse(rs[0][1].ToString(), out minid);
                        Int32.TryParse(rs[0][2].ToString(), out maxid);
                        existCount = c;
                        minId = minid;
                        maxId = maxid;
                    }
                    catch { }
                }
            }
            return existCount;
        }
        #endregion
    }
}
