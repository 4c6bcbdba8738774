using System;
using System.IO;

namespace migrater.component
{
    /// <summary>
    /// Appends one time-stamped line per operation to a text file.
    /// </summary>
    public class OperateLogger
    {
        private string file;

        public OperateLogger(string file)
        {
            this.file = file;
        }

        public void Log(string message)
        {
            File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\r\n", DateTime.Now, message));
        }
    }
}
