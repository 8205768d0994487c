using System;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Puts an enum value in use only while the named boolean property of the configuration is
    /// true, e.g. [EnumConfigurationBooleanPropertyRestriction("Language")] for the faculty types
    /// of the language product.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class EnumConfigurationBooleanPropertyRestrictionAttribute : Attribute
    {
        public EnumConfigurationBooleanPropertyRestrictionAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }

        /// <summary>True while the configuration's property is true.</summary>
        public bool IsAllowed(object configuration)
        {
            var property = configuration.GetType().GetProperty(PropertyName);
            if (property == null || property.PropertyType != typeof(bool))
                throw new InvalidOperationException("The configuration has no boolean property " + PropertyName + ".");
            return (bool)property.GetValue(configuration, null);
        }
    }
}
