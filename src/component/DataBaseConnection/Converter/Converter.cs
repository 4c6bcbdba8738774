/*
 * Base for the value converters. Setup stores the Field and returns this, so calls can be chained
 * as Setup(field).Convert(). Each subclass then fills field.Value from that field's own data.
 */
using System;
using migrater.component.DataBaseConnection.Model;

namespace migrater.component.DataBaseConnection.Converter
{
    /// <summary>
    /// 数据类型转换类，将各种复杂或不能正确处理的类型转换为可存储的类型
    /// </summary>
    public abstract class Converter
    {
        public Field field = null;
        
        public Converter Setup(Field field)
        {
            this.field = field;
            return this;
        }

        public abstract void Convert();
    }
}
