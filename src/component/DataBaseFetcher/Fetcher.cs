/*
 * Reads export rows from a source Connection, one page of ids at a time. GetIds selects the
 * table's ids under the optional SelectWhere, Order and SelectLimit, records their min and max,
 * and splits them into PagedIds with PagedId.Paged. Fetch or FetchRecord then loads each page with
 * "where id in (...)" and parses the columns into Field objects. GetExistCount counts the matching
 * rows separately. connection and its TableName must be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using migrater.component.DataBaseConnection;
using System.Data;
using Guodao;
using migrater.component.DataBaseConnection.Model;
using Cara;

namespace migrater.component.DataBaseFetcher
{
    public class Fetcher
    {
        public Connection connection = null;
        public List<KeyValuePair<string,string>> Order = new List<KeyValuePair<string,string>>();
        public List<string> NeedFields = new List<string>();
        public List<List<int>> PagedIds = new List<List<int>>();
        public string Message { get; set; }
        //每次select的数量,默认取1
        private int selectLimit = 1;
        public int SelectLimit
        {
            get { return selectLimit; }
            set { selectLimit = value; }
        }
        public string SelectWhere { get; set; }
        public int ExistCount { get; set; }
        public int MinId { get; set; }
        public int MaxId { get; set; }

        #region methods 方法
        public Boolean GetExistCount()
        {
            if(connection != null && connection.Conn != null && connection.TableName.IsNotEmpty())
            {
                try
                {
                    // "where 1=1" lets the optional condition always be appended with "and".
                    string nq = "select count(*) from " + connection.TableName + " where 1=1";
                    if(SelectWhere.IsNotEmpty())
                    {
                        // SelectWhere is raw SQL and is inserted as it is.
                        nq += " and " + SelectWhere;
                    }
                    object nr = connection.Conn.GetScalar(nq);     //取得记录数量
                    if(nr != null)
                    {
                        // A null scalar leaves ExistCount unchanged, and the method still returns
                        // true.
                        ExistCount = int.Parse(nr.ToString());
                    }
                    return true;
                }
                catch(Exception ex)
                {
                    Message = ex.Message;
                    return false;
                }
            }
            else
            {
                Message = "对象不具备检索数量的条件";
                return false;
            }
        }

        public Boolean GetIds()
        {
            try
            {
                if (connection != null && connection.Conn != null && connection.TableName.IsNotEmpty())
                {
                    string nq = "select id from " + connection.TableName + " where  1=1";
                    if (SelectWhere.IsNotEmpty())
                    {
                        nq += " and " + SelectWhere;
                    }
                    if (Order.Count > 0)
                    {
                        // Example: Order [("create_time","desc"),("id","asc")] appends " order by
                        // create_time desc,id asc".
                        nq += " order by " + String.Join(",", Order.Map(o => o.Key + " " + o.Value));
                    }
                    if (SelectLimit > 0)
                    {
                        nq += " limit " + SelectLimit;
                    }
                    List<DataRow> nr = connection.Conn.GetDataList(nq);     //取所有的id
                    IEnumerable<int> ids = nr.Map(r => int.Parse(r[0].ToString()));
                    // Min on an empty sequence throws InvalidOperationException, so when no rows
                    // match, the method reports an error and returns false.
                    MinId = ids.Min();
                    MaxId = ids.Max();
                    // PagedIds is replaced, not appended to.
                    PagedIds = PagedId.Paged(ids.ToList());
                    return true;
                }
            }
            catch(Exception ex)
            {
                Message = string.Format("获取需要导出的所有id时出错: {0}", ex.Message);
            }
            // When the connection or TableName is missing, the method returns false without
            // setting Message.
            return false;
        }

        /// <summary>
        /// 获取需要的字段原始值,暂时不支持json取值
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="originFields"></param>
        /// <returns></returns>
        public List<Dictionary<string, Field>> Fetch(List<int> ids, List<string> originFields)
        {
            // "id" is appended to the caller's own list, so the change is visible after the call;
            // an "ID" of the caller's counts as the id.
            if(!originFields.Exists(f => f.ToLower() == "id"))
            {
                originFields.Add("id");
            }
            string s = String.Join(",", originFields);
            // ids must not be empty, because an empty list produces "in ()", which MySQL rejects.
            string q = "select " + s + " from " + connection.TableName + " where id in (";
            q += String.Join(",",ids);
            q += ")";
            List<DataRow> rs = connection.Conn.GetDataList(q);
            List<Dictionary<string, Field>> ret = new List<Dictionary<string,Field>>();
            rs.ForEach(r =>
                {
                    Dictionary<string, Field> dict = new Dictionary<string,Field>();
                    // Keys are lowercased, so two requested names that differ only in case make
                    // dict.Add throw.
                    originFields.AsParallel().ForEach(f =>
                    {
                        // The column is read from the row by the name exactly as requested.
                        Field nf = new Field(f, r[f]);
                        nf.Parse();
                        dict.Add(f.ToLower(), nf);
                    });
                    ret.Add(dict);
                });
            return ret;
        }
        #region 取得导出记录集
        /// <summary>
        /// 取得符合某id集的结果集
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="mapFromFieldNames"></param>
        /// <returns></returns>
        public List<Dictionary<string, object>> FetchRecord(List<int> ids, List<String> mapFromFieldNames, List<Field> connAllSplittedFields)
        {
            string s = "";
            // Requested names are lowercased so they match field names without regard to case.
            List<String> lf = mapFromFieldNames.Map(k => k.ToLower()).ToList();
            HashSet<String> sf = new HashSet<string>();
            connAllSplittedFields.ForEach(f =>
            {
                // For each split field that was requested, the column to select is its
                // DeriveJsonName (the JSON source column) when one is set, otherwise its own name.
                // Example: two requested sub-fields that both derive from "author_json" add that
                // column only once, because sf is a set.
                string name = f.DeriveJsonName.IsNotEmpty() ? f.DeriveJsonName.ToLower() : f.Name.ToLower();
                if (lf.Contains(f.Name.ToLower()) && name.IsNotEmpty())
                {
                    sf.Add(name);
                }
            });
            // id is always selected; the set ignores it if it is already present.
            sf.Add("id");
            s = String.Join(",", sf.ToList());
            string q =String.Format("select {0} from {1} where id in ({2});",
                s, connection.TableName, String.Join(",", ids));
            List<DataRow> rs = connection.Conn.GetDataList(q);
            List<Dictionary<string, object>> ret = rs.Map(r =>
                {
                    Dictionary<string, Field> dictJsonField = new Dictionary<string, Field>();
                    sf.ForEach(f =>
                    {
                        Field nf = new Field(f, r[f]);
                        nf.Parse();
                        dictJsonField.Add(f, nf);
                    });
                    Dictionary<string, object> dd = new Dictionary<string, object>();
                    dictJsonField.ForEach(kv =>
                    {
                        // dd holds raw column values under their selected names and converted
                        // sub-field values under lowercased sub-field names. If any of these keys
                        // repeats, dd.Add throws.
                        dd.Add(kv.Key, kv.Value.ValueObject);
                        // Every selected column is split again by name; only sub-fields named in
                        // the map get the parsed JsonObject and the raw value, and are added under
                        // their lowercased name.
                        List<Field> lff = Field.Split(kv.Key);
                        lff.ForEach(o =>
                        {
                            if (lf.Contains(o.Name.ToLower()))
                            {
                                // Each sub-field receives its parent column's parsed JSON, so its
                                // converter picks the value out of the same object.
                                o.JsonObject = kv.Value.JsonObject;
                                o.SetValue(kv.Value.ValueObject);
                                o.Convert();
                                dd.Add(o.Name.ToLower(), o.Value);
                            }
                        });
                    });
                    return dd;
                }).ToList();

            return ret;
        }
        #endregion
        #endregion
    }

    public class PagedId
    {
        /// <summary>
        /// Splits the ids, in order, into pages whose size depends on the total count. Below 10000
        /// ids, each page holds 100. From 10000 to 100000, the page size is ceil(count/100), giving
        /// about 100 pages: 25000 ids give 100 pages of 250. Above 100000, each page holds 1000.
        /// The last page can be shorter, e.g. 150 ids give pages of 100 and 50, and no ids give an
        /// empty list.
        /// </summary>
        public static List<List<int>> Paged(IEnumerable<int> allIds)
        {
            int count = allIds.Count();
            int page = 100;
            if (count >= 10000 && count <= 100000) { page = (int)Math.Ceiling(count / 100.0); }
            if (count > 100000) { page = 1000; }
            int c = 0;
            List<List<int>> ret = new List<List<int>>();
            List<int> ni = new List<int>();
            allIds.ForEach(r =>
            {
                ni.Add(r);
                c++;
                if (c == page)
                {
                    ret.Add(ni);
                    ni = new List<int>();
                    c = 0;
                }
            });
            // Adds the last, shorter page that the loop did not reach.
            if (ni.Count > 0)
            {
                ret.Add(ni);
            }
            return ret;
        }
    }
}
