/*
 * Fills field.Value from the raw dissertation JSON in ValueObject, deserializing it again rather
 * than reading JsonObject. Scalar members come straight from SubFieldName; for school, only
 * entries with a school_name are kept, then joined or indexed by LastFieldName and LastArrayPos.
 */
using Guodao;
using migrater.component.DataBaseConnection.Model;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace migrater.component.DataBaseConnection.Converter
{
    public class JsonDissertationConverter : Converter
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
					var json = field.ValueObject.ToString();
					var dissertation = JsonConvert.DeserializeObject<Dissertation>(json);
					if (field.SubFieldName == "school")
					{
						var expects = dissertation.school.Filter(a => a.GetPropertyValue("school_name").IsNotEmpty()).ToList();
						if (field.IsCombination)
						{
							// For example, schools named X and Y give "X; Y"; entries whose value
							// is empty are dropped, not left as blank slots.
							field.Value = string.Join("; ", expects.Filter(a => a.GetPropertyValue(field.LastFieldName).IsNotEmpty()).Map(a => a.GetPropertyValue(field.LastFieldName)).ToList());
						}
						else
						{
							// The clamp writes back to the field, so state_name's -1 becomes 0 and
							// it reads the first school.
							if (field.LastArrayPos < 0)
							{
								field.LastArrayPos = 0;
							}
							// Out of range leaves Value as it was, e.g. one named school with
							// school_name2 (index 1).
							if (expects.Count > field.LastArrayPos)
							{
								field.Value = expects[field.LastArrayPos].GetPropertyValue(field.LastFieldName);
							}
						}
					}
					else
					{
						field.Value = dissertation.GetPropertyValue(field.SubFieldName);
					}
				}
				catch (Exception e)
				{
					System.Diagnostics.Debug.WriteLine("json array any parse error:" + e.Message);
					field.Value = null;
				}
			}
		}
    }
}
