using System;
using System.Windows.Forms;
using migrater.component.UI;

namespace migrater.Forms
{
    /// <summary>
    /// The main window: the login first, then the work tabs. The work controls are created only
    /// after a successful login, since they read the database and the signed-in user.
    /// </summary>
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void ucLogin1_LoginEvent(object sender, LoginEventArgs e)
        {
            if (!e.user.success)
            {
                lbMessage.Text = e.user.message;
                return;
            }
            ucTransferCloudNew2Old transfer = new ucTransferCloudNew2Old();
            transfer.user = e.user;
            addWork(tpTransfer, transfer);
            addWork(tpDeleteSourceData, new ucDeleteSourceData());
            addWork(tpCreateConnection, new ucCreateConnection());
            ucLogin1.Visible = false;
            lbMessage.Text = e.user.nickname;
            tabControl1.Visible = true;
            btnOldTool.Visible = true;
        }

        private void addWork(TabPage page, Control control)
        {
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
        }

        private void btnOldTool_Click(object sender, EventArgs e)
        {
            new Form1().Show();
        }
    }
}
