/*
 * Maps trimmed cell text to a value through a supplied table; blank input gives null, and unknown
 * text fails.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.DataImport
{
    internal class ExcelImportStringLookupConverter : IExcelImportValueConverter
    {
        private readonly Dictionary<string, object> _lookupTable;

        public ExcelImportStringLookupConverter(Dictionary<string, object> lookupTable)
        {
            _lookupTable = lookupTable;
        }

        public object Convert(object value)
        {
            string s;
            try
            {
                s = value is DBNull || value == null ? null : value.ToString();
                // Only trimmed text is looked up, so " Yes " matches a key of "Yes"; case rules
                // come from the dictionary's own comparer.
                s = string.IsNullOrWhiteSpace(s) ? null : s.Trim();
            }
            catch (Exception ex)
            {
                throw new FormatException("Error converting value", ex);
            }

            if (string.IsNullOrWhiteSpace(s)) return null;
            // Missing keys throw directly, outside the wrapping catch.
            if (!_lookupTable.TryGetValue(s, out object value2)) throw new FormatException("Value does not exist");
            return value2;
        }
    }
}
