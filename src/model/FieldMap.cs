/*
 * Describes the fields of a source row, including values nested inside JSON columns. FieldMap
 * pairs a source Field with a target Field and a fixed value. A Field named after a JSON column
 * holds the raw text in value, and parse() deserializes that text into JsonObject, choosing the
 * type by column name. A Field with parentField set reads from the parsed object held in its own
 * JsonObject through getValue. The result is a single property, one list element, or all non-empty
 * values joined with "; ".
 */
using Cara;
using Guodao;
using migrater.model.JsonData;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace migrater.model
{
    public class FieldMap
    {
        public Field fromField { get; set; }

        public Field toField { get; set; }

        /// <summary>
        /// Stored beside the pair; nothing in this class reads it.
        /// </summary>
        public object fixValue { get; set; }

        public FieldMap(string from, string to, object fixValue)
        {
            // Both sides are built with an empty-string value and no parentField, so getValue
            // returns that empty string until value is set.
            fromField = new Field(from, "");
            toField = new Field(to, "");
            this.fixValue = fixValue;
        }
    }

    public class Field
    {
        public string name { get; set; }

        public object value { get; set; }

        /// <summary>
        /// Name of the JSON column the value comes from. When empty, the field is a plain column
        /// and getValue returns value.
        /// </summary>
        public string parentField { get; set; }

        /// <summary>
        /// Index into a list-valued column; -1 reads a property of an object-valued column instead.
        /// </summary>
        public int arrayPosition { get; set; }

        public string subFieldName { get; set; }

        /// <summary>
        /// Index into a nested list, such as the school list of dissertation_json; -1 means none.
        /// </summary>
        public int lastPos { get; set; }

        public string lastFieldName { get; set; }

        /// <summary>
        /// When true, getValue joins the property from every list element instead of reading a
        /// single one.
        /// </summary>
        public bool combination { get; set; }

        public object JsonObject { get; set; }

        public Field(string name)
        {
            this.name = name;
        }

        public Field(string name, object value)
        {
            this.name = name;
            this.value = value;
        }

        public Field(string name, string parentField, int arrayPosition, string subFieldName = "", int lastPos = -1, string lastFieldName = "", bool combination = false)
        {
            this.name = name;
            this.parentField = parentField;
            this.arrayPosition = arrayPosition;
            // If subFieldName is left out for a JSON child, the field's own name is used. For
            // example, Field("author", "author_json", 0) reads the author property of element 0.
            if (parentField.IsNotEmpty() && subFieldName.IsEmpty())
            {
                this.subFieldName = name;
            }
            else
            {
                this.subFieldName = subFieldName;
            }
            this.lastPos = lastPos;
            this.lastFieldName = lastFieldName;
            this.combination = combination;
        }

        public object getValue()
        {
            object r = null;
            if (parentField.IsEmpty())
            {
                return value;
            }
            else
            {
                // Returns null until a parsed object has been assigned, for example the JsonObject
                // produced by parse() on the column's Field.
                if (JsonObject == null)
                {
                    return null;
                }

                if (combination)
                {
                    switch (parentField)
                    {
                        // The casts below require JsonObject to be the type that parse() creates
                        // for that column; any other type throws InvalidCastException. For
                        // example, authors [{author:"A"},{author:""},{author:"B"}] with
                        // subFieldName "author" give "A; B".
                        case "author_json":
                            List<Author> l = (List<Author>)JsonObject;
                            r = string.Join("; ", l.FindAll(a => a.GetPropertyValue(subFieldName).IsNotEmpty()).Map(b => b.GetPropertyValue(subFieldName)).ToList());
                            break;
                        case "db_json":
                            List<DbCategory> dbs = (List<DbCategory>)JsonObject;
                            r = string.Join("; ", dbs.FindAll(a => a.GetPropertyValue(subFieldName).IsNotEmpty()).Map(b => b.GetPropertyValue(subFieldName)).ToList());
                            break;
                        // dissertation_json joins lastFieldName across the school list and ignores
                        // subFieldName. Any parentField not listed leaves the result null.
                        case "dissertation_json":
                            Dissertation dis = (Dissertation)JsonObject;
                            r = string.Join("; ", dis.school.FindAll(a => a.GetPropertyValue(lastFieldName).IsNotEmpty()).Map(b => b.GetPropertyValue(lastFieldName)).ToList());
                            break;
                        default:
                            break;
                    }
                    
                }
                else
                {
                    if (arrayPosition == -1)
                    {
                        JsonDataClass jdc = new JsonDataClass(JsonObject);
                        if (jdc != null)
                        {
                            // A property lookup by exact name on an object-valued column such as
                            // publish_json.
                            r = jdc.getPropertyValue(subFieldName);
                        }
                        // With lastPos, the element at lastPos of the subFieldName list is read
                        // from the parsed column.
                        if (lastPos > -1)
                        {
                            // Replaces the property read above. For dissertation_json with lastPos
                            // 1 and subFieldName "school", this gives the lastFieldName property
                            // of the second school, or null if there are fewer than two.
                            r = jdc.getValue(lastPos, parentField, subFieldName, lastPos, lastFieldName);
                        }
                    }
                    else
                    {
                        JsonDataClass jdc = new JsonDataClass(JsonObject);
                        // For list columns, arrayPosition 2 with parentField db_json and
                        // subFieldName category returns the category of the third entry. It
                        // returns null if the list has fewer than three entries.
                        r = jdc.getValue(arrayPosition, parentField, subFieldName, lastPos, lastFieldName);
                    }
                }              



                return r;
            }
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Picks the model type by column name. A null value sets JsonObject to null, and an
        /// unlisted name leaves JsonObject unchanged. Malformed JSON text makes Json.NET throw.
        /// </summary>
        public void parse()
        {
            switch (name)
            {
                case "author_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<List<Author>>(value.ToString());
                    break;
                case "db_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<List<DbCategory>>(value.ToString());
                    break;
                case "publish_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<Publish>(value.ToString());
                    break;
                case "series_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<Series>(value.ToString());
                    break;
                case "source_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<Source>(value.ToString());
                    break;
                case "dissertation_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<Dissertation>(value.ToString());
                    break;
                case "evaluation_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<Evaluation>(value.ToString());
                    break;
                case "fulltext_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<Fulltext>(value.ToString());
                    break;
                case "process_json":
                    JsonObject = value == null ? null : JsonConvert.DeserializeObject<Process>(value.ToString());
                    break;
                default:
                    break;
            }
        }
    }
}
