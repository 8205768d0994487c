/*
 * Turns a cell value into a nullable DateTime. Null, DBNull and blank text become null, and a
 * DateTime passes through. A double is read as an OLE Automation date, and anything else is parsed
 * from its trimmed text.
 */
using System;

namespace SelnoVel.Stars.DataImport
{
    internal class ExcelImportDateTimeValueConverter : IExcelImportValueConverter
    {
        public object Convert(object value)
        {
            try
            {
                switch (value)
                {
                    case var _ when value is DBNull || value == null || value is DateTime: return value is DateTime date ? date : (DateTime?)null;
                    // Excel stores dates as day counts, so 1.5 becomes noon on 31 December 1899.
                    case var _ when value is double: return DateTime.FromOADate((double)value);
                    case var _ when value is string: return string.IsNullOrWhiteSpace((string)value) ? (DateTime?)null : DateTime.TryParse(((string)value).Trim(), out DateTime dt) ? dt : throw new FormatException("Unable to convert string to date");
                }


                string s = value.ToString();
                return string.IsNullOrWhiteSpace(s) ? (DateTime?)null : DateTime.TryParse(s.Trim(), out DateTime dt2) ? dt2 : throw new FormatException("Unable to convert value to date");
            }
            catch (Exception ex)
            {
                // Every failure is wrapped, including the parse errors above, so callers get one
                // message with the cause inside.
                throw new FormatException("Error converting value", ex);
            }
        }
    }
}
