/*
 * Picks a data source. Init fills the list from the data_source table of the configuration
 * connection and keeps each DataSource in its row's Tag. GetConnection builds a Connection from
 * the selected row's Tag, and a double-click raises SelectConnectionEvent with it. Nothing can be
 * picked until Init has run.
 */
using Guodao;
using migrater.component.DataBaseConnection;
using migrater.component.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace migrater.component.UI
{
    public class SelectConnectionEventArgs : EventArgs
    {
        public Connection conn { get; set; }
        public SelectConnectionEventArgs(Connection c) { conn = c; }
    }

    /// <summary>
    /// Lists the data sources of the configuration database; double-clicking one picks it.
    /// </summary>
    public class ucSelectConnection : UserControl
    {
        /// <summary>
        /// Raised only when a double-click finds a selected row.
        /// </summary>
        public event EventHandler<SelectConnectionEventArgs> SelectConnectionEvent;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private IContainer components = null;

        public ucSelectConnection()
        {
            InitializeComponent();
        }

        public void Init()
        {
            // Clearing first lets Init run again to reload the list without duplicate rows.
            listView1.Items.Clear();
            Config.DataConnection.conn.GetDataList("select * from data_source").ForEach(r =>
            {
                DataSource ds = new DataSource(r);
                ListViewItem item = new ListViewItem(ds.name);
                item.SubItems.Add(ds.host);
                item.SubItems.Add(ds.catalog);
                // The Tag keeps the whole DataSource, including the user, password and port that
                // GetConnection reads back.
                item.Tag = ds;
                listView1.Items.Add(item);
            });
        }

        /// <summary>
        /// The connection of the selected row, or null when none is selected.
        /// </summary>
        public Connection GetConnection()
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return null;
            }
            // MultiSelect is off, so the first selected item is the only one.
            DataSource ds = (DataSource)listView1.SelectedItems[0].Tag;
            // Each call builds a new Connection, so two calls give two distinct objects.
            return new Connection(ds.name, ds.host, ds.user, ds.password, ds.port, ds.catalog);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            Connection c = GetConnection();
            if (c != null)
            {
                // With no subscriber, the double-click does nothing.
                SelectConnectionEvent?.Invoke(this, new SelectConnectionEventArgs(c));
            }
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
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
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
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(668, 448);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 260;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "服务器";
            this.columnHeader2.Width = 220;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "默认库";
            this.columnHeader3.Width = 160;
            // 
            // ucSelectConnection
            // 
            this.AutoScaleDimensions = new SizeF(12F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listView1);
            this.Name = "ucSelectConnection";
            this.Size = new Size(668, 448);
            this.ResumeLayout(false);
        }
    }
}
