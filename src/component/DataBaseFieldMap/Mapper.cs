using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.CodeDom;

namespace migrater.component.DataBaseFieldMap
{
    public class Mapper
    {
        public string MapContent { get; set; }            
        private String mapFile = "";
        private String code = "";
        public List<MapField> mappers = new List<MapField>();

        public Mapper() { }
        public Mapper(string file) { ReadMapFile(file); }

        public void ReadMapFile(string file)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // A file read again, or another file, replaces the entries of the last one.
                mappers.Clear();
                // Every raw line, comment lines included, is kept in MapContent; only lines whose
                // trimmed text is neither blank nor starts with "#" become MapField entries.
                File.ReadAllLines(file).ToList().ForEach(row =>
                {
                    sb.AppendLine(row);
                    if (!row.Trim().StartsWith("#") && row.Trim() != "")
                    {
                        // A non-comment line needs at least three tab-separated parts; a shorter
                        // line throws, which ends the read and skips setting mapFile and
                        // MapContent.
                        string[] nf = row.Split('\t');
                        mappers.Add(new MapField(nf[0], nf[1], nf[2]));
                    }
                });
                mapFile = file;
                MapContent = sb.ToString();
            }
            catch (Exception ex)
            {
                // Failures are only written to the debug output; callers learn of them by mapFile
                // staying unchanged.
                Debug.WriteLine(string.Format("读取文件时出错：{0}",ex.Message));
            }
        }

        public string GetMapFile() { return mapFile; }
        
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
    }
}
