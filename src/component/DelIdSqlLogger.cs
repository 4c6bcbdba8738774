using System.IO;

namespace migrater.component
{
    /// <summary>
    /// Writes one delete statement per copied source id, so the source rows can be removed later.
    /// </summary>
    public class DelIdSqlLogger
    {
        private string file;
        private string catalog;
        private string table;

        public void init(string file, string catalog, string table)
        {
            this.file = file;
            this.catalog = catalog;
            this.table = table;
            Guodao.IO.File.CreateFileDirectory(file.Substring(0, file.LastIndexOfAny(new[] { '\\', '/' })));
        }

        public void addId(string id)
        {
            File.AppendAllText(file, string.Format("delete from {0}.{1} where id={2};\r\n", catalog, table, id));
        }
    }
}
