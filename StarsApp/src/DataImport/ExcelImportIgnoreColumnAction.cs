/*
 * One shared instance marks a skipped column; the private constructor keeps reference checks
 * against Instance reliable.
 */
namespace SelnoVel.Stars.DataImport
{
    internal sealed class ExcelImportIgnoreColumnAction : ExcelImportDataColumnAction
    {
        public static readonly ExcelImportIgnoreColumnAction Instance = new ExcelImportIgnoreColumnAction();
        
        private ExcelImportIgnoreColumnAction()
        {
            DisplayName = "(Ignore)";
        }
        
    }
}
