/*
 * Appends a KeyValuePair with a string value to a non-generic list and returns the same list, so
 * several calls can be chained before BindKvpList.
 */
using System.Collections;
using System.Collections.Generic;

namespace SelnoVel.Stars
{
    public static class ListExtensionMethods
    {
        public static IList AddKvp<T>(this IList kvpList, T key, string value)
        {
            kvpList.Add(new KeyValuePair<T, string>(key, value));
            return kvpList;
        }
    }
}
