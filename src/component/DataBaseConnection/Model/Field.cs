/*
 * Describes one output value and how it is derived from a raw column, usually a JSON string. Split
 * expands a JSON column name into fields. Each records its JSON type, which property to read, and
 * which array entry or joined list to take. Parse deserializes the raw value into the model type
 * chosen by Name and stores it in JsonObject. Convert then picks a converter from DeriveJsonName,
 * IsCombination and SubArrayPos and hands it this field through Setup, and that converter writes
 * Value.
 */
using Cara;
using Guodao;
using migrater.component.Config;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;

namespace migrater.component.DataBaseConnection.Model
{
	public class Field
    {
		/// <summary>
		/// Output column name. Parse switches on it, so only a field named like the JSON column
		/// itself (author_json, db_json, …) gets JsonObject filled.
		/// </summary>
		public string Name { get; set; }

		// 描述（解析）该字段的json字符串类型
		public string DeriveJsonName { get; set; }

		// json实体类型的字段名称
		public string SubFieldName { get; set; }

		// json数组实体类型 指定位置
		public int SubArrayPos { get; set; }

		// json数组实体类型 指定某个字段不为空
		public string LastFieldName { get; set; }

		// json数组数据位置
		public int LastArrayPos { get; set; }

		// json数据组合
		public bool IsCombination { get; set; }

		// 源数据
		public object ValueObject { get; set; }

		// json格式的实体 或 List<实体>
		public object JsonObject { get; set; }

		// 最终解析的值
		public object Value { get; set; }

		// 该字段是否需要上传
		public bool IsEffective { get; set; }

		public Field() { }

		public Field(string name)
        {
			Name = name;
		}

		/// <summary>
		/// Holds a raw value with no JSON routing; Parse can still fill JsonObject when name is a
		/// JSON column name such as publish_json.
		/// </summary>
		public Field(string name, object value)
        {
			Name = name;
			ValueObject = value;
		}

        /// <summary>
        /// Nothing is assigned unless deriveJsonName passes IsNotEmpty, which leaves even Name at
        /// its default. SubArrayPos -1 marks a single object or a combined list, and 0 and up an
        /// array index. LastArrayPos -1 is the unset index for dissertation school entries.
        /// </summary>
        public Field(string name, string deriveJsonName, int subArrayPos, 
			string subFieldName="", string lastFieldName = "", 
			int lastArrayPos=-1, bool isCombination = false)
        {
			if(deriveJsonName.IsNotEmpty())
            {
				Name = name;
				DeriveJsonName = deriveJsonName;
				SubFieldName = subFieldName;
				// Only the exact empty string is replaced, e.g. ("vol", "series_json", -1) reads
				// Series.vol; a null subFieldName is kept as null.
				if(subFieldName == "")
                {
					SubFieldName = name;
                }
				SubArrayPos = subArrayPos;
				LastFieldName = lastFieldName;
				LastArrayPos = lastArrayPos;
				IsCombination = isCombination;
			}
        }
		
		// 赋值
		public Field SetValue(object value)
        {
			ValueObject = value;
			// Returning the same instance lets SetValue, Parse and Convert be chained.
			return this;
        }

		// 解析json字段
		public Field Parse()
        {
			// A null source leaves JsonObject as it was, so the direct converter then yields a
			// null Value.
			if (ValueObject == null)
			{
				return this;
			}
			// Matched on Name, not DeriveJsonName. Malformed JSON throws out of here uncaught, and
			// names not listed leave JsonObject untouched.
			switch (Name)
			{
				case "author_json":
					JsonObject = JsonConvert.DeserializeObject<List<Author>>(ValueObject.ToString());
					break;
				case "db_json":
					JsonObject = JsonConvert.DeserializeObject<List<DbCategory>>(ValueObject.ToString());
					break;
				case "publish_json":
					JsonObject = JsonConvert.DeserializeObject<Publish>(ValueObject.ToString());
					break;
				case "series_json":
					JsonObject = JsonConvert.DeserializeObject<Series>(ValueObject.ToString());
					break;
				case "source_json":
					JsonObject = JsonConvert.DeserializeObject<Source>(ValueObject.ToString());
					break;
				case "evaluation_json":
					JsonObject = JsonConvert.DeserializeObject<Evaluation>(ValueObject.ToString());
					break;
				case "fulltext_json":
					JsonObject = JsonConvert.DeserializeObject<Fulltext>(ValueObject.ToString());
					break;
				case "process_json":
					JsonObject = JsonConvert.DeserializeObject<Process>(ValueObject.ToString());
					break;
				case "dissertation_json":
					// JsonDissertationConverter does not read this; it deserializes ValueObject
					// itself.
					JsonObject = JsonConvert.DeserializeObject<Dissertation>(ValueObject.ToString());
					break;
				case "elog_json":
					// elog_json stays raw text; JsonArrayFirstConverter copies ValueObject as a
					// string for it.
					JsonObject = null;
					break;
			}
			return this;
		}

