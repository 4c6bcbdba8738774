/*
 * A base class that lets subclasses look up one of their public properties by exact,
 * case-sensitive name. It returns null when nothing matches and never searches fields.
 */
using System.Reflection;
using Guodao;

namespace migrater.model
{
    public class PropertyValue
    {
        public object GetPropertyValue(string name)
        {
            foreach(PropertyInfo property in this.GetType().GetProperties())
            {
                if (property.Name == name)
                {
                    return property.GetValue(this, null);
                }  
            }
            return null;
        }
    }
}
