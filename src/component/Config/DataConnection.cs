/*
 * Builds one static connection through ConnectionFactory with provider "mysql" from the ConfigDb*
 * app settings; a missing or non-numeric ConfigDbPort makes int.Parse throw when the type
 * initializes.
 */
using Cara;

namespace migrater.component.Config
{
    public class DataConnection
    {
		public static InterfaceConnection conn = ConnectionFactory.Create("mysql", System.Configuration.ConfigurationManager.AppSettings["ConfigDbHost"], System.Configuration.ConfigurationManager.AppSettings["ConfigDbUser"], System.Configuration.ConfigurationManager.AppSettings["ConfigDbPassword"], int.Parse(System.Configuration.ConfigurationManager.AppSettings["ConfigDbPort"]), System.Configuration.ConfigurationManager.AppSettings["ConfigDbCatalog"], "mysql");
	}
}
