/*
 * Cleans a cell value into trimmed text, cut to a maximum length, with a fallback for blank cells.
 */
using System;

namespace SelnoVel.Stars.DataImport
{
    internal class ExcelImportStringValueConverter : IExcelImportValueConverter
    {
        private readonly int _stringLength;

        private readonly string _defaultValue;

        public ExcelImportStringValueConverter(int stringLength, string defaultValue = null)
        {
            _stringLength = stringLength;
            _defaultValue = defaultValue;
        }

        public object Convert(object value)
        {
            string text;
            try
            {
                text = ((!(value is DBNull) && value != null) ? value.ToString() : null);
                text = (string.IsNullOrWhiteSpace(text) ? null : text.Trim());
            }
            catch (Exception innerException)
            {
                throw new FormatException("Error converting value", innerException);
            }

            // A length of zero or less turns off the cut; with length 3, "  abcdef " becomes
            // "abc".
            if (_stringLength > 0 && text?.Length > _stringLength)
            {
                text = text.Substring(0, _stringLength);
            }

            // The default replaces only blank input and is returned without the length cut.
            return (object)((text != null) ? text : _defaultValue);
        }
    }
}
