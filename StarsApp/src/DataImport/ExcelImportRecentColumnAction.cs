/*
 * Plain pair of names linking a spreadsheet column to an action.
 */
namespace SelnoVel.Stars.DataImport
{
    public class ExcelImportRecentColumnAction
    {
        public string ColumnName { get; set; }
        public string MapToAction { get; set; }
    }
}
