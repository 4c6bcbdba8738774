// Stand-in for the maker's "Cara" database library: creates connections, MySQL only.
using System;

namespace Cara
{
    public class ConnectionFactory
    {
        /// <summary>
        /// Opens the connection once to check it; a failure throws.
        /// </summary>
        public static InterfaceConnection Create(string name, string host, string user, string password, int port, string catalog, string type)
        {
            if (type != "mysql")
            {
                throw new NotSupportedException("不支持的数据库类型: " + type);
            }
            var conn = new MySqlDataConnection(host, user, password, port, catalog);
            conn.Check();
            return conn;
        }
    }
}
