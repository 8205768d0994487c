/*
 * Holds the import settings the dialog edits: the column list, the student number column, the
 * action choices and empty-cell handling.
 */
using System.Collections.Generic;

namespace SelnoVel.Stars.CometUI.DataImport.Models
{
    public interface IExcelImportOptions
    {
        List<IExcelImportColumn> Columns { get; }

        IExcelImportColumn MatchStudentNumberColumn { get; set; }

        List<IExcelImportAction> AvailableActions { get; }

        bool ClearOutExistingDataIfExcelCellIsEmpty { get; set; }

        /// <summary>
        /// Returns null when the options pass; otherwise it returns the message the dialog shows.
        /// </summary>
        string Validate();
    }
}
