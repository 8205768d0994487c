/*
 * Pairs a named spreadsheet column and its DataColumn with the import action chosen for it.
 */
using System.Data;

namespace SelnoVel.Stars.CometUI.DataImport.Models
{
    public interface IExcelImportColumn
    {
        string Name { get; }

        IExcelImportAction ImportAction { get; set; }

        DataColumn DataColumn { get; }
    }
}
