using System;
using Cara;

namespace migrater.model
{
    class SysConfig
    {

        private static InterfaceConnection conn = null;

        /// <summary>
        /// The connection is cached after the first success. A failed attempt returns null and is
        /// retried on the next call.
        /// </summary>
        public static InterfaceConnection GetSysConfigConnection()
        {
            if (conn != null)
            {
                return conn;
            }

            try
            {
                conn = ConnectionFactory.Create("mysql", "203.0.113.10", "migrater", "YOUR_DB_PASSWORD", 3306, "migrater", "mysql");
                return conn;
            }catch(Exception)
            {
                return null;
            }
        }
    }
}
