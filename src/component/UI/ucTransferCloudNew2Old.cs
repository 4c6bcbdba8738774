/*
 * A user control that walks through a four-step table copy: pick a source server, table, where
 * condition and row limit; pick a target server and table; load a field-map file; then run the
 * transfer. Every handler writes into one shared CloudNew2Old task (its From, to, fetcher and
 * mapper), so the execute button relies on the earlier steps having filled those parts. During the
 * run, each message DoTransfer returns is shown, and any message starting with "ok " also adds a
 * record through DataBaseDao.
 */
using Guodao;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using migrater.component.DataBaseConnection;
using migrater.component.TransferTask;
using migrater.component.DataBaseFieldMap;
using migrater.component.Model;
using migrater.Forms;
using migrater.component.Config;


namespace migrater.component.UI
{
    public partial class ucTransferCloudNew2Old : UserControl
    {

        public GdUser user
        {
            get
            {
                return u;
            }
            set
            {
                u = value;
                // Setting the user also passes it to the task.
                task.user=value;
            }
        }
        GdUser u = null;

        /// <summary>
        /// The one task instance for this control's lifetime; all handlers read and write it.
        /// </summary>
        CloudNew2Old task = new CloudNew2Old();


        public ucTransferCloudNew2Old()
        {
            InitializeComponent();
        }


        private void label1_Click(object sender, EventArgs e)
        {
            SelectConnection sc = new migrater.Forms.SelectConnection();
            if (sc.ShowDialog() == DialogResult.OK)
            {

                task.From = sc.GetConnection();
                lbFromConnection.Text = task.From.ToString();

                bindTableName2UI(task.From, comboBox1);
            }
        }

        /// <summary>
        /// Clears the combo box, has the connection load its table names starting with "rec_", then
        /// lists conn.Tables in the box.
        /// </summary>
        private void bindTableName2UI(Connection conn, ComboBox cb)
        {
            cb.Items.Clear();
            if (conn != null) conn.GetTables(a => a.StartsWith("rec_"));//获得库中以 rec_ 开头的表名
            conn.Tables.ForEach(t => cb.Items.Add(t));//加到UI中
        }


        private void lbSelectWhere_Click(object sender, EventArgs e)
        {
            //确保From连接已经设置，确保表名已经选定
            if (task != null && task.From != null && task.From.Conn != null && task.From.TableName.IsNotEmpty())
            {
                // The dialog is seeded with the current condition so it can be edited; on OK, the
                // condition and the row count the dialog reports are stored on the fetcher.
                frmWhereCondition f = new frmWhereCondition(task.From,task.fetcher.SelectWhere);
                if (f.ShowDialog()==DialogResult.OK)
                {
                    task.fetcher.SelectWhere = f.WhereCondition;
                    lbSelectWhereText.Text = f.WhereCondition;
                    task.fetcher.ExistCount = f.Total;
                    // An ExistCount of -1 is shown as unknown.
                    string s = task.fetcher.ExistCount == -1 ? "未知" : task.fetcher.ExistCount.ToString();
                    lbExistCount.Text = s;//存在数量
                }
            }
        }


        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(task!=null && task.From!=null)
            {
                // Only the table name is stored here; unlike the target side, no counts are
                // refreshed.
                task.From.TableName = comboBox1.Text;
            }
        }

        private void lbSelectLimit_Click(object sender, EventArgs e)
        {
            frmSelectLimit sl = new frmSelectLimit();
            sl.SetLimit(this.task.fetcher.SelectLimit);
            // The limit dialog receives the source's ExistCount as its maximum.
            sl.SetMax(task.fetcher.ExistCount);

            if (sl.ShowDialog()==DialogResult.OK)
            {
                task.fetcher.SelectLimit=sl.GetLimit();
                lbSelectLimitText.Text = task.fetcher.SelectLimit.ToString();
            }
        }

       

