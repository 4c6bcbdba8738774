/*
 * Lists recorded delete tasks and lets the user remove the migrated rows from the source table.
 * initData fills the list with records that have no execute_user first, with blank executor and
 * time columns, and then the executed ones. Selecting a row loads its Delete detail and, through
 * task_id, the migration Log, and keeps the source connection, table name, id range and count in
 * fields. The delete button uses only those fields, so they are reset on every selection and after
 * a successful delete. After a delete succeeds, the record is marked executed under the runtime
 * user's nickname and the list is rebuilt.
 */
using Cara;
using Guodao;
using migrater.component.Config;
using migrater.component.DataBaseDao;
using migrater.component.DataBaseDao.Sys;
using migrater.component.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace migrater.component.UI
{
    public class ucDeleteSourceData : UserControl
    {
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private Label label1;
        private Label lbsource;
        private Label lbdest;
        private Label label4;
        private Label lbcode;
        private Label label6;
        private Label lbtime;
        private Label label8;
        private Label lbuser;
        private Label label10;
        private Button button1;
        private Label lbDelConnecton;
        private Label label3;
        private Label lbIdRange;
        private Panel panel1;

        private Panel panel3;
        private Panel panel2;
        private Button btnRefresh;
        /// <summary>
        /// Set only when the selected record is not yet executed and its source connection was
        /// found; null makes the delete button refuse.
        /// </summary>
        private Cara.InterfaceConnection conn = null;
        private string tablename = "";
        /// <summary>
        /// Id range copied from the task log; 0 means no range is loaded, for example for a record
        /// without a linked task.
        /// </summary>
        private int min_id = 0, max_id = 0;
        private int count = 0;
        /// <summary>
        /// Id of the selected Delete record, read from the list item's Tag and later passed to
        /// UpdateStatus.
        /// </summary>
        private int rid;
        private Label lbmsg;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private IContainer components = null;

        public ucDeleteSourceData()
        {
            InitializeComponent();
            initData();


        }
        /// <summary>
        /// Calls GetAll twice and splits the result on execute_user, so pending records always come
        /// before executed ones whatever order GetAll returns.
        /// </summary>
        private void initData()
        {
            this.listView1.Items.Clear();
            migrater.component.DataBaseDao.Sys.Delete.GetAll()
                .FindAll(f => f.execute_user.IsEmpty())
                .ForEach(f => {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = f.task_code;
                    // The record id is kept in Tag and parsed back in the selection handler.
                    listViewItem.Tag = f.id;
                    listViewItem.SubItems.Add("");
                    listViewItem.SubItems.Add("");
                    listView1.Items.Add(listViewItem);
                });

            migrater.component.DataBaseDao.Sys.Delete.GetAll()
                .FindAll(f => f.execute_user.IsNotEmpty())
                .ForEach(f => {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = f.task_code;
                    listViewItem.Tag = f.id;
                    listViewItem.SubItems.Add(f.execute_user);
                    listViewItem.SubItems.Add(f.execute_time.ToString());
                    listView1.Items.Add(listViewItem);
                });
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                ListViewItem listViewItem= listView1.SelectedItems[0];
                rid = int.Parse(listViewItem.Tag.ToString());
                // The previous record's connection and range are dropped, so only this record's
                // range can be deleted.
                this.conn = null; this.tablename = ""; min_id = 0; max_id = 0;
                DeleteData deleteData= Delete.getDetail(rid);
                if (deleteData != null)
                {
                    lbcode.Text = deleteData.task_code;
                    lbtime.Text = deleteData.create_time.ToString();
                    lbuser.Text = deleteData.create_user?.ToString();
                    int taskId = deleteData.task_id;
                    this.count = deleteData.count;
                    // Without a linked task no log is read and conn stays null, so the record can
                    // be viewed but not deleted.
                    if (taskId > 0)
                    {
                        Log log = LogDao.GetDetail(taskId);
                        min_id = log.min_id;
                        max_id = log.max_id;
                        lbdest.Text = $"{log.to_connection_name}.{log.to_table}";
                        lbsource.Text = $"{log.from_connection_name}.{log.from_table}";
                        lbIdRange.Text = $"ID范围：{log.min_id} - {log.max_id}, 可能约有 {deleteData.count} 条";
                        // This local shadows the field and is copied into it only when the
                        // condition below holds.
                        Cara.InterfaceConnection conn = DataSourceDao.getConnection(log.from_connection_name, true);
                        // A record already carried out shows its details but is not deleted again.
                        if (conn != null && deleteData.execute_user.IsEmpty())
                        {
                            this.conn = conn;
                            lbDelConnecton.Text = $"{conn.Host}/{conn.Catalog}.{log.from_table}";
                            this.tablename = log.from_table;
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Refuses to run unless a pending record with a connection and a positive id range has
            // been selected.
            if (this.conn == null || this.tablename == null || min_id <= 0 || max_id <= 0)
            {
                MessageBox.Show("没有选择记录，或选择的记录不能执行删除");
                return;
            }
            if (MessageBox.Show($"你确认要从{conn.Host}服务器上删除数据吗？", "删除警告", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // The stored count is passed with the range; the returned UpdateCount is what gets
            // reported.
            var result = Delete.DeleteData(conn, tablename, min_id, max_id, this.count);
            if (!result.Success)
            {
                MessageBox.Show(result.Message);
                lbmsg.Text = result.Message;
            }
            else
            {
                lbmsg.Text = $"成功 {result.UpdateCount}条";
                // Marks the record as executed, then clears the fields so a second click is
                // refused until another pending record is selected.
                migrater.component.DataBaseDao.Sys.Delete.UpdateStatus(Runtime.user.nickname, rid);
                this.conn = null; this.tablename = ""; min_id = 0; max_id = 0;
                initData();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.initData();
        }

        private void ucDeleteSourceData_Load(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.label1 = new Label();
            this.lbsource = new Label();
            this.lbdest = new Label();
            this.label4 = new Label();
            this.lbcode = new Label();
            this.label6 = new Label();
            this.lbtime = new Label();
            this.label8 = new Label();
            this.lbuser = new Label();
            this.label10 = new Label();
            this.button1 = new Button();
            this.lbDelConnecton = new Label();
            this.label3 = new Label();
            this.lbIdRange = new Label();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.panel2 = new Panel();
            this.btnRefresh = new Button();
            this.lbmsg = new Label();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(464, 628);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "导库备注";
            this.columnHeader1.Width = 120;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(520, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "来源：";
            // 
            // lbsource
            // 
            this.lbsource.AutoSize = true;
            this.lbsource.Location = new Point(626, 26);
            this.lbsource.Name = "lbsource";
            this.lbsource.Size = new Size(58, 24);
            this.lbsource.TabIndex = 2;
            this.lbsource.Text = "未知";
            // 
            // lbdest
            // 
            this.lbdest.AutoSize = true;
            this.lbdest.Location = new Point(626, 77);
            this.lbdest.Name = "lbdest";
            this.lbdest.Size = new Size(58, 24);
            this.lbdest.TabIndex = 4;
            this.lbdest.Text = "未知";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(520, 77);
            this.label4.Name = "label4";
            this.label4.Size = new Size(82, 24);
            this.label4.TabIndex = 3;
            this.label4.Text = "目标：";
            // 
            // lbcode
            // 
            this.lbcode.AutoSize = true;
            this.lbcode.Location = new Point(626, 125);
            this.lbcode.Name = "lbcode";
            this.lbcode.Size = new Size(58, 24);
            this.lbcode.TabIndex = 6;
            this.lbcode.Text = "未知";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(520, 125);
            this.label6.Name = "label6";
            this.label6.Size = new Size(82, 24);
            this.label6.TabIndex = 5;
            this.label6.Text = "标记：";
            // 
            // lbtime
            // 
            this.lbtime.AutoSize = true;
            this.lbtime.Location = new Point(626, 171);
            this.lbtime.Name = "lbtime";
            this.lbtime.Size = new Size(58, 24);
            this.lbtime.TabIndex = 8;
            this.lbtime.Text = "未知";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(520, 171);
            this.label8.Name = "label8";
            this.label8.Size = new Size(82, 24);
            this.label8.TabIndex = 7;
            this.label8.Text = "时间：";
            // 
            // lbuser
            // 
            this.lbuser.AutoSize = true;
            this.lbuser.Location = new Point(626, 213);
            this.lbuser.Name = "lbuser";
            this.lbuser.Size = new Size(58, 24);
            this.lbuser.TabIndex = 10;
            this.lbuser.Text = "未知";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(520, 213);
            this.label10.Name = "label10";
            this.label10.Size = new Size(106, 24);
            this.label10.TabIndex = 9;
            this.label10.Text = "操作人：";
            // 
            // button1
            // 
            this.button1.Location = new Point(524, 524);
            this.button1.Name = "button1";
            this.button1.Size = new Size(231, 63);
            this.button1.TabIndex = 11;
            this.button1.Text = "删除源数据";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // lbDelConnecton
            // 
            this.lbDelConnecton.AutoSize = true;
            this.lbDelConnecton.Location = new Point(520, 421);
            this.lbDelConnecton.Name = "lbDelConnecton";
            this.lbDelConnecton.Size = new Size(58, 24);
            this.lbDelConnecton.TabIndex = 13;
            this.lbDelConnecton.Text = "未知";
            this.lbDelConnecton.Click += new EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(520, 365);
            this.label3.Name = "label3";
            this.label3.Size = new Size(370, 24);
            this.label3.TabIndex = 12;
            this.label3.Text = "删除时，将会从以下服务器删除：";
            // 
            // lbIdRange
            // 
            this.lbIdRange.AutoSize = true;
            this.lbIdRange.Location = new Point(520, 473);
            this.lbIdRange.Name = "lbIdRange";
            this.lbIdRange.Size = new Size(58, 24);
            this.lbIdRange.TabIndex = 14;
            this.lbIdRange.Text = "未知";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(464, 714);
            this.panel1.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listView1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 86);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(464, 628);
            this.panel3.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(464, 86);
            this.panel2.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(118, 26);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(212, 54);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lbmsg
            // 
            this.lbmsg.AutoSize = true;
            this.lbmsg.Location = new Point(520, 618);
            this.lbmsg.Name = "lbmsg";
            this.lbmsg.Size = new Size(70, 24);
            this.lbmsg.TabIndex = 16;
            this.lbmsg.Text = "[msg]";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "删除人";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "删除时间";
            // 
            // ucDeleteSourceData
            // 
            this.AutoScaleDimensions = new SizeF(12F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbmsg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbIdRange);
            this.Controls.Add(this.lbDelConnecton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbuser);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbtime);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbcode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbdest);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbsource);
            this.Controls.Add(this.label1);
            this.Name = "ucDeleteSourceData";
            this.Size = new Size(1154, 714);
            this.Load += new EventHandler(this.ucDeleteSourceData_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
