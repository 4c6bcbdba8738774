/*
 * Edits and counts the source filter. SetConnection supplies the connection, the count button runs
 * a Fetcher with the trimmed condition, and Total holds the last successful count. Any change to
 * the text resets Total to -1, so a Total other than -1 was counted for the text as it stands.
 */
using migrater.component.DataBaseConnection;
using migrater.component.DataBaseFetcher;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace migrater.component.UI
{
    /// <summary>
    /// Edits the filter of the source table and counts the rows that match it.
    /// </summary>
    public class ucSelectWhere : UserControl
    {
        private Connection connection = null;
        private Label label1;
        private TextBox tbWhere;
        private Button btnCount;
        private Label lbTotal;
        private IContainer components = null;

        public ucSelectWhere()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The number of matching rows; -1 until a count of the current condition succeeds.
        /// </summary>
        public int Total { get; private set; } = -1;

        public string WhereCondition
        {
            get { return tbWhere.Text; }
            set { tbWhere.Text = value; }
        }

        public void SetConnection(Connection conn)
        {
            connection = conn;
        }

        /// <summary>
        /// This trims the text, while the WhereCondition property returns it untrimmed.
        /// </summary>
        public string GetWhereCondition()
        {
            return tbWhere.Text.Trim();
        }

        private void btnCount_Click(object sender, EventArgs e)
        {
            Fetcher fetcher = new Fetcher();
            // connection stays null until SetConnection is called, and the Fetcher receives it as
            // it is.
            fetcher.connection = connection;
            fetcher.SelectWhere = GetWhereCondition();
            // On failure, Total keeps its value and the label shows the fetcher's message instead
            // of a number.
            if (fetcher.GetExistCount())
            {
                Total = fetcher.ExistCount;
                lbTotal.Text = Total.ToString();
            }
            else
            {
                lbTotal.Text = fetcher.Message;
            }
        }

        private void tbWhere_TextChanged(object sender, EventArgs e)
        {
            // This also fires when WhereCondition is set from code with a different text, so a
            // preset condition starts uncounted.
            Total = -1;
            lbTotal.Text = "未知";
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
            this.label1 = new Label();
            this.tbWhere = new TextBox();
            this.btnCount = new Button();
            this.lbTotal = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(106, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "检索条件";
            // 
            // tbWhere
            // 
            this.tbWhere.Location = new Point(28, 56);
            this.tbWhere.Multiline = true;
            this.tbWhere.Name = "tbWhere";
            this.tbWhere.Size = new Size(1048, 260);
            this.tbWhere.TabIndex = 1;
            this.tbWhere.TextChanged += new EventHandler(this.tbWhere_TextChanged);
            // 
            // btnCount
            // 
            this.btnCount.Location = new Point(28, 340);
            this.btnCount.Name = "btnCount";
            this.btnCount.Size = new Size(185, 59);
            this.btnCount.TabIndex = 2;
            this.btnCount.Text = "统计数量";
            this.btnCount.UseVisualStyleBackColor = true;
            this.btnCount.Click += new EventHandler(this.btnCount_Click);
            // 
            // lbTotal
            // 
            this.lbTotal.Location = new Point(240, 340);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new Size(836, 80);
            this.lbTotal.TabIndex = 3;
            this.lbTotal.Text = "未知";
            // 
            // ucSelectWhere
            // 
            this.AutoScaleDimensions = new SizeF(12F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.btnCount);
            this.Controls.Add(this.tbWhere);
            this.Controls.Add(this.label1);
            this.Name = "ucSelectWhere";
            this.Size = new Size(1104, 432);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
