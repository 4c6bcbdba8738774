/*
 * Collects host, user, password, port and default catalog for a new data source and registers it
 * through migrater.Datum.Connection.AddDataSource when the confirm button is clicked. The port box
 * starts at 3306 and must parse as an integer before anything is saved, and the outcome (success
 * text or the exception message) is shown in the status label lb instead of being thrown.
 */
using Cara;
using Guodao;
using migrater.component.DataBaseDao.Sys;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace migrater.component.UI
{
    public class ucCreateConnection : UserControl
    {
        private Label label1;
        private TextBox tbHost;
        private TextBox tbUser;
        private Label label2;
        private TextBox tbPassword;
        private Label label3;
        private TextBox tbPort;
        private Label label4;
        private Label label5;
        private ComboBox ccbCatalog;
        private Button btnSave;
        private Label lb;
        public Cara.InterfaceConnection configConn = null;
        private IContainer components = null;
        public ucCreateConnection()
        {
            InitializeComponent();

        }


        private void ucCreateConnection_Load(object sender, EventArgs e)
        {

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int port;
            // A port such as "33o6" stops here with a message, and AddDataSource is not called.
            if (!int.TryParse(tbPort.Text.Trim(), out port))
            {
                lb.Text = "端口号必须是数字";
                return;
            }
            try
            {
                // Host, user and catalog are trimmed but the password is passed exactly as typed,
                // so leading or trailing spaces in it are kept.
                migrater.Datum.Connection.AddDataSource(tbHost.Text.Trim(), tbUser.Text.Trim(), tbPassword.Text, port, ccbCatalog.Text.Trim());
                lb.Text = "保存成功";
            }
            catch (Exception ex)
            {
                lb.Text = ex.Message;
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
            this.label1 = new Label();
            this.tbHost = new TextBox();
            this.tbUser = new TextBox();
            this.label2 = new Label();
            this.tbPassword = new TextBox();
            this.label3 = new Label();
            this.tbPort = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.ccbCatalog = new ComboBox();
            this.btnSave = new Button();
            this.lb = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(38, 32);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "服务器";
            // 
            // tbHost
            // 
            this.tbHost.Location = new Point(166, 29);
            this.tbHost.Name = "tbHost";
            this.tbHost.Size = new Size(266, 35);
            this.tbHost.TabIndex = 2;
            // 
            // tbUser
            // 
            this.tbUser.Location = new Point(166, 85);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new Size(266, 35);
            this.tbUser.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(38, 88);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "用户名";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new Point(166, 143);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new Size(266, 35);
            this.tbPassword.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(38, 146);
            this.label3.Name = "label3";
            this.label3.Size = new Size(58, 24);
            this.label3.TabIndex = 5;
            this.label3.Text = "密码";
            // 
            // tbPort
            // 
            this.tbPort.Location = new Point(166, 201);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new Size(266, 35);
            this.tbPort.TabIndex = 8;
            this.tbPort.Text = "3306";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(38, 204);
            this.label4.Name = "label4";
            this.label4.Size = new Size(82, 24);
            this.label4.TabIndex = 7;
            this.label4.Text = "端口号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(38, 265);
            this.label5.Name = "label5";
            this.label5.Size = new Size(82, 24);
            this.label5.TabIndex = 9;
            this.label5.Text = "默认库";
            // 
            // ccbCatalog
            // 
            this.ccbCatalog.FormattingEnabled = true;
            this.ccbCatalog.Location = new Point(166, 265);
            this.ccbCatalog.Name = "ccbCatalog";
            this.ccbCatalog.Size = new Size(266, 32);
            this.ccbCatalog.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(100, 326);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(253, 45);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lb
            // 
            this.lb.Location = new Point(38, 406);
            this.lb.Name = "lb";
            this.lb.Size = new Size(381, 64);
            this.lb.TabIndex = 12;
            this.lb.TextAlign = ContentAlignment.TopCenter;
            // 
            // ucCreateConnection
            // 
            this.AutoScaleDimensions = new SizeF(12F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lb);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.ccbCatalog);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbHost);
            this.Controls.Add(this.label1);
            this.Name = "ucCreateConnection";
            this.Size = new Size(484, 538);
            this.Load += new EventHandler(this.ucCreateConnection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
