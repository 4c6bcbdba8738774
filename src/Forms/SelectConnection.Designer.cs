namespace migrater.Forms
{
    partial class SelectConnection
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
            this.ucSelectConnection1 = new migrater.component.UI.ucSelectConnection();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucSelectConnection1
            // 
            this.ucSelectConnection1.Location = new System.Drawing.Point(12, 12);
            this.ucSelectConnection1.Name = "ucSelectConnection1";
            this.ucSelectConnection1.Size = new System.Drawing.Size(668, 448);
            this.ucSelectConnection1.TabIndex = 0;
            this.ucSelectConnection1.Load += new System.EventHandler(this.ucSelectConnection1_Load);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(41, 488);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(143, 49);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // SelectConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(706, 563);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ucSelectConnection1);
            this.Name = "SelectConnection";
            this.Text = "SelectConnection";
            this.Load += new System.EventHandler(this.SelectConnection_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private component.UI.ucSelectConnection ucSelectConnection1;
        private System.Windows.Forms.Button button1;
    }
}
