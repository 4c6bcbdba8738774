/*
 * Sets the converter's field Value from the first entry of an author_json or db_json list whose
 * key property (author or db_name) is non-empty, reading the property named by SubFieldName. It
 * expects field.JsonObject to already hold the List<Author> or List<DbCategory> that Field.Parse
 * builds. An empty ValueObject passes straight through to Value, and any failure leaves Value
 * null.
 */
using Guodao;
using migrater.component.DataBaseConnection.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace migrater.component.DataBaseConnection.Converter
{
    public class JsonArrayFirstConverter : Converter
    {
        public override void Convert()
        {
            if (field.ValueObject.IsEmpty())
            {
                field.Value = field.ValueObject;
            }
            else
            {
                try
                {
                    switch (field.DeriveJsonName)
                    {
                        case "author_json":
                            var authors = (List<Author>)field.JsonObject;
                            // First throws when the list is null or no entry qualifies, and a
                            // wrong JsonObject type throws on the cast; the catch turns each case
                            // into a null Value, e.g. [{"author":""}] gives null.
                            Author author = authors.First(a => a.GetPropertyValue("author").IsNotEmpty());
                            if (author != null)
                            {
                                field.Value = author.GetPropertyValue(field.SubFieldName);
                            }
                            break;
                        case "db_json":
                            var dbs = (List<DbCategory>)field.JsonObject;
                            DbCategory db = dbs.First(a => a.GetPropertyValue("db_name").IsNotEmpty());
                            if (db != null)
                            {
                                field.Value = db.GetPropertyValue(field.SubFieldName);
                            }
                            break;
                        case "elog_json":
                            // elog_json is never deserialized, so the raw text is copied; any
                            // other DeriveJsonName leaves Value unchanged.
                            field.Value = field.ValueObject.ToString();
                            break;
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("json array first parse error:"+ e.Message);
                    field.Value = null;
                }
			}
		}
    }
}
