using Cara;
using migrater.component.Config;
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace migrater.Tests
{
    /// <summary>
    /// A database of its own for one test: rec_src (source rows with JSON columns), the templates
    /// of the old tables, rec_old (the target) and a data_source row naming it. Dispose drops them
    /// with the del_record rows that name it.
    /// </summary>
    public sealed class ScratchDb : IDisposable
    {
        public readonly string Name = "mt_" + Guid.NewGuid().ToString("N").Substring(0, 10);
        public readonly string Host = ConfigurationManager.AppSettings["ConfigDbHost"];
        public readonly InterfaceConnection Conn;

        public ScratchDb()
        {
            Config.Update("create database " + Name);
            Conn = ConnectionFactory.Create("", Host, User, Password, Port, Name, "mysql");
            Conn.Update("create table rec_src (id int auto_increment primary key, title varchar(200), author_json text, " +
                "publish_json text, fulltext_json text, source_json text, status varchar(20))");
            Conn.Update("insert into rec_src (title, author_json, publish_json, fulltext_json, source_json) values " +
                "('T1', '[{\"author\":\"A\",\"organ\":\"O1\"},{\"author\":\"\"},{\"author\":\"B\"}]', '{\"year\":2020}', " +
                "'{\"full_content\":\"FC1\",\"reference\":\"R1\"}', '{\"local_path\":\"p1\"}'), " +
                "('T2', '[{\"author\":\"C\"}]', null, '{\"full_content\":\"FC2\"}', null), ('T3', null, null, null, null)");
            Conn.Update("create table template_rec (id int auto_increment primary key, title varchar(200), authors varchar(500), " +
                "year int, fullcontent text, reference text, LocalPath varchar(500), zr_status varchar(20), " +
                "from_table varchar(100), code varchar(100))");
            Conn.Update("create table template_rec_ftref (id int auto_increment primary key, RecID int, FullContent text, Reference text)");
            Conn.Update("create table rec_old like template_rec");
            migrater.Datum.Connection.AddDataSource(Host, User, Password, Port, Name);
        }

        public static InterfaceConnection Config { get { return DataConnection.conn; } }
        public static string User { get { return ConfigurationManager.AppSettings["ConfigDbUser"]; } }
        public static string Password { get { return ConfigurationManager.AppSettings["ConfigDbPassword"]; } }
        public static int Port { get { return int.Parse(ConfigurationManager.AppSettings["ConfigDbPort"]); } }

        /// <summary>The data_source name and the task rows' connection name: host-catalog.</summary>
        public string ConnectionName { get { return Host + "-" + Name; } }

        public component.DataBaseConnection.Connection Connection(string table)
        {
            var c = new component.DataBaseConnection.Connection(ConnectionName, Host, User, Password, Port, Name);
            c.TableName = table;
            return c;
        }

        public object Scalar(string sql, params object[] args)
        {
            return Conn.GetScalar(sql, args);
        }

        public void Dispose()
        {
            Config.Update("drop database " + Name);
            Config.Update("delete from data_source where catalog=?c", Name);
            Config.Update("delete from del_record where name=?n", ConnectionName);
        }
    }

    static class UI
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, Any).GetValue(o);
        }

        public static void Call(object o, string method)
        {
            try
            {
                o.GetType().GetMethod(method, Any).Invoke(o, new object[] { o, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Shows the control in a window, as the program does; lists select only there.</summary>
        public static Form Show(Control c)
        {
            var f = new Form();
            f.Controls.Add(c);
            f.Show();
            return f;
        }

        /// <summary>Selects the first item that fits, on its tab as a user would.</summary>
        public static void Select(ListView list, Func<ListViewItem, bool> which)
        {
            for (Control c = list; c != null; c = c.Parent)
            {
                var page = c as TabPage;
                if (page != null)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(which).Selected = true;
        }

        /// <summary>
        /// Acts on the next modal window of type T as a user would, once the program shows it.
        /// Call before the action that opens it, then Check() after; a failure in act closes the
        /// window and is thrown by Check.
        /// </summary>
        public static DialogDriver OnDialog<T>(Action<T> act) where T : Form
        {
            return new DialogDriver(typeof(T), f => act((T)f));
        }
    }

    sealed class DialogDriver
    {
        readonly Timer timer = new Timer { Interval = 50 };
        Exception error;
        public bool Shown { get; private set; }

        public DialogDriver(Type type, Action<Form> act)
        {
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => type.IsInstanceOfType(o) && o.Modal && o.Visible);
                if (f == null)
                {
                    return;
                }
                timer.Stop();
                Shown = true;
                try
                {
                    act(f);
                }
                catch (Exception ex)
                {
                    error = ex;
                    f.Close();
                }
            };
            timer.Start();
        }

        public void Check()
        {
            timer.Dispose();
            if (error != null)
            {
                throw error;
            }
            if (!Shown)
            {
                throw new InvalidOperationException("no dialog was shown");
            }
        }
    }
}
