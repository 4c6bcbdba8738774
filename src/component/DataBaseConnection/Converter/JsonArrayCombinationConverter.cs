/*
 * Joins the named sub-field of every non-empty element in the parsed JSON array (field.JsonObject)
 * into one string separated by "; ". DeriveJsonName decides the element type, and elements with an
 * empty "author" or "db_name" are skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Guodao;
using migrater.component.DataBaseConnection.Model;
using System.Diagnostics;
namespace migrater.component.DataBaseConnection.Converter
{
    public class JsonArrayCombinationConverter : Converter
    {
        public override void Convert()
        {
            // A missing JSON object gives null, not an empty string.
            if (field.JsonObject == null) { field.Value = null; }
            else
            {
                try
                {
                    switch (field.DeriveJsonName)
                    {
                        case "author_json":
                            List<Author> la = (List<Author>)field.JsonObject;
                            List<Author> la2 = la.Filter(a => common.IsNotEmpty(a.GetPropertyValue("author"))).ToList();
                            // Example: authors "A", "" and "B" give la2 = [A, B], so SubFieldName
                            // "author" yields "A; B". If every entry is empty, the result is "".
                            field.Value = string.Join("; ", la2.Map(a => a.GetPropertyValue(field.SubFieldName)).ToList());
                            break;
                        case "db_json":
                            List<DbCategory> ld = (List<DbCategory>)field.JsonObject;
                            List<DbCategory> ld2 = ld.Filter(a => common.IsNotEmpty(a.GetPropertyValue("db_name"))).ToList();
                            field.Value = string.Join("; ", ld2.Map(a => a.GetPropertyValue(field.SubFieldName)).ToList());
                            break;
                        case "elog_json":
                            // "elog_json" passes the raw value text through. Other names leave
                            // Value unchanged.
                            field.Value = field.ValueObject.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("json array combination parse error:" + ex.Message);
                    // A bad cast or a failed property read sets Value to null.
                    field.Value = null;
                }
            }
        }
    }
}
