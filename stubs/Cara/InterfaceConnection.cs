// Stand-in for the maker's "Cara" database library: the connection interface as migrater calls it.
using System.Collections.Generic;
using System.Data;

namespace Cara
{
    /// <summary>
    /// A database connection. Placeholders in the SQL are ?name or a bare ?, and the arguments bind
    /// to them in the order in which they stand.
    /// </summary>
    public interface InterfaceConnection
    {
        string Host { get; }
        string Catalog { get; }
        List<DataRow> GetDataList(string sql, params object[] args);
        /// <summary>The first column of the first row, or null for no row or NULL.</summary>
        object GetScalar(string sql, params object[] args);
        /// <summary>The number of rows affected.</summary>
        int Update(string sql, params object[] args);
        /// <summary>The id of the inserted row.</summary>
        long Add(string sql, params object[] args);
    }
}
