/*
 * A dialog that lets the user pick a database connection through the embedded ucSelectConnection
 * control. GetConnection returns the choice afterwards. A selection inside the control raises
 * SelectConnectionEvent, which stores the connection and closes the dialog. The OK button asks the
 * control for its current connection only when nothing has been stored yet.
 */
using System;
using System.Windows.Forms;
using migrater.component.UI;
using migrater.component.DataBaseConnection;
using migrater.component.Config;
using Guodao;

namespace migrater.Forms
{
    public partial class SelectConnection : Form
    {
        /// <summary>
        /// Stays null until the control's event fires or OK is pressed. Callers read it through
        /// GetConnection after the dialog returns.
        /// </summary>
        private Connection connection = null;

        public SelectConnection()
        {
            InitializeComponent();
        }

        public Connection GetConnection()
        {
            return this.connection;
        }

        private void SelectConnection_Load(object sender, EventArgs e)
        {
            this.ucSelectConnection1.Init();
            
            // The handler is attached after Init, so only selections made after Init reach this
            // form.
            this.ucSelectConnection1.SelectConnectionEvent += SelectConnection_Event;
        }

        private void SelectConnection_Event(object sender, SelectConnectionEventArgs e)
        {
            
            connection = e.conn;

            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (connection == null)
            {
                // A connection already delivered by the event takes precedence over the control's
                // current selection.
                connection = this.ucSelectConnection1.GetConnection();
            }
            

            this.DialogResult = DialogResult.OK;
        }

        private void ucSelectConnection1_Load(object sender, EventArgs e)
        {

        }
    }
}
