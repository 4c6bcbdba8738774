namespace migrater.Forms
{
    partial class frmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucLogin1 = new migrater.component.UI.ucLogin();
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnOldTool = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpTransfer = new System.Windows.Forms.TabPage();
            this.tpDeleteSourceData = new System.Windows.Forms.TabPage();
            this.tpCreateConnection = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucLogin1
            // 
            this.ucLogin1.Location = new System.Drawing.Point(400, 160);
            this.ucLogin1.Name = "ucLogin1";
            this.ucLogin1.Size = new System.Drawing.Size(568, 306);
            this.ucLogin1.TabIndex = 0;
            this.ucLogin1.LoginEvent += new migrater.component.UI.ucLogin.LoginEventHandle(this.ucLogin1_LoginEvent);
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new System.Drawing.Point(12, 9);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(1200, 32);
            this.lbMessage.TabIndex = 1;
            // 
            // btnOldTool
            // 
            this.btnOldTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOldTool.Location = new System.Drawing.Point(1340, 4);
            this.btnOldTool.Name = "btnOldTool";
            this.btnOldTool.Size = new System.Drawing.Size(185, 40);
            this.btnOldTool.TabIndex = 2;
            this.btnOldTool.Text = "旧版工具";
            this.btnOldTool.UseVisualStyleBackColor = true;
            this.btnOldTool.Visible = false;
            this.btnOldTool.Click += new System.EventHandler(this.btnOldTool_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpTransfer);
            this.tabControl1.Controls.Add(this.tpDeleteSourceData);
            this.tabControl1.Controls.Add(this.tpCreateConnection);
            this.tabControl1.Location = new System.Drawing.Point(12, 50);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1520, 820);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.Visible = false;
            // 
            // tpTransfer
            // 
            this.tpTransfer.Name = "tpTransfer";
            this.tpTransfer.TabIndex = 0;
            this.tpTransfer.Text = "导库";
            this.tpTransfer.UseVisualStyleBackColor = true;
            // 
            // tpDeleteSourceData
            // 
            this.tpDeleteSourceData.Name = "tpDeleteSourceData";
            this.tpDeleteSourceData.TabIndex = 1;
            this.tpDeleteSourceData.Text = "删除源数据";
            this.tpDeleteSourceData.UseVisualStyleBackColor = true;
            // 
            // tpCreateConnection
            // 
            this.tpCreateConnection.Name = "tpCreateConnection";
            this.tpCreateConnection.TabIndex = 2;
            this.tpCreateConnection.Text = "新建连接";
            this.tpCreateConnection.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1544, 882);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOldTool);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.ucLogin1);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "migrater";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private migrater.component.UI.ucLogin ucLogin1;
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Button btnOldTool;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpTransfer;
        private System.Windows.Forms.TabPage tpDeleteSourceData;
        private System.Windows.Forms.TabPage tpCreateConnection;
    }
}
