using Guodao;
using System;
using System.Collections.Generic;
using System.Linq;

namespace migrater.model
{
    public class JsonField
    {
        /// <summary>
        /// The JSON sub-fields of a column, from DataBaseConnection.Model.Field.Split. A dissertation
        /// school entry is read by its index in lastPos, where Split keeps it in LastArrayPos (-1
        /// meaning the first, as in the dissertation converter).
        /// </summary>
        public static List<Field> SplitJsonFieldName(string name)
        {
            return component.DataBaseConnection.Model.Field.Split(name).Map(f => new Field(f.Name, f.DeriveJsonName,
                f.SubArrayPos, f.SubFieldName, f.LastFieldName.IsNotEmpty() ? Math.Max(f.LastArrayPos, 0) : -1,
                f.LastFieldName, f.IsCombination)).ToList();
        }
    }
}
