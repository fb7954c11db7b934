using System;
using System.Globalization;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class TypeHelper
    {
        /// <summary>
        /// The value of a public property of the object; null when the type has no such property.
        /// </summary>
        public static object GetPropertyValue(Type type, string propertyName, object obj)
        {
            var property = propertyName == null ? null : type.GetProperty(propertyName);
            return property?.GetValue(obj, null);
        }

        /// <summary>
        /// Whether the type derives from, or implements, a constructed form of the open generic
        /// type, e.g. List&lt;int&gt; for IList&lt;&gt;.
        /// </summary>
        public static bool IsAssignableFromGeneric(Type genericType, Type type)
        {
            if (type == null)
            {
                return false;
            }

            if (type.GetInterfaces().Any(item => item.IsGenericType && item.GetGenericTypeDefinition() == genericType))
            {
                return true;
            }

            for (var current = type; current != null; current = current.BaseType)
            {
                if (current.IsGenericType && current.GetGenericTypeDefinition() == genericType)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// An editor's value as a value of the property type: nullable types take null and empty
        /// text as null, enums are read from their names or numbers, other values go through
        /// Convert.ChangeType.
        /// </summary>
        public static object ChangeType(object value, Type type)
        {
            var underlyingType = Nullable.GetUnderlyingType(type);
            var isEmpty = value == null || value is DBNull || (value is string text && text.Length == 0 && type != typeof(string));
            if (isEmpty)
            {
                return underlyingType != null || !type.IsValueType ? null : Activator.CreateInstance(type);
            }

            var targetType = underlyingType ?? type;
            if (targetType.IsInstanceOfType(value))
            {
                return value;
            }

            if (targetType.IsEnum)
            {
                return value is string name ? Enum.Parse(targetType, name) : Enum.ToObject(targetType, value);
            }

            return Convert.ChangeType(value, targetType, CultureInfo.CurrentCulture);
        }
    }
}
