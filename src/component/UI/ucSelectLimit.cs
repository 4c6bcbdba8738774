/*
 * Holds the export row count in a number box next to a label for the known total. SetTotal shows
 * the total and sets the box's maximum, SetLimit clamps a requested count into the box's range,
 * and GetLimit reads the count back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace migrater.component.UI
{
    /// <summary>
    /// Sets how many rows to export; a known total above 0 caps it.
    /// </summary>
    public class ucSelectLimit : UserControl
    {
        private Label label1;
        private NumericUpDown nudLimit;
        private Label label2;
        private Label lbTotal;
        private IContainer components = null;

        public ucSelectLimit()
        {
            InitializeComponent();
        }

        public void SetLimit(int limit)
        {
            nudLimit.Value = Math.Max(nudLimit.Minimum, Math.Min(nudLimit.Maximum, limit));
        }

        public void SetTotal(int total)
        {
            lbTotal.Text = total < 0 ? "未知" : total.ToString();
            // A total of 0 or below leaves the maximum at int.MaxValue. For example, SetTotal(500)
            // followed by SetLimit(800) shows 500.
            nudLimit.Maximum = total > 0 ? total : int.MaxValue;
        }

        public int GetLimit()
        {
            return (int)nudLimit.Value;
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
            this.nudLimit = new NumericUpDown();
            this.label2 = new Label();
            this.lbTotal = new Label();
            ((ISupportInitialize)(this.nudLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(106, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "导出数量";
            // 
            // nudLimit
            // 
            this.nudLimit.Location = new Point(160, 24);
            this.nudLimit.Maximum = int.MaxValue;
            this.nudLimit.Name = "nudLimit";
            this.nudLimit.Size = new Size(300, 35);
            this.nudLimit.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(24, 84);
            this.label2.Name = "label2";
            this.label2.Size = new Size(106, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "存在条数";
            // 
            // lbTotal
            // 
            this.lbTotal.AutoSize = true;
            this.lbTotal.Location = new Point(160, 84);
            this.lbTotal.Name = "lbTotal";
            this.lbTotal.Size = new Size(58, 24);
            this.lbTotal.TabIndex = 3;
            this.lbTotal.Text = "未知";
            // 
            // ucSelectLimit
            // 
            this.AutoScaleDimensions = new SizeF(12F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbTotal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudLimit);
            this.Controls.Add(this.label1);
            this.Name = "ucSelectLimit";
            this.Size = new Size(490, 142);
            ((ISupportInitialize)(this.nudLimit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
