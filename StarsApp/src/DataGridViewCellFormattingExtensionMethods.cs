using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class DataGridViewCellFormattingExtensionMethods
    {
        /// <summary>
        /// Shows a cell holding an enum's number as that value's description; an empty cell stays empty.
        /// </summary>
        public static void ShowEnumDescription(this DataGridViewCellFormattingEventArgs e, Type enumType)
        {
            if (e.Value == null || e.Value == DBNull.Value)
                return;
            e.Value = ((Enum)Enum.ToObject(enumType, e.Value)).GetDescription();
            e.FormattingApplied = true;
        }
    }
}
