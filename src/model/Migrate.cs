/*
 * Holds the settings for one migration run. On the source side: connection, table, filter, fields
 * and count. On the destination side: connection, table and highest existing id. It also carries
 * the field mappings, a row cap and a delete-SQL logger. Nothing here reads or checks these
 * values.
 */
using Cara;
using Guodao;
using migrater.component;
using migrater.utils;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace migrater.model
{
    public class Migrate
    {
        public InterfaceConnection dataFromConnection = null;


        public string dataFromTable = "";

        public string dataFromWhere = "";

        public bool dataFromFieldJsonSplit = false;

        public string dataDestTable;


        public int dataFromCount = 0;

        public List<Field> dataFromFields = new List<Field>();


        public InterfaceConnection dataDestConnection = null;


        public int dataDestExistMaxId = 0;

        public List<FieldMap> FieldMap = new List<FieldMap>();

        public string FieldMapString = "";

        /// <summary>
        /// The row cap starts at 20000.
        /// </summary>
        public int MaxCount = 20000;


        public migrater.component.DelIdSqlLogger delSqlLogger = null;

        public string code = "";

        public string timeSign = "";

        /// <summary>
        /// Starts as true, alongside delSqlLogger.
        /// </summary>
        public bool saveDelSql = true;
    }
}
