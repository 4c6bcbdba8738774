/*
 * Copies the field's raw ValueObject into Value without changing it.
 */
using System;

namespace migrater.component.DataBaseConnection.Converter
{
    //保持原数据不变的转换
    public class FixValueConverter : Converter
    {
        public override void Convert()
        {
            field.Value = field.ValueObject;
        }
    }
}
