/*
 * Holds the column-to-action mapping for an import and checks it before use. Validate returns the
 * first problem it finds as a message, or null when the mapping can run, so the order of its
 * checks decides which message the user sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.CometUI.DataImport.Models;

namespace SelnoVel.Stars.DataImport
{
    internal class ExcelImportOptions : IExcelImportOptions
    {
        public ExcelImportOptions(List<IExcelImportColumn> columns, List<IExcelImportAction> actions)
        {
            Columns = columns;
            AvailableActions = actions;
        }

        public List<IExcelImportColumn> Columns { get; }
        public IExcelImportColumn MatchStudentNumberColumn { get; set; }
        public List<IExcelImportAction> AvailableActions { get; }

        public string Validate()
        {
            if (MatchStudentNumberColumn == null) return "Select a column for student number";
            // Each action except the shared ignore action may be mapped to at most one column; any
            // action group with a second member fails.
            if (Columns.Where(x => x.ImportAction != null && x.ImportAction != ExcelImportIgnoreColumnAction.Instance)
                .GroupBy(x => x.ImportAction).Any(x => x.Skip(1).Any())) return "Columns can only be selected once";
            // Fails when every column is unmapped or ignored, which also covers an empty column
            // list.
            if (Columns.All(x => x.ImportAction == null || x.ImportAction == ExcelImportIgnoreColumnAction.Instance)) return "Select at least one column to import";
            
            // Visa checks compare the action's own ColumnName, not the spreadsheet heading: the
            // type is required, and the from and to dates must be mapped together.
            var visaColumns = Columns.Where(x => x.ImportAction is ExcelImportCreateStudentVisaAction).Select(x => (ExcelImportCreateStudentVisaAction)x.ImportAction).ToList();
            if (visaColumns.Any())
            {
                if (!visaColumns.Any(x => x.ColumnName.Equals("TYPE_NO"))) return "Visa Type column must be mapped when adding a visa";
                if (visaColumns.Any(x => x.ColumnName.Equals("FROM_DATE")) && !visaColumns.Any(x => x.ColumnName.Equals("TO_DATE"))) return "Visa To Date column must be mapped if From Date is mapped";
                if (visaColumns.Any(x => x.ColumnName.Equals("TO_DATE")) && !visaColumns.Any(x => x.ColumnName.Equals("FROM_DATE"))) return "Visa From Date column must be mapped if To Date is mapped";
            }

            var ecoeColumns = Columns.Where(x => x.ImportAction is ExcelImportCreateStudentCoeAction).Select(x => (ExcelImportCreateStudentCoeAction)x.ImportAction).ToList();
            if (ecoeColumns.Any())
            {
                // An eCoE needs both dates, unlike a visa, where both may be left out.
                if (!ecoeColumns.Any(x => x.ColumnName.Equals("FROM_DATE"))) return "From date column must be mapped when adding a eCoE";
                if (!ecoeColumns.Any(x => x.ColumnName.Equals("TO_DATE"))) return "To date column must be mapped when adding a eCoE";
            }

            return null;
        }

        public bool ClearOutExistingDataIfExcelCellIsEmpty { get; set; }
    }
}
