namespace migrater
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tbcatalog = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbport = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbpassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbuser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbhost = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.button4 = new System.Windows.Forms.Button();
            this.tbSelectCondition = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button5 = new System.Windows.Forms.Button();
            this.listView3 = new System.Windows.Forms.ListView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.button7 = new System.Windows.Forms.Button();
            this.listView4 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.tbNewTableTemplate = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbNewTableName = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.listView5 = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.button11 = new System.Windows.Forms.Button();
            this.tbFromCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button10 = new System.Windows.Forms.Button();
            this.listView6 = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.button6 = new System.Windows.Forms.Button();
            this.tbMaxCount = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.button14 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.lbmsg = new System.Windows.Forms.Label();
            this.button12 = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tbMirrorDest = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lbmirror = new System.Windows.Forms.Label();
            this.button15 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lbDataFrom = new System.Windows.Forms.Label();
            this.lbDataFromWhereCondition = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbDataFromFieldOptions = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbDataDest = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbDestFieldMap = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button16 = new System.Windows.Forms.Button();
            this.lbInitCloudTable = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1502, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1502, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.statusStrip1.Location = new System.Drawing.Point(0, 933);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1502, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Location = new System.Drawing.Point(33, 328);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1420, 522);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.tbcatalog);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.tbport);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.tbpassword);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.tbuser);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.tbhost);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Location = new System.Drawing.Point(8, 39);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1404, 475);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "数据来源连接";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(154, 43);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(368, 52);
            this.button2.TabIndex = 12;
            this.button2.Text = "获取数据源";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(894, 359);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(199, 47);
            this.button1.TabIndex = 11;
            this.button1.Text = "新增";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbcatalog
            // 
            this.tbcatalog.Location = new System.Drawing.Point(894, 282);
            this.tbcatalog.Name = "tbcatalog";
            this.tbcatalog.Size = new System.Drawing.Size(374, 35);
            this.tbcatalog.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(736, 285);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 24);
            this.label5.TabIndex = 9;
            this.label5.Text = "库别";
            // 
            // tbport
            // 
            this.tbport.Location = new System.Drawing.Point(894, 226);
            this.tbport.Name = "tbport";
            this.tbport.Size = new System.Drawing.Size(374, 35);
            this.tbport.TabIndex = 8;
            this.tbport.Text = "3306";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(736, 229);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 24);
            this.label4.TabIndex = 7;
            this.label4.Text = "端口";
            // 
            // tbpassword
            // 
            this.tbpassword.Location = new System.Drawing.Point(894, 172);
            this.tbpassword.Name = "tbpassword";
            this.tbpassword.Size = new System.Drawing.Size(374, 35);
            this.tbpassword.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(736, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 24);
            this.label3.TabIndex = 5;
            this.label3.Text = "密码";
            // 
            // tbuser
            // 
            this.tbuser.Location = new System.Drawing.Point(894, 118);
            this.tbuser.Name = "tbuser";
            this.tbuser.Size = new System.Drawing.Size(374, 35);
            this.tbuser.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(736, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "用户名";
            // 
            // tbhost
            // 
            this.tbhost.Location = new System.Drawing.Point(894, 60);
            this.tbhost.Name = "tbhost";
            this.tbhost.Size = new System.Drawing.Size(374, 35);
            this.tbhost.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(736, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "服务器";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(64, 118);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(569, 300);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "数据源";
            this.columnHeader1.Width = 350;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.tbSelectCondition);
            this.tabPage2.Controls.Add(this.button3);
            this.tabPage2.Controls.Add(this.listView2);
            this.tabPage2.Location = new System.Drawing.Point(8, 39);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1404, 475);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "数据来源表和条件";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(672, 331);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(187, 59);
            this.button4.TabIndex = 3;
            this.button4.Text = "确定";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tbSelectCondition
            // 
            this.tbSelectCondition.Location = new System.Drawing.Point(672, 35);
            this.tbSelectCondition.Multiline = true;
            this.tbSelectCondition.Name = "tbSelectCondition";
            this.tbSelectCondition.Size = new System.Drawing.Size(610, 277);
            this.tbSelectCondition.TabIndex = 2;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(110, 35);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(396, 52);
            this.button3.TabIndex = 1;
            this.button3.Text = "获取表名";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.Location = new System.Drawing.Point(22, 105);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(587, 331);
            this.listView2.TabIndex = 0;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.DoubleClick += new System.EventHandler(this.listView2_DoubleClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "表名";
            this.columnHeader2.Width = 426;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button5);
            this.tabPage3.Controls.Add(this.listView3);
            this.tabPage3.Location = new System.Drawing.Point(8, 39);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1404, 475);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "数据来源字段";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(46, 19);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(218, 54);
            this.button5.TabIndex = 1;
            this.button5.Text = "获取字段";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // listView3
            // 
            this.listView3.Location = new System.Drawing.Point(46, 89);
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(1309, 349);
            this.listView3.TabIndex = 0;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = System.Windows.Forms.View.List;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.button7);
            this.tabPage4.Controls.Add(this.listView4);
            this.tabPage4.Location = new System.Drawing.Point(8, 39);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1404, 475);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "数据目标";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(120, 34);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(368, 52);
            this.button7.TabIndex = 14;
            this.button7.Text = "获取数据源";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // listView4
            // 
            this.listView4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listView4.FullRowSelect = true;
            this.listView4.GridLines = true;
            this.listView4.Location = new System.Drawing.Point(30, 109);
            this.listView4.Name = "listView4";
            this.listView4.Size = new System.Drawing.Size(569, 300);
            this.listView4.TabIndex = 13;
            this.listView4.UseCompatibleStateImageBehavior = false;
            this.listView4.View = System.Windows.Forms.View.Details;
            this.listView4.DoubleClick += new System.EventHandler(this.listView4_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "数据源";
            this.columnHeader3.Width = 350;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.tbNewTableTemplate);
            this.tabPage5.Controls.Add(this.label7);
            this.tabPage5.Controls.Add(this.tbNewTableName);
            this.tabPage5.Controls.Add(this.button9);
            this.tabPage5.Controls.Add(this.button8);
            this.tabPage5.Controls.Add(this.listView5);
            this.tabPage5.Location = new System.Drawing.Point(8, 39);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1404, 475);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "数据目标表";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(734, 139);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 24);
            this.label11.TabIndex = 13;
            this.label11.Text = "模板名";
            // 
            // tbNewTableTemplate
            // 
            this.tbNewTableTemplate.Location = new System.Drawing.Point(896, 136);
            this.tbNewTableTemplate.Name = "tbNewTableTemplate";
            this.tbNewTableTemplate.Size = new System.Drawing.Size(332, 35);
            this.tbNewTableTemplate.TabIndex = 12;
            this.tbNewTableTemplate.Text = "template_rec";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(734, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 24);
            this.label7.TabIndex = 11;
            this.label7.Text = "数据表名";
            // 
            // tbNewTableName
            // 
            this.tbNewTableName.Location = new System.Drawing.Point(896, 81);
            this.tbNewTableName.Name = "tbNewTableName";
            this.tbNewTableName.Size = new System.Drawing.Size(332, 35);
            this.tbNewTableName.TabIndex = 5;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(738, 196);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(220, 48);
            this.button9.TabIndex = 4;
            this.button9.Text = "创建新表";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(121, 29);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(396, 52);
            this.button8.TabIndex = 3;
            this.button8.Text = "获取表名";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // listView5
            // 
            this.listView5.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.listView5.FullRowSelect = true;
            this.listView5.GridLines = true;
            this.listView5.Location = new System.Drawing.Point(33, 99);
            this.listView5.Name = "listView5";
            this.listView5.Size = new System.Drawing.Size(587, 331);
            this.listView5.TabIndex = 2;
            this.listView5.UseCompatibleStateImageBehavior = false;
            this.listView5.View = System.Windows.Forms.View.Details;
            this.listView5.DoubleClick += new System.EventHandler(this.listView5_DoubleClick);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "表名";
            this.columnHeader4.Width = 426;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.button11);
            this.tabPage6.Controls.Add(this.tbFromCode);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.button10);
            this.tabPage6.Controls.Add(this.listView6);
            this.tabPage6.Location = new System.Drawing.Point(8, 39);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1404, 475);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "字段对应";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(760, 135);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(167, 49);
            this.button11.TabIndex = 18;
            this.button11.Text = "保存";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // tbFromCode
            // 
            this.tbFromCode.Location = new System.Drawing.Point(896, 66);
            this.tbFromCode.Name = "tbFromCode";
            this.tbFromCode.Size = new System.Drawing.Size(418, 35);
            this.tbFromCode.TabIndex = 17;
            this.tbFromCode.Text = "j";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(742, 69);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 24);
            this.label12.TabIndex = 16;
            this.label12.Text = "导库备注";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(154, 15);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(368, 52);
            this.button10.TabIndex = 15;
            this.button10.Text = "获取对应关系";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // listView6
            // 
            this.listView6.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.listView6.FullRowSelect = true;
            this.listView6.GridLines = true;
            this.listView6.Location = new System.Drawing.Point(52, 87);
            this.listView6.Name = "listView6";
            this.listView6.Size = new System.Drawing.Size(583, 349);
            this.listView6.TabIndex = 0;
            this.listView6.UseCompatibleStateImageBehavior = false;
            this.listView6.View = System.Windows.Forms.View.Details;
            this.listView6.DoubleClick += new System.EventHandler(this.listView6_DoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "对应表";
            this.columnHeader5.Width = 358;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.button6);
            this.tabPage7.Controls.Add(this.tbMaxCount);
            this.tabPage7.Controls.Add(this.label13);
            this.tabPage7.Controls.Add(this.checkBox1);
            this.tabPage7.Location = new System.Drawing.Point(8, 39);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1404, 475);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "选项";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(534, 33);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(106, 32);
            this.button6.TabIndex = 3;
            this.button6.Text = "修改";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // tbMaxCount
            // 
            this.tbMaxCount.Location = new System.Drawing.Point(244, 30);
            this.tbMaxCount.Name = "tbMaxCount";
            this.tbMaxCount.Size = new System.Drawing.Size(264, 35);
            this.tbMaxCount.TabIndex = 2;
            this.tbMaxCount.Text = "20";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(60, 33);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(178, 24);
            this.label13.TabIndex = 1;
            this.label13.Text = "最多导出数量：";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(60, 95);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(318, 28);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "生成删除源数据的sql语句";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.button14);
            this.tabPage8.Controls.Add(this.button13);
            this.tabPage8.Controls.Add(this.lbmsg);
            this.tabPage8.Controls.Add(this.button12);
            this.tabPage8.Location = new System.Drawing.Point(8, 39);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(1404, 475);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "执行";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(322, 49);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(233, 52);
            this.button14.TabIndex = 6;
            this.button14.Text = "生成全文表";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(1130, 48);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(229, 59);
            this.button13.TabIndex = 5;
            this.button13.Text = "准备测试数据";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Visible = false;
            // 
            // lbmsg
            // 
            this.lbmsg.AutoSize = true;
            this.lbmsg.Location = new System.Drawing.Point(74, 130);
            this.lbmsg.Name = "lbmsg";
            this.lbmsg.Size = new System.Drawing.Size(94, 24);
            this.lbmsg.TabIndex = 4;
            this.lbmsg.Text = "label13";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(62, 48);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(233, 53);
            this.button12.TabIndex = 3;
            this.button12.Text = "执行倒库";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox2);
            this.tabPage9.Controls.Add(this.groupBox1);
            this.tabPage9.Location = new System.Drawing.Point(8, 39);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(1404, 475);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "旧版云库专用";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tbMirrorDest
            // 
            this.tbMirrorDest.Location = new System.Drawing.Point(176, 41);
            this.tbMirrorDest.Name = "tbMirrorDest";
            this.tbMirrorDest.Size = new System.Drawing.Size(634, 35);
            this.tbMirrorDest.TabIndex = 11;
            this.tbMirrorDest.Text = "E:\\SeekerFiles\\SeekerFiles";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(50, 44);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(106, 24);
            this.label15.TabIndex = 10;
            this.label15.Text = "存放路径";
            // 
            // lbmirror
            // 
            this.lbmirror.AutoSize = true;
            this.lbmirror.Location = new System.Drawing.Point(305, 116);
            this.lbmirror.Name = "lbmirror";
            this.lbmirror.Size = new System.Drawing.Size(94, 24);
            this.lbmirror.TabIndex = 9;
            this.lbmirror.Text = "label13";
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(54, 102);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(233, 52);
            this.button15.TabIndex = 8;
            this.button15.Text = "倒镜像文件";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(59, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 24);
            this.label6.TabIndex = 4;
            this.label6.Text = "数据来源";
            // 
            // lbDataFrom
            // 
            this.lbDataFrom.AutoSize = true;
            this.lbDataFrom.Location = new System.Drawing.Point(191, 68);
            this.lbDataFrom.Name = "lbDataFrom";
            this.lbDataFrom.Size = new System.Drawing.Size(82, 24);
            this.lbDataFrom.TabIndex = 5;
            this.lbDataFrom.Text = "label7";
            // 
            // lbDataFromWhereCondition
            // 
            this.lbDataFromWhereCondition.AutoSize = true;
            this.lbDataFromWhereCondition.Location = new System.Drawing.Point(191, 109);
            this.lbDataFromWhereCondition.Name = "lbDataFromWhereCondition";
            this.lbDataFromWhereCondition.Size = new System.Drawing.Size(82, 24);
            this.lbDataFromWhereCondition.TabIndex = 7;
            this.lbDataFromWhereCondition.Text = "label7";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(59, 109);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(106, 24);
            this.label8.TabIndex = 6;
            this.label8.Text = "检索条件";
            // 
            // lbDataFromFieldOptions
            // 
            this.lbDataFromFieldOptions.AutoSize = true;
            this.lbDataFromFieldOptions.Location = new System.Drawing.Point(191, 147);
            this.lbDataFromFieldOptions.Name = "lbDataFromFieldOptions";
            this.lbDataFromFieldOptions.Size = new System.Drawing.Size(82, 24);
            this.lbDataFromFieldOptions.TabIndex = 9;
            this.lbDataFromFieldOptions.Text = "label7";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(59, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 24);
            this.label9.TabIndex = 8;
            this.label9.Text = "字段";
            // 
            // lbDataDest
            // 
            this.lbDataDest.AutoSize = true;
            this.lbDataDest.Location = new System.Drawing.Point(191, 199);
            this.lbDataDest.Name = "lbDataDest";
            this.lbDataDest.Size = new System.Drawing.Size(82, 24);
            this.lbDataDest.TabIndex = 11;
            this.lbDataDest.Text = "label7";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(59, 199);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(106, 24);
            this.label10.TabIndex = 10;
            this.label10.Text = "数据目标";
            // 
            // lbDestFieldMap
            // 
            this.lbDestFieldMap.AutoSize = true;
            this.lbDestFieldMap.Location = new System.Drawing.Point(191, 237);
            this.lbDestFieldMap.Name = "lbDestFieldMap";
            this.lbDestFieldMap.Size = new System.Drawing.Size(82, 24);
            this.lbDestFieldMap.TabIndex = 13;
            this.lbDestFieldMap.Text = "label7";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(59, 237);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(106, 24);
            this.label14.TabIndex = 12;
            this.label14.Text = "目标字段";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbInitCloudTable);
            this.groupBox1.Controls.Add(this.button16);
            this.groupBox1.Location = new System.Drawing.Point(76, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(896, 122);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "修改数据表内容";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(54, 48);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(194, 47);
            this.button16.TabIndex = 0;
            this.button16.Text = "初始化数据大表";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // lbInitCloudTable
            // 
            this.lbInitCloudTable.AutoSize = true;
            this.lbInitCloudTable.Location = new System.Drawing.Point(295, 59);
            this.lbInitCloudTable.Name = "lbInitCloudTable";
            this.lbInitCloudTable.Size = new System.Drawing.Size(94, 24);
            this.lbInitCloudTable.TabIndex = 10;
            this.lbInitCloudTable.Text = "label13";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.button15);
            this.groupBox2.Controls.Add(this.tbMirrorDest);
            this.groupBox2.Controls.Add(this.lbmirror);
            this.groupBox2.Location = new System.Drawing.Point(76, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(896, 180);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "倒镜像文件";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1502, 955);
            this.Controls.Add(this.lbDestFieldMap);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lbDataDest);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbDataFromFieldOptions);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbDataFromWhereCondition);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbDataFrom);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox tbcatalog;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbport;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbpassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbuser;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbhost;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbDataFrom;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox tbSelectCondition;
        private System.Windows.Forms.Label lbDataFromWhereCondition;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbDataFromFieldOptions;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ListView listView3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.ListView listView4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label lbDataDest;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox tbNewTableName;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ListView listView5;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbNewTableTemplate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.ListView listView6;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox tbFromCode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lbDestFieldMap;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TextBox tbMaxCount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label lbmsg;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Label lbmirror;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.TextBox tbMirrorDest;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbInitCloudTable;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
