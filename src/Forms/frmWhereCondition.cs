/*
 * A dialog around ucSelectWhere for editing a WHERE condition against a given connection. The
 * constructor hands the connection and any starting condition to the control. On closing, the
 * control's condition and its Total are copied into the public fields and DialogResult is set to
 * OK, so callers read WhereCondition and Total afterwards.
 */
using System;
using System.Windows.Forms;
using migrater.component.DataBaseConnection;
using Guodao;

namespace migrater.Forms
{
    public partial class frmWhereCondition : Form
    {
        public string WhereCondition = "";

        public int Total = 0;
        public frmWhereCondition(Connection conn, string where = "" )
        {
            InitializeComponent();
            this.ucSelectWhere1.SetConnection(conn);
            // The control receives the connection before the starting condition.
            this.ucSelectWhere1.WhereCondition = where;
        }

        private void frmWhereCondition_Load(object sender, EventArgs e)
        {
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.WhereCondition = this.ucSelectWhere1.GetWhereCondition();
            this.Total = ucSelectWhere1.Total;
            
            this.DialogResult = DialogResult.OK;
        }

        private void frmWhereCondition_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, so closing the window through its title bar still reports
            // OK with the current condition.
            this.WhereCondition = this.ucSelectWhere1.GetWhereCondition();
            this.Total = ucSelectWhere1.Total;
            
            this.DialogResult = DialogResult.OK;
        }
    }
}
