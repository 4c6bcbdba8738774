/*
 * One saved database endpoint, holding host, user, password, port and catalog. A MySQL connection
 * is built through ConnectionFactory as soon as the object is constructed.
 */
using Cara;

namespace migrater.model
{
    class DataConnection
    {
        public string connectionString { get; set; }

        public string host { get; set; }

        public string user { get; set; }

        public string password { get; set; }

        public int port { get; set; }

        public string catalog { get; set; }

        public string tableName { get; set; }

        public string selectWhere { get; set; }

        public string name { get; set; }

        /// <summary>
        /// Assigned by the constructor, so every DataConnection carries its own connection object.
        /// </summary>
        public InterfaceConnection conn = null;

        public DataConnection(string host, string user, string password, int port, string catalog)
        {
            this.host = host;
            this.user = user;
            this.password = password;
            this.port = port;
            this.catalog = catalog;
            this.conn = ConnectionFactory.Create("", host, user, password, port, catalog, "mysql");
        }

        public override string ToString()
        {
            // Gives "host-catalog" with the host's original case, so it equals the stored name
            // only when the host is already lower case.
            return string.Format("{0}-{1}", host, catalog);
        }
    }
}
