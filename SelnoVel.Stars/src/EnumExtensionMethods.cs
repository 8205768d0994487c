using System;
using System.Reflection;
using System.ComponentModel;

namespace SelnoVel.Stars
{
    public static class EnumExtensionMethods
    {
        /// <summary>
        /// Gets the description of the value.
        /// </summary>
        /// <param name="value">The value to get the description for.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">Thrown when value is null.</exception>
        public static string GetDescription(this Enum value, string realName = null)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            // realName lets a caller look up a field by name when ToString() would not give it,
            // such as combined flag values.
            string valueString = realName ?? value.ToString();
            FieldInfo fieldInfo = value.GetType().GetField(valueString);

            // Combined flags or undefined numeric values have no matching field, so they throw
            // here.
            if (fieldInfo == null)
                throw new NotSupportedException("Value not found in enum.");

            DescriptionAttribute attr = Attribute.GetCustomAttribute(fieldInfo, typeof(DescriptionAttribute), false) as DescriptionAttribute;
            // Falls back to the field name when no Description attribute is present.
            return attr != null ? attr.Description : valueString;
        }
    }
}
