namespace migrater.Forms
{
    partial class frmWhereCondition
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
            this.ucSelectWhere1 = new migrater.component.UI.ucSelectWhere();
            this.SuspendLayout();
            // 
            // ucSelectWhere1
            // 
            this.ucSelectWhere1.Location = new System.Drawing.Point(12, 12);
            this.ucSelectWhere1.Name = "ucSelectWhere1";
            this.ucSelectWhere1.Size = new System.Drawing.Size(1104, 432);
            this.ucSelectWhere1.TabIndex = 0;
            this.ucSelectWhere1.WhereCondition = "";
            // 
            // frmWhereCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1142, 468);
            this.Controls.Add(this.ucSelectWhere1);
            this.Name = "frmWhereCondition";
            this.Text = "frmWhereCondition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWhereCondition_FormClosing);
            this.Load += new System.EventHandler(this.frmWhereCondition_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private component.UI.ucSelectWhere ucSelectWhere1;
    }
}
