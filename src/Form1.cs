/*
 * Builds a database-to-database copy step by step. The tab pages fill the shared migrate object
 * with a source connection, table, where condition and field list (JSON subfields split out), then
 * a destination connection and table, a tab-separated field map and a run code; refresh mirrors
 * that state into the labels above the tabs. button12_Click then reads the matching source ids,
 * splits them into batches and fetches each batch. It maps every fetched row to destination
 * columns and inserts it, saving a task row before and updating it after. Handlers read what
 * earlier tabs set, so the tabs are meant to be used in order.
 */
using migrater.model;
using migrater.Datum;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cara;
using Guodao;
using System.IO;
using migrater.component;

namespace migrater
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// State shared by the handlers: each tab writes part of it and button12_Click reads it.
        /// Values stay until a handler overwrites them.
        /// </summary>
        public migrater.model.Migrate migrate = new Migrate();

        /// <summary>
        /// Created in Form1_Load, so handlers that log through it rely on Load having run first.
        /// </summary>
        public migrater.component.OperateLogger operateLogger = null;

        /// <summary>
        /// The field map of the run under way, its placeholders replaced.
        /// </summary>
        private List<FieldMap> runFieldMap = new List<FieldMap>();

        /// <summary>
        /// The error of a batch that could not be read in the run under way, or "".
        /// </summary>
        private string groupError = "";

        public Form1()
        {
            InitializeComponent();

           
        }

        /// <summary>
        /// Registers a new data source from the text boxes. The port must parse as an int or
        /// nothing is stored. listView1 is not reloaded here, so button2 must be pressed to see the
        /// new entry.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int port;
            if (!int.TryParse(tbport.Text, out port))
            {
                MessageBox.Show("端口号必须是数字");
                return;
            }
            migrater.Datum.Connection.AddDataSource(tbhost.Text, tbuser.Text, tbpassword.Text, port,tbcatalog.Text);

            operateLogger.Log(string.Format("创建数据源{0}/{1}",tbhost.Text,tbcatalog.Text));
           
        }

        /// <summary>
        /// Reloads the data source list. Each item's Tag keeps the connection object, which
        /// listView1_DoubleClick casts back to InterfaceConnection.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            operateLogger.Log("获取数据源列表");


            this.listView1.Items.Clear();

            List<DataConnection> list = Connection.GetDataSource();

            list.ForEach( s => 
            {
                ListViewItem item = new ListViewItem();

                item.Text = s.ToString();
                item.Tag = s.conn;

                this.listView1.Items.Add(item);

            
            });


        }

        private void Form1_Load(object sender, EventArgs e)
        {
            operateLogger = new component.OperateLogger(Application.StartupPath + "\\log.txt");
        }

        /// <summary>
        /// Rewrites the status labels from migrate. The null-conditional and ?? guards let it run
        /// before a connection or table is chosen. Handlers call it after they change migrate.
        /// </summary>
        public void refresh() 
        {
            this.lbDataFrom.Text = string.Format("{0}[catalog={1}, table={2}]", migrate.dataFromConnection?.Host??"", migrate.dataFromConnection?.Catalog ?? "", migrate.dataFromTable??"");

            // Shows the row count from button4_Click next to the condition it was counted with, as
            // "count - where".
            this.lbDataFromWhereCondition.Text = string.Format("{0} - {1}", migrate.dataFromCount, migrate.dataFromWhere);

            this.lbDataFromFieldOptions.Text = string.Format("count={0}", migrate.dataFromFields.Count);

            this.lbDataDest.Text = string.Format("{0}[catalog={1}, table={2}]", migrate.dataDestConnection?.Host ?? "", migrate.dataDestConnection?.Catalog ?? "", migrate.dataDestTable ?? "");

            this.lbDestFieldMap.Text = string.Format("count={0}", migrate.FieldMap.Count);
        }

        /// <summary>
        /// A double-click selects the source connection. With no selection, the previous connection
        /// stays in migrate.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {

            if (listView1.SelectedItems.Count > 0) 
            {
                migrate.dataFromConnection = (InterfaceConnection)listView1.SelectedItems[0].Tag;

            
            }

            operateLogger.Log(string.Format("数据源：{0}/{1}",migrate.dataFromConnection.Host,migrate.dataFromConnection.Catalog));

            refresh();

        }

        /// <summary>
        /// Lists the tables of the chosen source connection, then loads the saved where condition
        /// into the text box, replacing what was typed there.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {

            operateLogger.Log("获取数据表列表");

            this.listView2.Items.Clear();
            migrater.Datum.Schema.GetTables(migrate.dataFromConnection).ForEach(r =>
            {
                ListViewItem item = new ListViewItem();

                item.Text = r;

                this.listView2.Items.Add(item);
            
            });

            getWhereConditions();
        }

        private void listView2_DoubleClick(object sender, EventArgs e)
        {

            if (listView2.SelectedItems.Count > 0) 
            {
                migrate.dataFromTable = listView2.SelectedItems[0].Text;
            }

            operateLogger.Log(string.Format("选择源数据表: {0}", migrate.dataFromTable));
            refresh();
        }

        /// <summary>
        /// Reads the saved condition from row id=1 of select_where in the system config database.
        /// When no config connection is returned, the text box is left as it is.
        /// </summary>
        private void getWhereConditions() 
        {
            InterfaceConnection conn = SysConfig.GetSysConfigConnection();

            if (conn != null) 
            {
                var condition_string = conn.GetScalar("select condition_string from select_where where id=1");
                tbSelectCondition.Text = condition_string.ToString();
            }

        }

        /// <summary>
        /// Commits the condition: stores it in migrate, saves it back to select_where id=1 for the
        /// next session, and counts the matching rows.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {

            migrate.dataFromWhere = tbSelectCondition.Text;

            operateLogger.Log(string.Format("确定源数据检索条件：{0}",migrate.dataFromWhere));

            InterfaceConnection conn = SysConfig.GetSysConfigConnection();

            if (conn != null)
            {
                conn.Update("update select_where set condition_string=?c where id=1", tbSelectCondition.Text);

                operateLogger.Log("保存源数据检索条件");
            }

            // "where 1=1" lets the condition be appended with " and " whether or not one was
            // given. An empty box gives "select count(*) from T where 1=1"; a condition x>5 gives
            // "... where 1=1 and x>5".
            string sql = "select count(*) from " + migrate.dataFromTable + " where 1=1";

            if (tbSelectCondition.Text.Trim() != "") 
            {
                sql += " and " + tbSelectCondition.Text.Trim();
            }

            // The count only feeds the labels and the task's select_count; the run selects its
            // rows again in getId.
            int count = int.Parse(migrate.dataFromConnection.GetScalar(sql).ToString());

            migrate.dataFromCount = count;


            operateLogger.Log(string.Format("源数据检索总量：{0}",migrate.dataFromCount));
            refresh();
        }

        /// <summary>
        /// Loads the source table's columns and appends the JSON subfields derived from each column
        /// name to the same list.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            this.listView3.Items.Clear();

            List<Field> flist = Schema.GetFields(migrate.dataFromConnection, migrate.dataFromTable);

            migrate.dataFromFields = flist;

            // ToList iterates a snapshot because AddRange grows flist, which is the same list as
            // migrate.dataFromFields, during the loop. List.ForEach throws if its own list changes
            // while it runs.
            flist.ToList().ForEach(f =>
            {
                migrate.dataFromFields.AddRange(JsonField.SplitJsonFieldName(f.name));
            });

            migrate.dataFromFields = flist;
            
            // The list view shows the plain columns followed by their subfields.
            flist.ForEach(f => 
            {
                ListViewItem item = new ListViewItem();

                item.Text = f.name;

                this.listView3.Items.Add(item);
            });

            // The logged count includes the split subfields.
            operateLogger.Log(string.Format("源数据拆分后字段：{0}",flist.Count));
            refresh();
        }

        /// <summary>
        /// Same source list as button2_Click, filled into listView4 for choosing the destination.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {

            listView4.Items.Clear();

            List<DataConnection> list = Connection.GetDataSource();

            list.ForEach(s =>
            {
                ListViewItem item = new ListViewItem();

                item.Text = s.ToString();
                item.Tag  = s.conn;

                this.listView4.Items.Add(item);


            });

            operateLogger.Log("获取目标数据源列表");


        }

        /// <summary>
        /// A double-click selects the destination connection. With no selection, the previous one
        /// stays.
        /// </summary>
        private void listView4_DoubleClick(object sender, EventArgs e)
        {

            if (listView4.SelectedItems.Count > 0)
            {
                migrate.dataDestConnection = (InterfaceConnection)listView4.SelectedItems[0].Tag;


            }
            operateLogger.Log(string.Format("确定目标数据源{0}/{1}",migrate.dataDestConnection.Host,migrate.dataDestConnection.Catalog));
            refresh();
        }

        /// <summary>
        /// An empty result is treated as success; any other text is shown as the error, and only
        /// success is logged.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            
            string result  = Schema.CreateNewTable(migrate.dataDestConnection, tbNewTableName.Text, tbNewTableTemplate.Text);

            if (result != "")
            {
                MessageBox.Show(result);
            }
            else 
            {
                operateLogger.Log(string.Format("创建数据表{0}", tbNewTableName.Text));
                MessageBox.Show("成功");
            }
            
        }

        /// <summary>
        /// Lists the tables of the destination connection for selection.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            listView5.Items.Clear();

            Schema.GetTables(migrate.dataDestConnection).ForEach(r =>
            {
                ListViewItem item = new ListViewItem();

                item.Text = r;

                this.listView5.Items.Add(item);

            });

            operateLogger.Log("获取目标数据源的数据表列表");
        }

        /// <summary>
        /// getDestTableMaxId runs even when nothing is selected, against whatever table is already
        /// in migrate.
        /// </summary>
        private void listView5_DoubleClick(object sender, EventArgs e)
        {

            if (listView5.SelectedItems.Count > 0)
            {
                migrate.dataDestTable = listView5.SelectedItems[0].Text;

                operateLogger.Log(string.Format("选择目标数据表{0}",migrate.dataDestTable));
            }

            getDestTableMaxId();
            refresh();
        }

        /// <summary>
        /// Stores max(id) of the destination table in dataDestExistMaxId, which the run saves as
        /// to_exist_max_id. When GetScalar returns null, the previous value is kept.
        /// </summary>
        private void getDestTableMaxId() 
        {
            string sql = "select max(id) from " + migrate.dataDestTable;

            object maxId = migrate.dataDestConnection.GetScalar(sql);

            if (maxId != null) 
            {
                migrate.dataDestExistMaxId = int.Parse(maxId.ToString());
            }
        }

        /// <summary>
        /// Lists the *.map files in config/field-map under the startup folder. The item text is the
        /// bare file name and the Tag is the full path read by listView6_DoubleClick.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            listView6.Items.Clear();


            string splitter = System.IO.Path.DirectorySeparatorChar.ToString();

            string folder = Application.StartupPath + splitter + "config" + splitter + "field-map" + splitter;

            Directory.GetFiles(folder, "*.map").ToList().ForEach(f => 
            {
               ListViewItem item = new ListViewItem();
                item.Text = f.Substring(f.LastIndexOf(splitter) + 1);

                item.Tag = f;
                listView6.Items.Add(item);
            });

            operateLogger.Log("获取转换字段配置文件列表");

        }

        /// <summary>
        /// Sets the run code, trimmed. button12_Click refuses to start while it is empty, and the
        /// code fills [from_code] placeholders in the map.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            migrate.code = tbFromCode.Text.Trim();

            operateLogger.Log(string.Format("确定本次倒库的标记：{0}",migrate.code));
            refresh();
        }

        /// <summary>
        /// Loads a field map file into migrate.FieldMap. The map is cleared first, so a
        /// double-click with no selection leaves it empty.
        /// </summary>
        private void listView6_DoubleClick(object sender, EventArgs e)
        {

            migrate.FieldMap.Clear();

            if (listView6.SelectedItems.Count > 0)
            {
                string file = (string)listView6.SelectedItems[0].Tag;

                // Every line not starting with # must hold at least three tab-separated columns;
                // blank lines are passed over.
                File.ReadAllLines(file).ToList().ForEach(row => 
                {
                   if  (row.Trim().StartsWith("#") == false && row.Trim() != "") 
                    {
                        string[] cols = row.Split('\t');

                        // Columns are source field, destination field and fixed value; any fourth
                        // or later column is ignored.
                        migrate.FieldMap.Add(new FieldMap(cols[0],cols[1],cols[2]));

                    
                    }
                });

                // The raw file text, comments included, is kept for the task row's field_map.
                migrate.FieldMapString = File.ReadAllText(file);

                operateLogger.Log(string.Format("选择字段对应配置文件：{0}",file));
                operateLogger.Log("字段对应表：");
                operateLogger.Log(migrate.FieldMapString);

            }
            refresh();
        }

        /// <summary>
        /// Runs the copy. It needs source and destination connections and tables, the field list
        /// and a map chosen beforehand, and copies at most migrate.MaxCount rows.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {

            if (migrate.code == "")
            {
                MessageBox.Show("请在“字段对应”中输入“倒库备注”内容");

                return;

            }
            groupError = "";
            // A 14-digit local time stamp that names the delete-sql log file and fills
            // [from_time].
            migrate.timeSign = DateTime.Now.ToString("yyyyMMddHHmmss");

            operateLogger.Log(string.Format("时间标记: {0}",migrate.timeSign));

            migrate.delSqlLogger = new DelIdSqlLogger();
            // The log goes to log\<timeSign>.sql.txt under the startup folder; addId below adds
            // source ids to it when saveDelSql is on.
            migrate.delSqlLogger.init(Application.StartupPath + "\\log\\" + migrate.timeSign + ".sql.txt", migrate.dataFromConnection.Catalog, migrate.dataFromTable);

            // Placeholders are replaced on this run's copy of the map, so the loaded map keeps
            // them for the next run.
            runFieldMap = migrate.FieldMap.Map(f => new FieldMap(f.fromField.name, f.toField.name, f.fixValue)).ToList();
            // A fixValue that exactly equals one of the five bracketed tokens is replaced by the
            // matching run value. Any other fixValue is kept as a literal.
            runFieldMap.ForEach(f => 
            {
                if (f.fixValue.ToString() == "[from_host]") 
                {
                    f.fixValue = migrate.dataFromConnection.Host;
                }

                if (f.fixValue.ToString() == "[from_base]") 
                {
                    f.fixValue = migrate.dataFromConnection.Catalog;
                }

                if (f.fixValue.ToString() == "[from_table]") 
                {
                    f.fixValue = migrate.dataFromTable;
                }

                if (f.fixValue.ToString() == "[from_time]") 
                {
                    f.fixValue = migrate.timeSign;
                }

                if (f.fixValue.ToString() == "[from_code]") 
                {
                     f.fixValue = migrate.code;
                }
            });

            // The task row is saved before copying and updated only after the loop ends. If an
            // insert throws, the result and finish fields are never written.
            TaskLogger task = new TaskLogger(SysConfig.GetSysConfigConnection());
            task.code = migrate.code;
            task.field_map = migrate.FieldMapString;
            task.from_host = migrate.dataFromConnection.Host;
            task.from_base = migrate.dataFromConnection.Catalog;
            task.from_table = migrate.dataFromTable;
            task.limit_count = migrate.MaxCount;
            task.select_count = migrate.dataFromCount;
            task.select_where = migrate.dataFromWhere;
            task.start_time = DateTime.Now;
            task.taskType = migrater.component.TaskType.Transfer;
            task.to_base = migrate.dataDestConnection.Catalog;
            task.to_host = migrate.dataDestConnection.Host;
            task.to_table = migrate.dataDestTable;
            task.to_exist_max_id = migrate.dataDestExistMaxId;
            task.save();


            //获取主键id
            List<List<int>> ids = getId();

            operateLogger.Log(string.Format("获取了id包数量：{0}",ids.Count));


 

            // minId uses 0 as "not set yet", so only positive ids can lower it. maxId starts at 0
            // and takes the largest id seen. For ids 5, 3, 9, minId goes 5 then 3 and maxId ends
            // at 9.
            int total = 0;
            int minId = 0;
            int maxId = 0;

            operateLogger.Log("开始倒库");
            /**
             * 倒库
             */
            int countPage = 0;
            ids.ForEach((List<int> g) =>
            {
                /**
                 * 按id分组
                 */
                List<DataRow> dataRows = getGroupData(g);
                /**
                 * 转移数据
                 */
                dataRows.ForEach(r => 
                {
                    // Every row carries an id column because getGroupData always adds it to the
                    // selected columns.
                    int fromId = int.Parse(r["id"].ToString());

                    var destData = getDestData(r);
               
                    // Rows are inserted one at a time, each with its own statement, on the UI
                    // thread.
                    insertTodest(destData);

                    total++;

                    if (migrate.saveDelSql) 
                    {
                        migrate.delSqlLogger.addId(fromId.ToString());
                    }

                    if (fromId > 0) 
                    {
                        minId = minId == 0 ? fromId : Math.Min(minId,fromId);

                    }

                    maxId = Math.Max(maxId,fromId);

                    // Updating the label and calling DoEvents lets the window repaint and process
                    // input during the long loop, which runs on the UI thread.
                    lbmsg.Text = total.ToString();
                    Application.DoEvents();
                });

                countPage++;
                // One log line per finished batch, counted from 1.
                operateLogger.Log(string.Format("第{0}包完成",countPage));
            });



            task.min_id = minId;
            task.max_id = maxId;
            task.finish_time = DateTime.Now;
            task.finish_count = total;
            // Re-reads max(id) of the destination after the inserts.
            task.finish_max_id =  getDestFinishMaxId();
            // groupError holds only the message of the last batch that failed to load; the result
            // is "OK" when none failed.
            task.result = groupError == "" ? "OK" : groupError;
            task.update();
        }

        /// <summary>
        /// Returns max(id) of the destination table, or 0 when GetScalar returns null.
        /// </summary>
        private int getDestFinishMaxId() 
        {
            string sql = "select max(id) from " + migrate.dataDestTable;

            object maxId = migrate.dataDestConnection.GetScalar(sql);

            if (maxId != null) 
            {
                return int.Parse(maxId.ToString());
            }

            return 0;
        }

        /// <summary>
        /// Inserts one mapped row. Entries whose value fails IsNotEmpty are left out, so those
        /// columns take the table's defaults. The rest become "insert into T set a=?a,b=?b", and
        /// the values go in the same order as the keys because both lists come from kvList.
        /// </summary>
        private void insertTodest(Dictionary<string,object> dict) 
        {

            var kvList = dict.ToList().FindAll(kv => kv.Value.IsNotEmpty()).ToList();

            string sql = "insert into " + migrate.dataDestTable + " set ";

            string setSql = string.Join(",", kvList.Map(f => f.Key + "=?" + f.Key));
            sql += setSql;

            var values = kvList.Map(f => f.Value);

            migrate.dataDestConnection.Update(sql, values.ToArray());
        }

        /// <summary>
        /// Turns one source row into destination column/value pairs in three stages: read each
        /// stored column once, resolve every field and subfield, then apply runFieldMap.
        /// </summary>
        private Dictionary<string,object> getDestData(DataRow dr) 
        {
            //来自数据的字段值，已经做了分拆json子段处理
            Dictionary<string, Field> fromFieldData = new Dictionary<string, Field>();

            // A set is used because several JSON subfields share one parent column. It also keeps
            // the Add into fromFieldData below free of duplicate keys.
            HashSet<string> field_list = new HashSet<string>();


            migrate.dataFromFields.ForEach(f =>
            {
                if (f.parentField != null && f.parentField != "")
                {
                    field_list.Add(f.parentField.ToLower());
                }
                else
                {
                    field_list.Add(f.name.ToLower());
                }
            });

            Field field;

            foreach (string s in field_list)
            {
                // Column names are lowercased here and again when looked up in fromFieldData, so
                // the lookup does not depend on the case used in the schema.
                field = new Field(s, dr[s].ToString());
                field.parse();
                fromFieldData.Add(s.ToLower(), field);

            }

            /**
             * 将字段按要求转化
             */
            Dictionary<string, object> dictFieldData = new Dictionary<string, object>();

            migrate.dataFromFields.Map(f =>
            {
                Field data = null;
                object v = null;

                if (f.parentField.IsEmpty())
                {
                    if (fromFieldData.TryGetValue(f.name.ToLower(), out data))
                    {
                        v = data.value;
                    }
                }
                else
                {
                    if (fromFieldData.TryGetValue(f.parentField.ToLower(), out data))
                    {
                        // The shared Field object in migrate.dataFromFields gets this row's JSON
                        // so that getValue reads the current row; the next row overwrites it.
                        f.JsonObject = data.JsonObject;

                        v = f.getValue();
                    }
                }

                // dictFieldData is keyed by the field name in its original case, with the default
                // case-sensitive comparer, so the source column named in the map file must match
                // it exactly.
                return new KeyValuePair<string, object>(f.name, v);
            }).ForEach(f => { dictFieldData.Add(f.Key, f.Value); });

            /**
             *将目标表数据按配置文件映射 
             */
            Dictionary<string, object> ret = new Dictionary<string, object>();

            // A non-empty fixValue wins over the source field. A source name with no match gives a
            // null value. A destination name repeated in the map makes ret.Add throw.
            runFieldMap.ForEach(f =>
            {
                if (f.fixValue.IsNotEmpty())
                {
                    ret.Add(f.toField.name, f.fixValue);
                }
                else
                {
                    object data = null;

                    dictFieldData.TryGetValue(f.fromField.name, out data);

                    ret.Add(f.toField.name, data);
                }
            });



            return ret;
        }

        /// <summary>
        /// Fetches the rows for one batch of ids with a single "where id in (...)" query. Each
        /// stored column is selected once, taking a subfield's parent rather than the subfield
        /// itself.
        /// </summary>
        private List<DataRow> getGroupData(List<int> ids)
        {

            //设置源表数据字段
            HashSet<string> flist = new HashSet<string>();

            migrate.dataFromFields.ForEach(f =>
            {
                if (f.parentField.IsNotEmpty())
                {
                    flist.Add(f.parentField.ToLower());
                }
                else
                {
                    flist.Add(f.name.ToLower());
                }
            });

            // id is always selected because button12_Click reads r["id"] from each row.
            flist.Add("id");

            try
            {
                string strIds = string.Join(",", ids);
                string strFields = string.Join(",", flist.ToList());
                // The table is qualified with the source catalog, giving a statement of the form
                // "select a,b,id from cat.t where id in (3,4,7);".
                string sql = "select " + strFields
                    + " from " + migrate.dataFromConnection.Catalog + "." + migrate.dataFromTable
                    + " where id in (" + strIds + ");";

                var dataRows = migrate.dataFromConnection.GetDataList(sql);
                return dataRows;
            }
            catch (Exception ex)
            {
                // Any failure returns no rows, so that batch is passed over and its rows are not
                // counted in the task totals; the error becomes the task's result.
                groupError = ex.Message;
                return new List<DataRow>();
            }
        }

        /// <summary>
        /// Returns the ids to copy, ascending and at most MaxCount of them, split into batches
        /// whose size depends on how many were found.
        /// </summary>
        private List<List<int>> getId() 
        {
            //获取源表的数据id
            string sql = "select id from " + migrate.dataFromConnection.Catalog + "." + migrate.dataFromTable + " where 1=1";

            
            var list = new List<DataRow>();


            if (migrate.dataFromWhere.IsNotEmpty())
            {
                sql = sql + " and " + this.migrate.dataFromWhere;
            }

            // Ascending order makes successive batches cover increasing id ranges, and the limit
            // caps the run at MaxCount rows.
            sql += " order by id asc limit " + migrate.MaxCount;

            operateLogger.Log(string.Format("获取数据的sql语句{0}",sql));
            list = migrate.dataFromConnection.GetDataList(sql);

   

            int total = list.Count;

            operateLogger.Log(string.Format("获取总id数：{0}",total));

            // Batch size is 100 below 10,000 ids. From 10,000 to 100,000 it is total/100 rounded
            // up, giving about 100 batches; above 100,000 it is 1000. For 25,000 ids the size is
            // 250, giving 100 batches; 250 ids give batches of 100, 100 and 50.
            int page = 100;

            if (total >= 10000 && total <= 100000)
            {
                page = (int)Math.Ceiling((double)total / 100);
            }

            if (total > 100000)
            {
                page = 1000;
            }


            operateLogger.Log(string.Format("确定了每页数量：{0}",page));
            int count = 0;


            List<List<int>> group = new List<List<int>>();

            var tempIds = new List<int>();
            list.ForEach(r =>
            {
                // The unboxing cast requires the id column to come back as a 32-bit int; any other
                // type throws InvalidCastException.
                int id = (int)r[0];

                tempIds.Add(id);

                count++;
                // A full batch is closed and a fresh list is started, while group keeps the
                // reference to the closed list.
                if (count == page)
                {

                    group.Add(tempIds);

                    tempIds = new List<int>();
                    count = 0;
                }
            });


            // The remainder, shorter than page, becomes the last batch; an empty result gives no
            // batches.
            if (tempIds.Count > 0) 
            {
                group.Add(tempIds);

            }
            return group;
        }

        /// <summary>
        /// Fills migrate with a fixed source, condition and destination and with the
        /// storm-cloud.map file, without going through the tabs. It appends to migrate.FieldMap
        /// without clearing it and replaces placeholders in that list directly. Here [from_time]
        /// gets the current DateTime and [from_code] a fixed code.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            List<DataConnection> list = Connection.GetDataSource();

            //data from
            migrate.dataFromConnection = list.First(s => s.catalog == "storm").conn;

            migrate.dataFromTable = "rec_cb_cxt_1707";

            migrate.dataFromWhere = "process_json->>'$.cb_status'=16 and process_json->>'$.dl_status'=16";

            migrate.dataFromFields = Schema.GetFields(migrate.dataFromConnection, migrate.dataFromTable);

            // Iterates a ToList snapshot, as in button5_Click, because the loop adds to the list
            // it walks.
            migrate.dataFromFields.ToList().ForEach(f =>
            {
                migrate.dataFromFields.AddRange(JsonField.SplitJsonFieldName(f.name));
            });

            //data dest
            list = Connection.GetDataSource();
            migrate.dataDestConnection = list.First(s => s.catalog == "rec").conn;
            migrate.dataDestTable = "rec_test_01";


            string splitter = System.IO.Path.DirectorySeparatorChar.ToString();

            string file = Application.StartupPath + splitter + "config" + splitter + "field-map" + splitter + "storm-cloud.map";

            File.ReadAllLines(file).ToList().ForEach(row =>
            {
                if (row.Trim().StartsWith("#") == false && row.Trim() != "")
                {
                    string[] cols = row.Split('\t');

                    migrate.FieldMap.Add(new FieldMap(cols[0], cols[1], cols[2]));


                }
            });

            //参数替换
            migrate.FieldMap.ForEach(f =>
            {
                if (f.fixValue.ToString() == "[from_host]")
                {
                    f.fixValue = migrate.dataFromConnection.Host;
                }

                if (f.fixValue.ToString() == "[from_base]")
                {
                    f.fixValue = migrate.dataFromConnection.Catalog;
                }

                if (f.fixValue.ToString() == "[from_table]")
                {
                    f.fixValue = migrate.dataFromTable;
                }

                if (f.fixValue.ToString() == "[from_time]")
                {
                    f.fixValue = DateTime.Now;
                }

                if (f.fixValue.ToString() == "[from_code]")
                {
                    f.fixValue = "x";
                }
            });


        }

        /// <summary>
        /// The text box is read only here, so its contents reach migrate.MaxCount only when this
        /// button is pressed.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // Parsed into its own variable, so invalid input keeps the previous limit.
            int maxCount;
            bool isInt = Int32.TryParse(tbMaxCount.Text,out maxCount);

            if (!isInt) 
            {
                MessageBox.Show("请输入正确的数字值");

                return;
            }
            migrate.MaxCount = maxCount;

            operateLogger.Log(string.Format("修改倒入数量：{0}",migrate.MaxCount));


        }

        /// <summary>
        /// Creates &lt;dest&gt;_ftref with the structure of template_rec_ftref, then fills RecID,
        /// FullContent and Reference from the destination table's id, fullcontent and reference.
        /// The task row is saved first and set to OK after both statements.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            TaskLogger task = new TaskLogger(SysConfig.GetSysConfigConnection());
            task.to_host = migrate.dataDestConnection.Host;
            task.to_base = migrate.dataDestConnection.Catalog;
            task.to_table = migrate.dataDestTable;
            task.taskType = migrater.component.TaskType.CreateFullTextTable;
            task.start_time = DateTime.Now;
            task.save();

            string ftTableName = migrate.dataDestTable + "_ftref";

            string sql = "create table " + ftTableName + " like template_rec_ftref";
            migrate.dataDestConnection.Update(sql);

            sql = "insert into " + ftTableName + " (RecID,FullContent,Reference) select id, fullcontent, reference from " + migrate.dataDestTable;
            migrate.dataDestConnection.Update(sql);

            task.finish_time = DateTime.Now;
            task.result = "OK";
            task.update();

            lbmsg.Text = "生成全文表成功。";
        }

        /// <summary>
        /// Copies every file named in the destination table's LocalPath column into
        /// &lt;folder&gt;\&lt;table&gt;\. Missing sources and files already at the destination are
        /// skipped, and a copy error is shown in a message box while the loop goes on.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            TaskLogger task = new TaskLogger(SysConfig.GetSysConfigConnection());

            task.to_base = migrate.dataDestConnection.Catalog;
            task.to_host = migrate.dataDestConnection.Host;
            task.to_table = migrate.dataDestTable;
            task.start_time = DateTime.Now;


            // Trailing separators are trimmed so the folder joins the table name with a single
            // backslash.
            string dir = tbMirrorDest.Text.Trim().TrimEnd(System.IO.Path.DirectorySeparatorChar);

            string savePath = dir + "\\" + migrate.dataDestTable + "\\";

            Guodao.IO.File.CreateFileDirectory(savePath);

            string sql =  "select LocalPath from " + migrate.dataDestTable;
           

            int count = 0;
            int total;

            int success = 0;

            List<DataRow> list = migrate.dataDestConnection.GetDataList(sql);

            total = list.Count;

            task.select_count = total;
            // The task row is saved only after the path list is read, so select_count holds the
            // row total.
            task.save();

            list.ForEach(r => 
            {
                string path = r[0].ToString();

                // The file name is the text after the last backslash, so a path ending in
                // \docs\a.pdf gives a.pdf. A value with no backslash is used whole.
                string fileName = path.Substring(path.LastIndexOf("\\") + 1);

                string destFile = savePath + "\\" + fileName;

                try
                {
                    if (File.Exists(path) && !File.Exists(destFile))
                    {
                        File.Copy(path, destFile);

                        success++;
                    }
                }
                catch (Exception ex) 
                {
                    MessageBox.Show(ex.Message);
                }
                
                // count advances for every row, whether skipped, failed or copied, so finish_count
                // is the number of rows examined; success counts actual copies.
                count++;

                lbmirror.Text = string.Format("成功={0} 进度={1} 总计={2}", success, count, total);

                Application.DoEvents();
            });

            task.finish_time = DateTime.Now;
            task.finish_count = count;
            task.result = "OK";
            task.update();

            lbmirror.Text+= " 完成=" + DateTime.Now.ToString();
        }

        /// <summary>
        /// The designer sets Checked before attaching this handler, so migrate.saveDelSql follows
        /// the box only from its first toggle.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            operateLogger.Log(string.Format("切换保存sql语句（删除用）选项：{0}",checkBox1.Checked));
            migrate.saveDelSql = checkBox1.Checked;
        }

        /// <summary>
        /// Sets zr_status to an empty string in every row of the destination table. The task row is
        /// saved before the update and given its finish time after.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {

            TaskLogger task = new TaskLogger(SysConfig.GetSysConfigConnection());

            task.to_base = migrate.dataDestConnection.Catalog;
            task.to_host = migrate.dataDestConnection.Host;
            task.to_table = migrate.dataDestTable;
            task.start_time = DateTime.Now;
            task.taskType = TaskType.InitCloudParentTable;
            task.save();

            string sql = "update " + migrate.dataDestTable + " set zr_status=''";
            migrate.dataDestConnection.Update(sql);

            task.finish_time = DateTime.Now;
            task.update();

            operateLogger.Log("初始化数据表zr_status=''成功");
            lbInitCloudTable.Text = "成功";
        }
    }
}
