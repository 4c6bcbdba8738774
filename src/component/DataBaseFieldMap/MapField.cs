/*
 * Holds one mapping rule: the source field to read, the target field to fill, and a fixed value
 * used when the source field is absent.
 */
namespace migrater.component.DataBaseFieldMap
{
    /// <summary>
    /// 一个映射组的 数据定义
    /// </summary>
    public class MapField
    {
        public string FromField { get; set; }
        public string ToField { get; set; }
        public object FixValue { get; set; }

        public MapField(string from ,string to,object fixValue)
        {
            FromField = from;
            ToField = to;
            FixValue = fixValue;
        }

    }
}
