/*
 * Decides whether an enum value is allowed by the restriction attributes on its enum member, each
 * of which is checked against Globals.Configuration.
 */
using System;
using System.Linq;
using System.Reflection;

namespace SelnoVel.Stars
{
    public static class EnumExtensionMethods
    {
        public static bool IsAllowed(this Enum value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            // A combined flags value or an undefined number has no field of that name, so GetField
            // returns null and the method throws.
            string name = value.ToString();
            FieldInfo field = value.GetType().GetField(name);
            EnumConfigurationBooleanPropertyRestrictionAttribute[] restrictions = null;

            if (field == null)
                throw new NotSupportedException("Value not found in enum.");

            restrictions = Attribute.GetCustomAttributes(field, typeof(EnumConfigurationBooleanPropertyRestrictionAttribute), false)
                as EnumConfigurationBooleanPropertyRestrictionAttribute[];

            if (restrictions == null)
                return true;

            // Every restriction must allow the value; with no attributes the array is empty and
            // All returns true.
            return restrictions.All(restriction => restriction.IsAllowed(Globals.Configuration));
        }
    }
}
