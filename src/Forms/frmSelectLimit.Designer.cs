using migrater.component.UI;
namespace migrater.Forms
{
    partial class frmSelectLimit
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
            this.ucSelectLimit1 = new ucSelectLimit();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ucSelectLimit1
            // 
            this.ucSelectLimit1.Location = new System.Drawing.Point(12, 24);
            this.ucSelectLimit1.Name = "ucSelectLimit1";
            this.ucSelectLimit1.Size = new System.Drawing.Size(490, 142);
            this.ucSelectLimit1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(143, 172);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(191, 59);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmSelectLimit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 309);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.ucSelectLimit1);
            this.Name = "frmSelectLimit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出数量";
            this.Load += new System.EventHandler(this.frmSelectLimit_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private ucSelectLimit ucSelectLimit1;
        private System.Windows.Forms.Button button1;
    }
}
