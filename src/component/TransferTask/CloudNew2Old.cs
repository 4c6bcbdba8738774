/*
 * Copies rows from one table to another. Fetcher reads the selected ids from the source connection
 * page by page, each record is rebuilt under the target names given by Mapper's rules, and
 * Inserter writes it into the target connection. DoTransfer is a lazy iterator whose yielded
 * strings report progress: a running count after each insert, an error text, and a final ok or
 * joined error summary. Callers set From, to and mapper before enumerating. The counters and
 * errors are public state reset on each run, and the task logger is updated only after the last
 * item is consumed.
 */
using Guodao;
using migrater.component.DataBaseConnection;
using migrater.component.DataBaseConnection.Model;
using migrater.component.DataBaseFetcher;
using migrater.component.DataBaseFieldMap;
using migrater.component.DataBaseInserter;
using migrater.component.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace migrater.component.TransferTask
{
    public class CloudNew2Old
    {
        public GdUser user { get; set; }
        Connection from = null;
        /// <summary>
        /// Setting From also sets fetcher.connection, so the fetcher follows the source without a
        /// separate call.
        /// </summary>
        public Connection From
        {
            get
            {
                return from;
            }
            set
            {
                from = value;
                fetcher.connection = from;
            }
        }
        /// <summary>
        /// Unlike From, setting to does nothing else; DoTransfer copies it into inserter.connection
        /// when it starts.
        /// </summary>
        public Connection to { get; set; }
        public Fetcher fetcher = new Fetcher();
        public Inserter inserter = new Inserter();
        public Mapper mapper = new Mapper();
        /// <summary>
        /// Total, MinId and MaxId change while DoTransfer is enumerated, so a caller can read them
        /// between yielded items.
        /// </summary>
        public int Total = 0;
        public int MinId = 0;
        public int MaxId = 0;

        string timeString = "";

        /// <summary>
        /// 执行导库，返回执行中的数据数
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> DoTransfer(TaskLogger logger)
        {
            // None of this runs until the first MoveNext. Min and max start at int.MaxValue and
            // int.MinValue so the first page replaces them; with no pages, those values are what
            // reach the logger.
            errors.Clear();
            MinId = int.MaxValue;
            MaxId = int.MinValue;
            Total = 0;
        
            from?.GetFields(true);
            // This is set before checkCondition, which fails while inserter.connection is null.
            inserter.connection = to;
            Dictionary<string, Field> sourceFieldDict = new Dictionary<string, Field>();
            from?.EntityFields.ForEach(a => sourceFieldDict.Add(a.Name.ToLower(), a));

            // checkCondition stops at its first failing rule, so the caller gets one message and
            // nothing is copied.
            var isConditionRight = checkCondition();
            if (!isConditionRight)
            {
                yield return errors.Join(";");
                yield break;
            }

            fetcher.connection = from;
            #region 得到的规定范围 里的Id List
            // When collecting the ids fails, its message is the only item yielded.
            if (!fetcher.GetIds())
            {
                yield return fetcher.Message;
                yield break;
            }               
            foreach (var ids in fetcher.PagedIds)
            {
                //获取min max range
                MinId = Math.Min(MinId, ids.Min());
                MaxId = Math.Max(MaxId, ids.Max());
                // Only the mapped source fields are requested for each page, for example ids
                // [5,9,12] with rules reading Name and Age.
                var records = fetcher.FetchRecord(ids, mapper.mappers.Map(m =>m.FromField).ToList(), from.EntityFields);
                foreach (var record in records)
                {
                    // Dictionary.Add throws if two rules share a ToField, and that exception ends
                    // the enumeration.
                    var dd = new Dictionary<string, object>();
                    mapper.mappers.ForEach(m =>
                    {
                        var toField=m.ToField;
                        var fromField= m.FromField.ToLower();
                        // transFixValue runs for every rule, whether or not its result is used.
                        var fixValue = transFixValue(m.FixValue);
                       
                        // A mapping whose source field is absent from the record gets its
                        // placeholder value, its literal fix value, or null if it has none.
                        if ( record.ContainsKey(fromField))
                        {
                            dd.Add(toField, record[fromField]);
                        }
                        else
                        {
                            dd.Add(toField, fixValue);
                        }
                    });
                    // A failed insert is not counted: its error is kept and given as the progress
                    // item instead.
                    string error = inserter.InsertDictValue(dd);
                    if (error.IsNotEmpty())
                    {
                        errors.Add(error);
                        yield return error;
                        continue;
                    }
                    Total++;
                    // Items are running counts, "1", "2" and so on, one for each row written.
                    yield return Total.ToString();
                }
            }
            // The "ok" line is yielded before the log update, so a caller that stops reading at it
            // never writes the log. After a failed insert the errors come instead, so no delete
            // entry is made for rows that were not copied.
            yield return errors.Count == 0 ? "ok " + DateTime.Now.ToString() : errors.Join(";");

            // GetExistRecordCount runs before to.MaxId is read into finish_max_id.
            to.GetExistRecordCount();
            logger.min_id = MinId;
            logger.max_id = MaxId;
            logger.finish_count = Total;
            logger.finish_time = DateTime.Now;
            logger.finish_max_id = to.MaxId;
            logger.result = errors.Count == 0 ? "ok" : errors.Join(";");
            // The log is written once, with the errors joined by semicolons when any insert
            // failed.
            logger.update();
            #endregion
        }
        //包含占位符的 Value 转为 真实值
        object transFixValue(object fixValue)
        {
            // Placeholders match only as exact strings, brackets included. "[from_table]" becomes
            // from.TableName, for example "orders". "[from_host]" and "[from_base]" read the
            // source connection's Host and Catalog, and "[from_code]" gives mapper.Code.
            object result = null;
            var sv = fixValue as string;
            switch (sv)
            {
                case "[from_host]": result = from.Conn.Host; break;
                case "[from_base]": result = from.Conn.Catalog; break;
                case "[from_table]": result = from.TableName; break;
                // Nothing sets timeString, so this is always empty.
                case "[from_time]": result = timeString; break;
                case "[from_code]": result = mapper.Code; break;
                // Any other string passes through unchanged when IsNotEmpty accepts it; otherwise
                // the result stays null.
                default: if (sv.IsNotEmpty()) { result = fixValue; } break;
            }
            return result;
        }
        //检查 迁移的必要参数是否准备好啦
        bool checkCondition()
        {
            // Checks run in a fixed order and each failure adds exactly one message, so errors
            // holds a single entry when this returns false. The null check on from comes before
            // the checks that read from.Conn and from.Message.
            if( mapper.Code.IsEmpty())
            {
                errors.Add("没有填 写导库说明");
                return false;
            }
            if (from == null)
            {
                errors.Add("没有设置数据导出的来源");
                return false;
            }
            if (to == null)
            {
                errors.Add("没有设置数据导入的库");
                return false;
            }
            if (from.Conn == null)
            {
                errors.Add("导出源设置 不正确");
                return false;
            }
            if (from.Message.IsNotEmpty())
            {
                errors.Add($"导出源有错误发生: {from.Message}");
                return false;
            }
            if (to.Conn == null)
            {
                errors.Add("导入库设置 不正确");
                return false;
            }
            if (to.Message.IsNotEmpty())
            {
                errors.Add($"导入数据库有错误发生: {to.Message}");
                return false;
            }
            if (from.TableName.IsEmpty())
            {
                errors.Add("导出源没有选择数据表");
                return false;
            }
            if (to.TableName.IsEmpty())
            {
                errors.Add("导入库没有设置数据表");
                return false;
            }
            if (mapper == null)
            {
                errors.Add("没有设置字段映射");
                return false;
            }
            if (mapper.mappers.Count == 0)
            {
                errors.Add("没有字段对应行");
                return false;
            }
            if(inserter == null)
            {
                errors.Add("插入器没有准备好");
                return false;
            }
            // This passes only because DoTransfer copies to into inserter.connection before
            // calling this check.
            if(inserter.connection == null)
            {
                errors.Add("插入器没有配置数据连接");
                return false;
            }
            return true;
        }
        private Tuple<bool, List<string>, string> fromFieldOriginList()
        {
            return null;
        }
        
       
        /// <summary>
        /// 得到实际源表和目标表重合的字段
        /// </summary>
        /// <returns></returns>
        List<string> insert_field_names()
        {
            var s = from.EntityFields;
            var m = mapper.mappers.Map(a=>a.FromField.ToLower()).ToList();
            var o = s.Map(a =>a.Name.ToLower());
            var f = m.Intersect(o).ToList();
            return f;

        }
        /// <summary>
        /// Cleared at the start of each DoTransfer. It holds either the failed check or every
        /// failed insert message of the last run.
        /// </summary>
        public List<string> errors = new List<string>();
    }
}
