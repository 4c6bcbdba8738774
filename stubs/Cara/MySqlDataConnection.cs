// Stand-in for the maker's "Cara" database library: InterfaceConnection on MySqlConnector.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MySqlConnector;

namespace Cara
{
    public class MySqlDataConnection : InterfaceConnection
    {
        private readonly string connectionString;

        public MySqlDataConnection(string host, string user, string password, int port, string catalog)
        {
            Host = host;
            Catalog = catalog;
            connectionString = new MySqlConnectionStringBuilder
            {
                Server = host,
                UserID = user,
                Password = password,
                Port = (uint)port,
                Database = catalog
            }.ConnectionString;
        }

        public string Host { get; private set; }
        public string Catalog { get; private set; }

        public void Check()
        {
            using (var conn = new MySqlConnector.MySqlConnection(connectionString))
            {
                conn.Open();
            }
        }

        public List<DataRow> GetDataList(string sql, params object[] args)
        {
            return Run(sql, args, cmd =>
            {
                var table = new DataTable();
                using (var reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table.Rows.Cast<DataRow>().ToList();
            });
        }

        public object GetScalar(string sql, params object[] args)
        {
            return Run(sql, args, cmd =>
            {
                object value = cmd.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            });
        }

        public int Update(string sql, params object[] args)
        {
            return Run(sql, args, cmd => cmd.ExecuteNonQuery());
        }

        public long Add(string sql, params object[] args)
        {
            return Run(sql, args, cmd =>
            {
                cmd.ExecuteNonQuery();
                return cmd.LastInsertedId;
            });
        }

        private T Run<T>(string sql, object[] args, Func<MySqlCommand, T> work)
        {
            using (var conn = new MySqlConnector.MySqlConnection(connectionString))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                if (args != null && args.Length > 0)
                {
                    if (args.Length == 1 && args[0] is IEnumerable && !(args[0] is string))
                    {
                        args = ((IEnumerable)args[0]).Cast<object>().ToArray();
                    }
                    cmd.CommandText = NumberPlaceholders(sql);
                    for (int i = 0; i < args.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                    }
                }
                return work(cmd);
            }
        }

        /// <summary>
        /// Turns each ?name or bare ? outside quotes into @p0, @p1, ... in the order they stand.
        /// </summary>
        private static string NumberPlaceholders(string sql)
        {
            var sb = new StringBuilder();
            int n = 0;
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                {
                    sb.Append(c);
                    if (c == '\\' && quote != '`' && i + 1 < sql.Length)
                    {
                        sb.Append(sql[++i]);
                    }
                    else if (c == quote)
                    {
                        quote = '\0';
                    }
                }
                else if (c == '\'' || c == '"' || c == '`')
                {
                    quote = c;
                    sb.Append(c);
                }
                else if (c == '?')
                {
                    sb.Append("@p").Append(n++);
                    while (i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_'))
                    {
                        i++;
                    }
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
