using Cara;

namespace migrater.component.Config
{
    public class DataConnection
    {
		/// <summary>
		/// Shared static connection, created once when the class is first used.
		/// </summary>
		public static InterfaceConnection conn = ConnectionFactory.Create("mysql", "203.0.113.10", "migrater", "DB_PASSWORD_PLACEHOLDER", 3306, "migrater", "mysql");
	}
}
