/*
 * Takes one element out of the JSON array already parsed into field.JsonObject and returns that
 * element's sub-field. The element is chosen by index SubArrayPos, and DeriveJsonName selects the
 * element type. Elements whose key property ("author" or "db_name") is empty are dropped first, so
 * the index counts only non-empty entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Guodao;
using migrater.component.DataBaseConnection.Model;
using System.Diagnostics;
namespace migrater.component.DataBaseConnection.Converter
{
    public class JsonArrayAnyConverter : Converter
    {
        public override void Convert()
        {
            // A missing JSON object gives an empty string, unlike the combination converter, which
            // gives null.
            if (field.JsonObject == null) { field.Value = ""; }
            else
            {
                try
                {
                    // A negative index is treated as the first element.
                    if (field.SubArrayPos < 0) { field.SubArrayPos = 0; }
                    switch (field.DeriveJsonName)
                    {
                        case "author_json":
                            List<Author> la = (List<Author>)field.JsonObject;
                            List<Author> la2 = la.Filter(a => common.IsNotEmpty(a.GetPropertyValue("author"))).ToList();
                            // Example: three authors where the second has an empty "author" leave
                            // two entries in la2. With SubArrayPos 2, nothing is assigned and
                            // Value keeps its previous content.
                            if (la2.Count() > field.SubArrayPos)
                            {
                                field.Value = la2[field.SubArrayPos].GetPropertyValue(field.SubFieldName);
                            }
                            break;
                        case "db_json":
                            List<DbCategory> ld = (List<DbCategory>)field.JsonObject;
                            List<DbCategory> ld2 = ld.Filter(a => common.IsNotEmpty(a.GetPropertyValue("db_name"))).ToList();
                            if (ld2.Count() > field.SubArrayPos)
                            {
                                field.Value = ld2[field.SubArrayPos].GetPropertyValue(field.SubFieldName);
                            }
                            break;
                        // For "elog_json" the raw value text is used as is. Any other
                        // DeriveJsonName leaves Value untouched.
                        case "elog_json":
                            field.Value = field.ValueObject.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A failed cast or a failed property read sets Value to null.
                    Debug.WriteLine("json array any parse error:" + ex.Message);
                    field.Value = null;
                }

            }
        }
    }
}
