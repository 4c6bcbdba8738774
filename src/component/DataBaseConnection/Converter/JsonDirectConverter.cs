/*
 * Copies one property of an already deserialized single JSON object into field.Value.
 * DeriveJsonName chooses the cast type and SubFieldName the property, read through PropertyValue's
 * reflection lookup. field.JsonObject must hold the type Field.Parse produces for that JSON name.
 */
using Guodao;
using migrater.component.DataBaseConnection.Model;
using Newtonsoft.Json;
using System;

namespace migrater.component.DataBaseConnection.Converter
{
    public class JsonDirectConverter : Converter
    {
        public override void Convert()
        {
            // Names not listed here, dissertation_json included, leave Value unchanged.
            switch (field.DeriveJsonName)
            {
                case "publish_json":
                    // A null JsonObject gives a null Value through ?., and so does an absent
                    // property name; a JsonObject of another type throws InvalidCastException,
                    // which is not caught here.
                    Publish p = (Publish)field.JsonObject;
                    field.Value = p?.GetPropertyValue(field.SubFieldName);
                    break;
                case "series_json":
                    Series s = (Series)field.JsonObject;
                    field.Value = s?.GetPropertyValue(field.SubFieldName);
                    break;
                case "evaluation_json":
                    Evaluation e = (Evaluation)field.JsonObject;
                    field.Value = e?.GetPropertyValue(field.SubFieldName);
                    break;
                case "fulltext_json":
                    Fulltext f = (Fulltext)field.JsonObject;
                    field.Value = f?.GetPropertyValue(field.SubFieldName);
                    break;
                case "process_json":
                    Process pro = (Process)field.JsonObject;
                    field.Value = pro?.GetPropertyValue(field.SubFieldName);
                    break;
                case "source_json":
                    Source src = (Source)field.JsonObject;
                    field.Value = src?.GetPropertyValue(field.SubFieldName);
                    break;
            }
		}
    }
}
