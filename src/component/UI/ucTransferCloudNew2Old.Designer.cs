namespace migrater.component.UI
{
    partial class ucTransferCloudNew2Old
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbMapFixValueCount = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbMapFieldCount = new System.Windows.Forms.Label();
            this.lbMapFileLable = new System.Windows.Forms.Label();
            this.lbMapFile = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbToExistIdRange = new System.Windows.Forms.Label();
            this.cbToTableList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbToHost = new System.Windows.Forms.Label();
            this.lbToExistCountText = new System.Windows.Forms.Label();
            this.lbToHostText = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbSelectLimit = new System.Windows.Forms.Label();
            this.lbSelectLimitText = new System.Windows.Forms.Label();
            this.lbSelectWhere = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbExistCount = new System.Windows.Forms.Label();
            this.lbSelectWhereText = new System.Windows.Forms.Label();
            this.lbFromConnection = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lbSuccessIDRange = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbCountSuccess = new System.Windows.Forms.Label();
            this.lbExecuteMsg = new System.Windows.Forms.Label();
            this.btnExecute = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.lbMapFixValueCount);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.lbMapFieldCount);
            this.groupBox3.Controls.Add(this.lbMapFileLable);
            this.groupBox3.Controls.Add(this.lbMapFile);
            this.groupBox3.Location = new System.Drawing.Point(26, 384);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(662, 338);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "第三步: 设置两库字段对应关系";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(166, 173);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(468, 131);
            this.textBox1.TabIndex = 27;
            this.textBox1.Text = "必填 ";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 24);
            this.label8.TabIndex = 26;
            this.label8.Text = "导库说明";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(24, 130);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(132, 23);
            this.label9.TabIndex = 25;
            this.label9.Text = "定值字段数";
            // 
            // lbMapFixValueCount
            // 
            this.lbMapFixValueCount.Location = new System.Drawing.Point(162, 130);
            this.lbMapFixValueCount.Name = "lbMapFixValueCount";
            this.lbMapFixValueCount.Size = new System.Drawing.Size(246, 23);
            this.lbMapFixValueCount.TabIndex = 24;
            this.lbMapFixValueCount.Text = "未知";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(24, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(132, 23);
            this.label7.TabIndex = 23;
            this.label7.Text = "总字段数";
            // 
            // lbMapFieldCount
            // 
            this.lbMapFieldCount.Location = new System.Drawing.Point(162, 89);
            this.lbMapFieldCount.Name = "lbMapFieldCount";
            this.lbMapFieldCount.Size = new System.Drawing.Size(246, 23);
            this.lbMapFieldCount.TabIndex = 22;
            this.lbMapFieldCount.Text = "未知";
            // 
            // lbMapFileLable
            // 
            this.lbMapFileLable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMapFileLable.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMapFileLable.ForeColor = System.Drawing.Color.Blue;
            this.lbMapFileLable.Location = new System.Drawing.Point(24, 47);
            this.lbMapFileLable.Name = "lbMapFileLable";
            this.lbMapFileLable.Size = new System.Drawing.Size(132, 23);
            this.lbMapFileLable.TabIndex = 21;
            this.lbMapFileLable.Text = "对应文件";
            this.lbMapFileLable.Click += new System.EventHandler(this.lbMapFileLable_Click);
            // 
            // lbMapFile
            // 
            this.lbMapFile.ForeColor = System.Drawing.Color.Blue;
            this.lbMapFile.Location = new System.Drawing.Point(162, 47);
            this.lbMapFile.Name = "lbMapFile";
            this.lbMapFile.Size = new System.Drawing.Size(246, 23);
            this.lbMapFile.TabIndex = 19;
            this.lbMapFile.Text = "未设置";
            this.lbMapFile.DoubleClick += new System.EventHandler(this.lbMapFile_DoubleClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lbToExistIdRange);
            this.groupBox2.Controls.Add(this.cbToTableList);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lbToHost);
            this.groupBox2.Controls.Add(this.lbToExistCountText);
            this.groupBox2.Controls.Add(this.lbToHostText);
            this.groupBox2.Location = new System.Drawing.Point(710, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(662, 334);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "第二步: 设置数据导入服务器";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(114, 23);
            this.label6.TabIndex = 18;
            this.label6.Text = "ID区间";
            // 
            // lbToExistIdRange
            // 
            this.lbToExistIdRange.Location = new System.Drawing.Point(154, 175);
            this.lbToExistIdRange.Name = "lbToExistIdRange";
            this.lbToExistIdRange.Size = new System.Drawing.Size(478, 23);
            this.lbToExistIdRange.TabIndex = 17;
            this.lbToExistIdRange.Text = "未知";
            // 
            // cbToTableList
            // 
            this.cbToTableList.FormattingEnabled = true;
            this.cbToTableList.Location = new System.Drawing.Point(158, 86);
            this.cbToTableList.Name = "cbToTableList";
            this.cbToTableList.Size = new System.Drawing.Size(474, 32);
            this.cbToTableList.TabIndex = 16;
            this.cbToTableList.SelectedIndexChanged += new System.EventHandler(this.cbToTableList_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(114, 23);
            this.label3.TabIndex = 15;
            this.label3.Text = "存在条数";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 23);
            this.label5.TabIndex = 14;
            this.label5.Text = "数据表";
            // 
            // lbToHost
            // 
            this.lbToHost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbToHost.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbToHost.ForeColor = System.Drawing.Color.Blue;
            this.lbToHost.Location = new System.Drawing.Point(24, 47);
            this.lbToHost.Name = "lbToHost";
            this.lbToHost.Size = new System.Drawing.Size(114, 23);
            this.lbToHost.TabIndex = 13;
            this.lbToHost.Text = "服务器";
            this.lbToHost.Click += new System.EventHandler(this.lbToHost_Click);
            // 
            // lbToExistCountText
            // 
            this.lbToExistCountText.Location = new System.Drawing.Point(154, 130);
            this.lbToExistCountText.Name = "lbToExistCountText";
            this.lbToExistCountText.Size = new System.Drawing.Size(478, 23);
            this.lbToExistCountText.TabIndex = 12;
            this.lbToExistCountText.Text = "未知";
            // 
            // lbToHostText
            // 
            this.lbToHostText.Location = new System.Drawing.Point(154, 47);
            this.lbToHostText.Name = "lbToHostText";
            this.lbToHostText.Size = new System.Drawing.Size(478, 23);
            this.lbToHostText.TabIndex = 11;
            this.lbToHostText.Text = "未设置";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbSelectLimit);
            this.groupBox1.Controls.Add(this.lbSelectLimitText);
            this.groupBox1.Controls.Add(this.lbSelectWhere);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lbExistCount);
            this.groupBox1.Controls.Add(this.lbSelectWhereText);
            this.groupBox1.Controls.Add(this.lbFromConnection);
            this.groupBox1.Location = new System.Drawing.Point(26, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(662, 334);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "第一步: 设置数据导出服务器";
            // 
            // lbSelectLimit
            // 
            this.lbSelectLimit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSelectLimit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSelectLimit.ForeColor = System.Drawing.Color.Blue;
            this.lbSelectLimit.Location = new System.Drawing.Point(26, 211);
            this.lbSelectLimit.Name = "lbSelectLimit";
            this.lbSelectLimit.Size = new System.Drawing.Size(114, 23);
            this.lbSelectLimit.TabIndex = 14;
            this.lbSelectLimit.Text = "导出数量";
            this.lbSelectLimit.Click += new System.EventHandler(this.lbSelectLimit_Click);
            // 
            // lbSelectLimitText
            // 
            this.lbSelectLimitText.Location = new System.Drawing.Point(156, 211);
            this.lbSelectLimitText.Name = "lbSelectLimitText";
            this.lbSelectLimitText.Size = new System.Drawing.Size(476, 23);
            this.lbSelectLimitText.TabIndex = 12;
            this.lbSelectLimitText.Text = "未设置";
            // 
            // lbSelectWhere
            // 
            this.lbSelectWhere.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSelectWhere.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSelectWhere.ForeColor = System.Drawing.Color.Blue;
            this.lbSelectWhere.Location = new System.Drawing.Point(26, 130);
            this.lbSelectWhere.Name = "lbSelectWhere";
            this.lbSelectWhere.Size = new System.Drawing.Size(114, 23);
            this.lbSelectWhere.TabIndex = 11;
            this.lbSelectWhere.Text = "检索条件";
            this.lbSelectWhere.Click += new System.EventHandler(this.lbSelectWhere_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(160, 86);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(472, 32);
            this.comboBox1.TabIndex = 10;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(26, 171);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 23);
            this.label4.TabIndex = 9;
            this.label4.Text = "存在条数";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 23);
            this.label2.TabIndex = 7;
            this.label2.Text = "数据表";
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(26, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "服务器";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lbExistCount
            // 
            this.lbExistCount.Location = new System.Drawing.Point(156, 171);
            this.lbExistCount.Name = "lbExistCount";
            this.lbExistCount.Size = new System.Drawing.Size(476, 23);
            this.lbExistCount.TabIndex = 5;
            this.lbExistCount.Text = "未知";
            // 
            // lbSelectWhereText
            // 
            this.lbSelectWhereText.Location = new System.Drawing.Point(156, 130);
            this.lbSelectWhereText.Name = "lbSelectWhereText";
            this.lbSelectWhereText.Size = new System.Drawing.Size(476, 23);
            this.lbSelectWhereText.TabIndex = 4;
            this.lbSelectWhereText.Text = "未设置";
            // 
            // lbFromConnection
            // 
            this.lbFromConnection.Location = new System.Drawing.Point(156, 47);
            this.lbFromConnection.Name = "lbFromConnection";
            this.lbFromConnection.Size = new System.Drawing.Size(476, 23);
            this.lbFromConnection.TabIndex = 1;
            this.lbFromConnection.Text = "未设置";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.lbSuccessIDRange);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.lbCountSuccess);
            this.groupBox4.Controls.Add(this.lbExecuteMsg);
            this.groupBox4.Controls.Add(this.btnExecute);
            this.groupBox4.Location = new System.Drawing.Point(720, 384);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(662, 338);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "第四步: 执行";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(14, 173);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(114, 23);
            this.label14.TabIndex = 22;
            this.label14.Text = "ID区间";
            // 
            // lbSuccessIDRange
            // 
            this.lbSuccessIDRange.Location = new System.Drawing.Point(144, 173);
            this.lbSuccessIDRange.Name = "lbSuccessIDRange";
            this.lbSuccessIDRange.Size = new System.Drawing.Size(478, 23);
            this.lbSuccessIDRange.TabIndex = 21;
            this.lbSuccessIDRange.Text = "未知";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(14, 130);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(114, 23);
            this.label12.TabIndex = 20;
            this.label12.Text = "成功数量";
            // 
            // lbCountSuccess
            // 
            this.lbCountSuccess.Location = new System.Drawing.Point(144, 130);
            this.lbCountSuccess.Name = "lbCountSuccess";
            this.lbCountSuccess.Size = new System.Drawing.Size(478, 23);
            this.lbCountSuccess.TabIndex = 19;
            this.lbCountSuccess.Text = "未知";
            // 
            // lbExecuteMsg
            // 
            this.lbExecuteMsg.AutoSize = true;
            this.lbExecuteMsg.Location = new System.Drawing.Point(232, 59);
            this.lbExecuteMsg.Name = "lbExecuteMsg";
            this.lbExecuteMsg.Size = new System.Drawing.Size(0, 24);
            this.lbExecuteMsg.TabIndex = 5;
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(18, 48);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(185, 47);
            this.btnExecute.TabIndex = 0;
            this.btnExecute.Text = "开始导数据";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // ucTransferCloudNew2Old
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ucTransferCloudNew2Old";
            this.Size = new System.Drawing.Size(1516, 766);
            this.Load += new System.EventHandler(this.ucTransferCloudNew2Old_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbExistCount;
        private System.Windows.Forms.Label lbSelectWhereText;
        private System.Windows.Forms.Label lbFromConnection;
        private System.Windows.Forms.Label lbSelectWhere;
        private System.Windows.Forms.Label lbSelectLimitText;
        private System.Windows.Forms.Label lbSelectLimit;
        private System.Windows.Forms.ComboBox cbToTableList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbToHost;
        private System.Windows.Forms.Label lbToExistCountText;
        private System.Windows.Forms.Label lbToHostText;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbToExistIdRange;
        private System.Windows.Forms.Label lbMapFile;
        private System.Windows.Forms.Label lbMapFileLable;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbMapFixValueCount;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbMapFieldCount;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Label lbExecuteMsg;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbSuccessIDRange;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbCountSuccess;
    }
}