		public void Convert()
        {
			// A field with no DeriveJsonName carries a plain value, handled by FixValueConverter.
			if(DeriveJsonName.IsEmpty())
            {
				new Converter.FixValueConverter().Setup(this).Convert();
			}
            else
            {
				switch (DeriveJsonName)
				{
					// Every dissertation field goes to one converter whatever its IsCombination or
					// positions, because that converter does both school joining and indexing.
					case "dissertation_json":
						new Converter.JsonDissertationConverter().Setup(this).Convert();
						break;
					default:
						// Combination is checked before position: authors (SubArrayPos -1,
						// IsCombination true) goes to JsonArrayCombinationConverter.
						if(!IsCombination)
						{
							// Only exactly -1 takes the single-object path, e.g. year from
							// publish_json goes to JsonDirectConverter. author2 (SubArrayPos 1)
							// goes to JsonArrayAnyConverter, as would any other negative value.
							if(SubArrayPos == -1)
							{
								new Converter.JsonDirectConverter().Setup(this).Convert();
							}
							else
							{
								new Converter.JsonArrayAnyConverter().Setup(this).Convert();
							}	
						}
						else
						{
							new Converter.JsonArrayCombinationConverter().Setup(this).Convert();
						}
						break;
				}
            }
        }
        
		// 根据名称分割转换为具体的转换对象
		public static List<Field> Split(string name)
        {
			// An unknown name returns this list empty.
			List<Field> results = new List<Field>();
			// The match ignores case, but the original spelling of name is what each field stores
			// as DeriveJsonName.
			switch (name.ToLower())
			{
				case "author_json":
					// Plural names are combined fields (SubArrayPos -1, IsCombination true). The
					// bare name and its 1 suffix both read entry 0, suffix 2 reads entry 1 and
					// suffix 3 reads entry 2.
					results.Add(new Field("authors", name, -1, "author", "", -1, true));
					results.Add(new Field("author", name, 0, "author", "", -1, false));
					results.Add(new Field("author1", name, 0, "author", "", -1, false));
					results.Add(new Field("author2", name, 1, "author", "", -1, false));
					results.Add(new Field("author3", name, 2, "author", "", -1, false));
					results.Add(new Field("email", name, 0, "email", "", -1,false));
					results.Add(new Field("email1", name, 0, "email", "", -1, false));
					results.Add(new Field("email2", name, 1, "email", "", -1, false));
					results.Add(new Field("email3", name, 2, "email", "", -1, false));
					results.Add(new Field("organs", name, -1, "organ", "", -1, true));
					results.Add(new Field("organ", name, 0, "organ", "", -1,false));
					results.Add(new Field("organ1", name, 0, "organ", "", -1, false));
					results.Add(new Field("organ2", name, 1, "organ", "", -1, false));
					results.Add(new Field("organ3", name, 2, "organ", "", -1, false));
					results.Add(new Field("organ_names", name, -1, "organ_name", "", -1, true));
					results.Add(new Field("organ_name", name, 0, "organ_name", "", -1, false));
					results.Add(new Field("organ_name1", name, 0, "organ_name", "", -1, false));
					results.Add(new Field("organ_name2", name, 1, "organ_name", "", -1, false));
					results.Add(new Field("organ_name3", name, 2, "organ_name", "", -1, false));
					// organ_id has only positional variants and no combined field.
					results.Add(new Field("organ_id", name, 0, "organ_id", "", -1, false));
					results.Add(new Field("organ_id1", name, 0, "organ_id", "", -1, false));
					results.Add(new Field("organ_id2", name, 1, "organ_id", "", -1, false));
					results.Add(new Field("organ_id3", name, 2, "organ_id", "", -1, false));
					break;
				case "db_json":
					// db_name and category run up to suffix 6, which is array index 5; only
					// db_name has a combined field.
					results.Add(new Field("db_names", name, -1, "db_name", "", -1, true));
					results.Add(new Field("db_name", name, 0, "db_name", "", -1, false));
					results.Add(new Field("db_name1", name, 0, "db_name", "", -1, false));
					results.Add(new Field("db_name2", name, 1, "db_name", "", -1, false));
					results.Add(new Field("db_name3", name, 2, "db_name", "", -1, false));
					results.Add(new Field("db_name4", name, 3, "db_name", "", -1, false));
					results.Add(new Field("db_name5", name, 4, "db_name", "", -1, false));
					results.Add(new Field("db_name6", name, 5, "db_name", "", -1, false));
					results.Add(new Field("category", name, 0, "category", "", -1, false));
					results.Add(new Field("category1", name, 0, "category", "", -1, false));
					results.Add(new Field("category2", name, 1, "category", "", -1, false));
					results.Add(new Field("category3", name, 2, "category", "", -1, false));
					results.Add(new Field("category4", name, 3, "category", "", -1, false));
					results.Add(new Field("category5", name, 4, "category", "", -1, false));
					results.Add(new Field("category6", name, 5, "category", "", -1, false));
					break;
				case "publish_json":
					// Single-object types use SubArrayPos -1. Here SubFieldName is given
					// explicitly, though an empty one would default to the same field name.
					results.Add(new Field("publisher_name", name, -1, "publisher_name", "", -1, false));
					results.Add(new Field("publisher_id", name, -1, "publisher_id", "", -1, false));
					results.Add(new Field("publish_time", name, -1, "publish_time", "", -1, false));
					results.Add(new Field("year", name, -1, "year", "", -1, false));
					results.Add(new Field("month", name, -1, "month", "", -1, false));
					results.Add(new Field("identifier", name, -1, "identifier", "", -1, false));
					break;
				case "series_json":
					// The empty SubFieldName becomes the field name, so each field reads the
					// Series property of the same name.
					results.Add(new Field("series_name", name, -1, "", "", -1, false));
					results.Add(new Field("series_id", name, -1, "", "", -1, false));
					results.Add(new Field("special_no", name, -1, "", "", -1, false));
					results.Add(new Field("vol", name, -1, "", "", -1, false));
					results.Add(new Field("issue", name, -1, "", "", -1, false));
					results.Add(new Field("sponsor", name, -1, "", "", -1, false));
					results.Add(new Field("meeting_name", name, -1, "", "", -1, false));
					results.Add(new Field("meeting_id", name, -1, "", "", -1, false));
					break;
				case "source_json":
					results.Add(new Field("source", name, -1, "", "", -1, false));
					results.Add(new Field("source_md5", name, -1, "", "", -1, false));
					results.Add(new Field("ref_page", name, -1, "", "", -1, false));
					results.Add(new Field("ref_domain", name, -1, "", "", -1, false));
					results.Add(new Field("organization", name, -1, "", "", -1, false));
					results.Add(new Field("file_name", name, -1, "", "", -1, false));
					results.Add(new Field("file_type", name, -1, "", "", -1, false));
					results.Add(new Field("file_md5", name, -1, "", "", -1, false));
					results.Add(new Field("local_path", name, -1, "", "", -1, false));
					results.Add(new Field("remote_path", name, -1, "", "", -1, false));
					results.Add(new Field("urlforpublish", name, -1, "", "", -1, false));
					results.Add(new Field("file_origin_name", name, -1, "", "", -1, false));
					break;
				case "dissertation_json":
					// Scalar members are read straight off Dissertation, with SubFieldName
					// defaulted to the field name.
					results.Add(new Field("xk_cn", name, -1, "", "", -1, false));
					results.Add(new Field("xk_en", name, -1, "", "", -1, false));
					results.Add(new Field("degree", name, -1, "", "", -1, false));
					results.Add(new Field("tutor", name, -1, "", "", -1, false));
					results.Add(new Field("major", name, -1, "", "", -1, false));
					// School fields set SubFieldName to "school", put the School property in
					// LastFieldName and its index in LastArrayPos. SubArrayPos stays -1 because
					// the dissertation converter ignores it.
					results.Add(new Field("school_names", name, -1, "school", "school_name", -1, true));
					results.Add(new Field("school_name", name, -1, "school", "school_name", 0, false));
					results.Add(new Field("school_name1", name, -1, "school", "school_name", 0, false));
					results.Add(new Field("school_name2", name, -1, "school", "school_name", 1, false));
					results.Add(new Field("school_name3", name, -1, "school", "school_name", 2, false));
					results.Add(new Field("school_id", name, -1, "school", "school_id", 0, false));
					results.Add(new Field("school_id1", name, -1, "school", "school_id", 0, false));
					results.Add(new Field("school_id2", name, -1, "school", "school_id", 1, false));
					results.Add(new Field("school_id3", name, -1, "school", "school_id", 2, false));
					results.Add(new Field("department", name, -1, "school", "department", 0, false));
					results.Add(new Field("department1", name, -1, "school", "department", 0, false));
					results.Add(new Field("department2", name, -1, "school", "department", 1, false));
					results.Add(new Field("department3", name, -1, "school", "department", 2, false));
					results.Add(new Field("country_name", name, -1, "school", "country_name", 0, false));
					results.Add(new Field("country_name1", name, -1, "school", "country_name", 0, false));
					results.Add(new Field("country_name2", name, -1, "school", "country_name", 1, false));
					results.Add(new Field("country_name3", name, -1, "school", "country_name", 2, false));
					results.Add(new Field("country_code", name, -1, "school", "country_code", 0, false));
					results.Add(new Field("country_code1", name, -1, "school", "country_code", 0, false));
					results.Add(new Field("country_code2", name, -1, "school", "country_code", 1, false));
					results.Add(new Field("country_code3", name, -1, "school", "country_code", 2, false));
					// Only state_name uses LastArrayPos -1, which the converter clamps to 0, so it
					// reads the same entry as state_name1.
					results.Add(new Field("state_name", name, -1, "school", "state_name", -1, false));
					results.Add(new Field("state_name1", name, -1, "school", "state_name", 0, false));
					results.Add(new Field("state_name2", name, -1, "school", "state_name", 1, false));
					results.Add(new Field("state_name3", name, -1, "school", "state_name", 2, false));
					results.Add(new Field("state_code", name, -1, "school", "state_code", 0, false));
					results.Add(new Field("state_code1", name, -1, "school", "state_code", 0, false));
					results.Add(new Field("state_code2", name, -1, "school", "state_code", 1, false));
					results.Add(new Field("state_code3", name, -1, "school", "state_code", 2, false));
					break;
				case "evaluation_json":
					// These read Evaluation ints, so the derived values are boxed ints, not
					// strings.
					results.Add(new Field("encrypted", name, -1, "", "", -1, false));
					results.Add(new Field("mirror_quality", name, -1, "", "", -1, false));
					results.Add(new Field("need_repair", name, -1, "", "", -1, false));
					results.Add(new Field("is_img", name, -1, "", "", -1, false));
					break;
				case "fulltext_json":
					results.Add(new Field("reference", name, -1, "", "", -1, false));
					results.Add(new Field("full_content", name, -1, "", "", -1, false));
					results.Add(new Field("short_full_content", name, -1, "", "", -1, false));
					results.Add(new Field("half_full_content", name, -1, "", "", -1, false));
					break;
				case "process_json":
					// Time and status fields come back as DateTime and int values, so an absent
					// key gives DateTime.MinValue or 0 rather than null.
					results.Add(new Field("cb_user", name, -1, "", "", -1, false));
					results.Add(new Field("zr_user", name, -1, "", "", -1, false));
					results.Add(new Field("zj_user", name, -1, "", "", -1, false));
					results.Add(new Field("cb_time", name, -1, "", "", -1, false));
					results.Add(new Field("zr_time", name, -1, "", "", -1, false));
					results.Add(new Field("zj_time", name, -1, "", "", -1, false));
					results.Add(new Field("cb_comment", name, -1, "", "", -1, false));
					results.Add(new Field("zr_comment", name, -1, "", "", -1, false));
					results.Add(new Field("zj_comment", name, -1, "", "", -1, false));
					results.Add(new Field("cb_status", name, -1, "", "", -1, false));
					results.Add(new Field("zr_status", name, -1, "", "", -1, false));
					results.Add(new Field("zj_status", name, -1, "", "", -1, false));
					results.Add(new Field("from_tool", name, -1, "", "", -1, false));
					results.Add(new Field("group_code", name, -1, "", "", -1, false));
					break;
			}
			return results;
		}
    }
}
