/*
 * Writes rows into the table of a target connection using "insert into … set col=?col" statements
 * with ?name placeholders. Insert streams a batch from FieldsSourceBag, limited to FieldNames, and
 * yields one InsertResult per row. InsertDictValue and InsertRecord each write a single row and
 * return either an error message or an empty string. All three read connection's TableName and
 * Conn. They use Options.InsertOldId to decide whether the source id column is written.
 */
using Guodao;
using migrater.component.DataBaseConnection;
using migrater.component.DataBaseConnection.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace migrater.component.DataBaseInserter
{
    /// <summary>
    /// The caller sets the public fields before calling any insert method. Every method needs
    /// connection, while FieldsSourceBag and FieldNames are read only by Insert.
    /// </summary>
    public class Inserter
    {
        /// <summary>
        /// 设置 数据连接
        /// </summary>
        public Connection connection = null;
        /// <summary>
        /// 准备插入的数据 袋
        /// </summary>
        public List < Dictionary <string, Field>> FieldsSourceBag = null;
        /// <summary>
        /// 被插入数据的 名称列表， 来自源 数据前获取
        /// </summary>
        public List<string> FieldNames = null;
        /// <summary>
        /// 参数对象
        /// </summary>
        public Options options = null;

        /// <summary>
        /// 插入  返回插入的 结果，包含错误的 或 插入的记录
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InsertResult> Insert()
        {
            // The body is an iterator, so this check runs on first enumeration. If any of the
            // three is null, the sequence is empty and nothing is written.
            if (connection != null && FieldsSourceBag != null && FieldNames != null)
            {
                if (options == null)
                {
                    // A missing options object is replaced in place, so later calls also see the
                    // default with InsertOldId false.
                    options = new Options();
                }
                var thisFields = FieldNames;
                if (!options.InsertOldId)
                {
                    // Drops the id column in any letter case: FieldNames ["ID","name","age"]
                    // leaves ["name","age"].
                    thisFields = FieldNames.FindAll(a => a.ToLower() != "id").ToList();
                }
                foreach (var row in FieldsSourceBag)
                {
                    // Each field's raw value, as the fetcher read it, is what goes into the target.
                    var vv = thisFields.Map(a =>
                           new KeyValuePair<string, object>(a, row.ContainsKey(a) ? row[a].ValueObject : null)).ToList();
                    // Pairs whose value fails IsNotEmpty are left out of both the SET list and the
                    // argument array, so the two stay aligned.
                    vv = vv.Filter(a => a.Value.IsNotEmpty()).ToList();
                    // For [name, age] this builds "name=?name,age=?age", and the arguments follow
                    // in the same order.
                    string paramStr = String.Join(",", vv.Map(a => $"{a.Key}=?{a.Key}").ToList());
                    var s = $"insert into {connection.TableName} set {paramStr}";
                    // A row without a numeric "id" is reported with id 0; a failed insert is
                    // reported with its message and the next row goes on.
                    int id;
                    int.TryParse(row.ContainsKey("id") ? row["id"].ValueObject?.ToString() : "", out id);
                    string message = "";
                    try
                    {
                        connection.Conn.Update(s, vv.Map(a=>a.Value).ToArray());
                    }
                    catch (Exception exp)
                    {
                        message = exp.Message;
                    }
                    yield return new InsertResult(message == "", id, message);
                }
            }
        }

        /// <summary>
        /// Writes one row from a name-to-value dictionary, keeping null values, and returns the
        /// exception message on failure or an empty string on success. Unless InsertOldId is on,
        /// the caller's own dictionary loses its "id" entry. Remove uses that dictionary's
        /// comparer, so with the default comparer a key spelled "ID" stays.
        /// </summary>
        public string InsertDictValue( Dictionary<string,object> dict)
        {
            try
            {
                if ( options!=null &&  options.InsertOldId)
                {

                }
                else
                {
                    //连算法都不设置 则不把原 id存入
                    dict.Remove("id");
                }
                // Keys and values are taken from the same pair list, so placeholders and arguments
                // keep one order.
                var keyPairs = dict.Map(kv => kv).ToList();
                var keys = keyPairs.Map(a => a.Key).ToList();
                var insertStr = String.Join(",", keys.Map(a => $"{a}=?{a}"));
                var insertValues = keyPairs.Map(a => a.Value).ToArray();
                var s = $"insert into {connection.TableName} set {insertStr}";
                connection.Conn.Update(s, insertValues);
            }
            catch(Exception exp)
            {
                return exp.Message;
            }
            return "";
        }

        /// <summary>
        /// Writes one row from fetched Field values and skips any field that fails IsNotEmpty.
        /// Unless InsertOldId is on, it also skips a field named id in any letter case. Returns the
        /// error message, or an empty string on success.
        /// </summary>
        public string InsertRecord(Dictionary<string, Field> dict)
        {
            try
            {
                var fields = new List<string>();
                dict.Keys.ForEach(f => {
                    // Without options the id is left out, as in InsertDictValue.
                    if((f.ToLower() != "id" || (options != null && options.InsertOldId))
                    && dict[f].IsNotEmpty())
                    {
                        fields.Add(f);
                    }
                });

                var insertStr = $"insert into {connection.TableName} set {String.Join(",", fields.Map(a=>a+"=?"+a))}";
                // One raw value for each placeholder.
                var values = fields.Map(a => dict[a].ValueObject);
                connection.Conn.Update(insertStr, values.ToArray());
            }
            catch(Exception exp)
            {
                return exp.Message;
            }
            return "";
        }


    }

    /// <summary>
    /// Outcome of one row written by Insert: the source id, whether the row went in, and the error
    /// text.
    /// </summary>
    public class InsertResult
    {
        public int id { get; set; }
        public string message { get; set; }
        public bool success { get; set; }

        public InsertResult(bool success, int id, string message)
        {
            this.success = success;
            this.id = id;
            this.message = message;
        }

    }

    /// <summary>
    /// InsertOldId defaults to false, which keeps source id columns out of inserted rows.
    /// </summary>
    public class Options
    {
        public bool InsertOldId { get; set; }
        public Options()
        {
            InsertOldId = false;
        }
    }
}
