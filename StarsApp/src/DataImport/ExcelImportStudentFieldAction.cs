/*
 * Declares no members, so it acts exactly like ExcelImportDataColumnAction.
 */
namespace SelnoVel.Stars.DataImport
{
    internal class ExcelImportStudentFieldAction : ExcelImportDataColumnAction
    {
        
    }
}
