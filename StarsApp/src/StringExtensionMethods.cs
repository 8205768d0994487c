/*
 * Lets any string variable, even a null one, call IsNullOrEmpty as an extension method.
 */
using System;
using System.Xml.Serialization;

namespace SelnoVel.Stars
{
    public static class StringExtensionMethods
    {
        public static bool IsNullOrEmpty(this string value)
        {
            return String.IsNullOrEmpty(value);
        }
    }
}
