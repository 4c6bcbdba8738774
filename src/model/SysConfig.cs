/*
 * Opens the configuration database from the ConfigDb* settings in the application configuration
 * and caches it in a static field. Every later call gets the same connection.
 */
using System;
using Cara;

namespace migrater.model
{
    class SysConfig
    {

        /// <summary>
        /// Shared by all callers. After a failed attempt it stays null, so the next call tries
        /// again.
        /// </summary>
        private static InterfaceConnection conn = null;

        public static InterfaceConnection GetSysConfigConnection()
        {
            if (conn != null)
            {
                return conn;
            }

            try
            {
                conn = ConnectionFactory.Create("mysql", System.Configuration.ConfigurationManager.AppSettings["ConfigDbHost"], System.Configuration.ConfigurationManager.AppSettings["ConfigDbUser"], System.Configuration.ConfigurationManager.AppSettings["ConfigDbPassword"], int.Parse(System.Configuration.ConfigurationManager.AppSettings["ConfigDbPort"]), System.Configuration.ConfigurationManager.AppSettings["ConfigDbCatalog"], "mysql");
                return conn;
            }catch(Exception)
            {
                // Any exception gives null, including a missing or non-numeric ConfigDbPort in
                // int.Parse. Connection treats null as having no configuration database.
                return null;
            }
        }
    }
}