        private void lbToHost_Click(object sender, EventArgs e)
        {
            SelectConnection sc = new migrater.Forms.SelectConnection();
            if (sc.ShowDialog() == DialogResult.OK)
            {
                task.to = sc.GetConnection();
                lbToHostText.Text = task.to.ToString();

                bindTableName2UI(task.to,cbToTableList);
            }
        }

        private void cbToTableList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (task != null && task.to != null)
            {
                task.to.TableName = cbToTableList.Text;
                // GetExistRecordCount fills ExistCount, MinId and MaxId, which the next two lines
                // display.
                task.to.GetExistRecordCount();
                lbToExistCountText.Text = task.to.ExistCount.ToString();
                lbToExistIdRange.Text = string.Format("{0} - {1}", task.to.MinId, task.to.MaxId);
            }
        }

        private void ucTransferCloudNew2Old_Load(object sender, EventArgs e)
        {

        }

        private void lbMapFileLable_Click(object sender, EventArgs e)
        {
            //弹出选择文件对话框
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog()==DialogResult.OK)
            {
                //读文件
                task.mapper.ReadMapFile(ofd.FileName);
                //显示文件名
                string map_file = task.mapper.GetMapFile();
                // Keeps the text after the last separator, e.g. "C:\maps\a.txt" gives "a.txt";
                // with no separator, LastIndexOf gives -1, so the start index is 0 and the whole
                // path is kept.
                string f = map_file.Substring(map_file.LastIndexOf(Path.DirectorySeparatorChar.ToString()) + 1);

                lbMapFile.Text = f;
                // The full path is kept in Tag so the double-click handler can open it.
                lbMapFile.Tag = map_file;

                //显示字段个数
                lbMapFieldCount.Text = task.mapper.mappers.Count().ToString();

                //显示定值字段个数
                lbMapFixValueCount.Text = task.mapper.mappers.Count(m => m.FixValue != null && m.FixValue.ToString() != "").ToString();


            }
           
            
        }

        private void lbMapFile_DoubleClick(object sender, EventArgs e)
        {
            object tag = lbMapFile.Tag;
            if (tag!=null)
            {
                // Opens the mapping file in Notepad; nothing happens before a file has been
                // loaded.
                Process.Start("notepad.exe",tag.ToString());
            }
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            // The log is filled from the task's current state and saved before the transfer
            // starts, so the run can use log.id.
            TaskLogger log = new TaskLogger();

            log.code = task.mapper.Code;
            log.field_map=task.mapper.MapContent;
            log.SetFromConnection(task.From);
            log.limit_count = task.fetcher.SelectLimit;
            log.select_count = task.fetcher.ExistCount;
            log.select_where = task.fetcher.SelectWhere;
            log.start_time = DateTime.Now;
            log.taskType= TaskType.Transfer;
            // Records the target's highest id as it stands before this run.
            log.to_exist_max_id=task.to.MaxId;
            log.SetToConnection(task.to);

            //导入日志
            log.save();

            //启动执行
            task.DoTransfer(log).ForEach(s=>{
                lbExecuteMsg.Text = s;
                if(s.StartsWith("ok "))
                {
                    // Records the task's MinId, MaxId and Total as they are when the "ok " message
                    // arrives.
                    DataBaseDao.Sys.Delete.AddDelete(Runtime.user.nickname, log.id, task.mapper.Code, task.From.Conn.Host +"-" +task.From.Conn.Catalog, task.From.TableName, task.MinId, task.MaxId, task.Total);
                }
                // Lets the form repaint the message label between steps, since the loop runs on
                // the UI thread.
                Application.DoEvents();            
            });

            // Shows the final totals once every message has been handled.
            lbCountSuccess.Text = task.Total.ToString();
            lbSuccessIDRange.Text = string.Format("{0} - {1}", task.MinId, task.MaxId);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // The trimmed text becomes the mapper's Code on every edit, and the execute button
            // copies it into the log.
            task.mapper.Code = textBox1.Text.Trim();
        }
    }
}
