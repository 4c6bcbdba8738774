/*
 * Posts the entered user name and password with a client id to the LoginUrl from app settings,
 * turns the reply into a GdUser and raises LoginEvent with it whether the login worked or not.
 * Each attempt is recorded by a TaskLogger that is saved before the request and updated after it.
 * On success the user goes into Config.Runtime.user and the credentials are written to user.txt in
 * a GDMigrater folder under ApplicationData. On load that file is read back to fill in the boxes,
 * and emptying the password box deletes it.
 */
using migrater.component.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace migrater.component.UI
{
    /// <summary>
    /// Carries the GdUser from an attempt, which may be a failed one holding only a message.
    /// </summary>
    public class LoginEventArgs : EventArgs
    {
        public GdUser user { get; set; }
        public LoginEventArgs(GdUser u) { user = u; }
    }

    public class ucLogin : UserControl
    {
        public delegate void LoginEventHandle(object sender, LoginEventArgs e);
        public event LoginEventHandle LoginEvent;
        public string Message { get; set; }
        /// <summary>
        /// ApplicationData folder and the directory separator, joined to build the user.txt path.
        /// </summary>
        string path, sp;
        private IContainer components;
        private Label label1;
        private TextBox textBox1;
        private System.Diagnostics.Process process1;
        private Button button1;
        private TextBox textBox2;
        private Label label2;
        public ucLogin()
        {
            path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            sp = System.IO.Path.DirectorySeparatorChar.ToString();
            components = null;
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("clientId", "YOUR_CLIENT_ID");
            param.Add("username", textBox1.Text);
            param.Add("password", textBox2.Text);

            // Saved before the request and updated afterwards, so every attempt gets a start time
            // and then a finish time and result.
            TaskLogger logger = new TaskLogger();
            logger.taskType = TaskType.Login;
            logger.start_time = DateTime.Now;
            logger.save();
            GdUser u;
            try
            {
                String response = Guodao.Net.RESTful.Post(System.Configuration.ConfigurationManager.AppSettings["LoginUrl"], true, param);
                System.Diagnostics.Debug.WriteLine(response);
                // An empty body gives null: the login fails with a message, as a refused one does.
                u = JsonConvert.DeserializeObject<GdUser>(response) ?? new GdUser { message = "登录服务没有返回结果" };
            }
            catch (Exception ex)
            {
                // Network or parsing errors become a failed GdUser carrying the message, so
                // logging and the event still run.
                u = new GdUser { message = ex.Message };
            }
            if (u.success)
            {
                Config.Runtime.user = u;
                // Only credentials that worked replace the remembered ones.
                writeUser();
            }
            logger.finish_time = DateTime.Now;
            // A successful user with nickname "Li" and userId 7 is logged as "Li(7) "; a failure
            // logs its message.
            logger.result = u.success ? $"{u.nickname}({u.userId}) " : u.message;
            logger.update();
            // Raised on failure as well, so handlers must check e.user.success.
            LoginEvent?.Invoke(this, new LoginEventArgs(u));
        }

        private void ucLogin_Load(object sender, EventArgs e)
        {
            System.Diagnostics.Debug.WriteLine(path);
            // The folder is created before reading so that writeUser can later save into it.
            Guodao.IO.File.CreateFileDirectory(path + sp + "GDMigrater");
            readExistUser();
        }
        private void readExistUser()
        {
            string fn = path + sp + "GDMigrater" + sp + "user.txt";
            try
            {
                // Any failure, such as a missing file or bad data, is swallowed and leaves the
                // boxes as they are.
                System.IO.File.ReadAllLines(fn).ToList().ForEach(delegate (String line)
                {
                    if (line.Trim().StartsWith("user="))
                    {
                        // Text after "user=" (5 characters) becomes the user name.
                        textBox1.Text = line.Trim().Substring(5);
                    }
                    else if (line.Trim().StartsWith("pwd="))
                    {
                        // Text after "pwd=" (4 characters) is Base64-decoded and unprotected; this
                        // only works for the same Windows user that saved it.
                        textBox2.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(line.Trim().Substring(4)), null, DataProtectionScope.CurrentUser));
                    }
                });
            }
            catch
            {

            }
        }
        private void writeUser()
        {
            string fn = path + sp + "GDMigrater" + sp + "user.txt";
            // The password is kept encrypted for the current user (DPAPI), never as plain text.
            string txt = "user=" + textBox1.Text + "\r\npwd=" + Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(textBox2.Text), null, DataProtectionScope.CurrentUser));
            try
            {
                System.IO.File.WriteAllText(fn, txt);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }
        private void clearUser()
        {
            string fn = path + sp + "GDMigrater" + sp + "user.txt";
            try
            {
                System.IO.File.Delete(fn);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }
        private void textBox2_TextChanged(object sender, EventArgs e)
        {
            // Clearing the password by hand also forgets the saved credentials file.
            if (textBox2.Text == "")
            {
                clearUser();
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
            this.textBox1 = new TextBox();
            this.process1 = new System.Diagnostics.Process();
            this.textBox2 = new TextBox();
            this.label2 = new Label();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(52, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "用户名";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(160, 37);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(308, 35);
            this.textBox1.TabIndex = 1;
            // 
            // process1
            // 
            this.process1.StartInfo.Domain = "";
            this.process1.StartInfo.LoadUserProfile = false;
            this.process1.StartInfo.Password = null;
            this.process1.StartInfo.StandardErrorEncoding = null;
            this.process1.StartInfo.StandardOutputEncoding = null;
            this.process1.StartInfo.UserName = "";
            this.process1.SynchronizingObject = this;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(160, 98);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new Size(308, 35);
            this.textBox2.TabIndex = 3;
            this.textBox2.TextChanged += new EventHandler(this.textBox2_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(52, 101);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 24);
            this.label2.TabIndex = 2;
            this.label2.Text = "密码";
            // 
            // button1
            // 
            this.button1.Location = new Point(160, 160);
            this.button1.Name = "button1";
            this.button1.Size = new Size(153, 59);
            this.button1.TabIndex = 4;
            this.button1.Text = "登 录";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // ucLogin
            // 
            this.AutoScaleDimensions = new SizeF(12F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Name = "ucLogin";
            this.Size = new Size(568, 306);
            this.Load += new EventHandler(this.ucLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
