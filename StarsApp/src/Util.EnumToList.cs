using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SelnoVel.Stars
{
    public static partial class Util
    {
        /// <summary>
        /// Lists the values of enumType as Key/Value pairs for BindKvpList: the value as T (or as
        /// object with castKeyAsObject) and its description. With onlyAllowed, values the current
        /// configuration restricts are left out.
        /// </summary>
        public static IList EnumToList<T>(Type enumType, bool castKeyAsObject = false, bool onlyAllowed = false)
        {
            IList list = castKeyAsObject ? (IList)new List<KeyValuePair<object, string>>() : new List<KeyValuePair<T, string>>();
            foreach (Enum value in Enum.GetValues(enumType))
            {
                if (onlyAllowed && !Attribute.GetCustomAttributes(enumType.GetField(value.ToString()), typeof(EnumConfigurationBooleanPropertyRestrictionAttribute))
                        .All(restriction => ((EnumConfigurationBooleanPropertyRestrictionAttribute)restriction).IsAllowed(Globals.Configuration)))
                    continue;
                object key = typeof(T).IsEnum ? value : Convert.ChangeType(value, typeof(T));
                string description = value.GetDescription();
                list.Add(castKeyAsObject ? (object)new KeyValuePair<object, string>(key, description) : new KeyValuePair<T, string>((T)key, description));
            }
            return list;
        }
    }
}
