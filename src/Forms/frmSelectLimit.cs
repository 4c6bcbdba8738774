/*
 * A dialog for choosing how many records to export. SetMax shows the total and SetLimit shows a
 * preset on the ucSelectLimit control. Pressing OK copies the control's chosen limit into Limit,
 * which GetLimit returns.
 */
using System;
using System.Windows.Forms;
using migrater.component.UI;

namespace migrater.Forms
{
    public partial class frmSelectLimit : Form
    {
        /// <summary>
        /// Holds the preset from SetLimit until OK replaces it with the control's value. If the
        /// dialog is closed any other way, the preset is kept.
        /// </summary>
        private int Limit = 0;
        

        public int Max = 0;
        public frmSelectLimit()
        {
            InitializeComponent();
        }

        public void SetLimit(int i)
        {
            this.Limit = i;
            this.ucSelectLimit1.SetLimit(i);
        }

        public void SetMax(int i)
        {
            this.Max = i;
            this.ucSelectLimit1.SetTotal(i);
        }


        public int GetLimit()
        {
            return this.Limit;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Limit = this.ucSelectLimit1.GetLimit();

            this.DialogResult = DialogResult.OK;
        }

        private void frmSelectLimit_Load(object sender, EventArgs e)
        {

        }

    }
}
