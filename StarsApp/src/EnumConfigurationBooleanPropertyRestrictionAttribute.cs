using System;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Marks an enum value as allowed only while the named boolean property of the configuration
    /// (for example "Language" or "Academic") is true.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    internal sealed class EnumConfigurationBooleanPropertyRestrictionAttribute : Attribute
    {
        public EnumConfigurationBooleanPropertyRestrictionAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }

        public bool IsAllowed(object configuration)
        {
            return (bool)configuration.GetType().GetProperty(PropertyName).GetValue(configuration);
        }
    }
}
