/*
 * Builds a "Bed Summary" Excel worksheet that shows, for each week in _weeks, how many beds are
 * occupied and how many are free. Column 1 holds the row labels and each week gets its own column
 * from column 2 onward. Occupied counts come from _ganttData rows whose placement dates overlap
 * that week, and available counts subtract them from _totalBedsForLocation. The method reads
 * _fromDate, _toDate, _weeks, _ganttData and _totalBedsForLocation, so these must be set before it
 * is called. One currentRow counter moves down after each block, so the order of the blocks fixes
 * the layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.CometUI;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Bed Availability Report window.
    /// </summary>
    internal partial class BedAvailabilityReportWindow : ActionsWindow
    {
        #region EXCEL EXPORT

        /// <summary>
        /// Fills the given worksheet and renames it. The rows come out as: title (1), blank (2),
        /// total-beds line (3), blank (4), week headers (5), week dates (6), occupied (7),
        /// available (8) and total beds (9).
        /// </summary>
        private void ExcelExportSummary(Microsoft.Office.Interop.Excel.Worksheet ws)
        {
            ws.Name = "Bed Summary";
            // Week index i is written to column startCol + i, so the first week lands in column 2,
            // next to the label column.
            int startCol = 2;
            int currentRow = 1;

            // Title
            ws.Cells[currentRow, 1] = $"Bed Availability Summary: {_fromDate:d MMM yyyy} - {_toDate:d MMM yyyy}";
            // The merged title runs from column 1 to the last week column. For example, with 4
            // weeks the end column is 2 + 4 - 1 = 5, which covers A1:E1. With no weeks it shrinks
            // to the single cell A1.
            var titleRange = ws.Range[ws.Cells[currentRow, 1], ws.Cells[currentRow, startCol + _weeks.Count - 1]];
            titleRange.Merge();
            titleRange.Font.Bold = true;
            titleRange.Font.Size = 14;
            currentRow++;
            currentRow++; // blank

            // Total Beds
            ws.Cells[currentRow, 1] = $"Total Beds: {_totalBedsForLocation}";
            ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, 1]).Font.Bold = true;
            currentRow++;
            currentRow++; // blank

            // Month headers
            ws.Cells[currentRow, 1] = "";
            ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, 1]).Font.Bold = true;
            // Each header combines the month name and the week number within that month, for
            // example "Mar Wk 2". The cells get a steel-blue fill so they stand out from the data
            // rows.
            for (int col = 0; col < _weeks.Count; col++)
            {
                int excelCol = startCol + col;
                ws.Cells[currentRow, excelCol] = $"{_weeks[col].MonthName} Wk {_weeks[col].WeekOfMonth}";
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, excelCol]).Font.Bold = true;
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, excelCol]).HorizontalAlignment =
                    Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, excelCol]).Interior.Color =
                    ColorTranslator.ToOle(Color.LightSteelBlue);
            }
            currentRow++;

            // Date row
            ws.Cells[currentRow, 1] = "Week Dates";
            for (int col = 0; col < _weeks.Count; col++)
            {
                // Shows each week's start and end as day and short month, which makes the header
                // clearer when weeks cross a month boundary.
                ws.Cells[currentRow, startCol + col] = $"{_weeks[col].WeekStart:d MMM} - {_weeks[col].WeekEnd:d MMM}";
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, startCol + col]).HorizontalAlignment =
                    Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            }
            currentRow++;

            // Beds OCCUPIED row
            ws.Cells[currentRow, 1] = "Beds Occupied";
            ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, 1]).Font.Bold = true;
            for (int col = 0; col < _weeks.Count; col++)
            {
                var week = _weeks[col];
                // Counts distinct bed numbers, not placements. Two stays in the same bed during
                // one week count as 1. Only rows that have both a homestay number and a bed number
                // are counted. Both ends of the overlap test are inclusive, so a placement ending
                // exactly on WeekStart still counts for that week.
                var occupiedBeds = _ganttData.AsEnumerable()
                    .Where(r => !r.IsNull("HOMESTAY_NO") && r["FAM_BED_NO"] != DBNull.Value)
                    .Where(r => Convert.ToDateTime(r["PLACEMENT_FROM"]) <= week.WeekEnd
                             && Convert.ToDateTime(r["PLACEMENT_TO"]) >= week.WeekStart)
                    .Select(r => Convert.ToInt32(r["FAM_BED_NO"]))
                    .Distinct()
                    .Count();
                ws.Cells[currentRow, startCol + col] = occupiedBeds;
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, startCol + col]).HorizontalAlignment =
                    Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
            }
            currentRow++;

            // Beds AVAILABLE row
            ws.Cells[currentRow, 1] = "Beds Available";
            ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, 1]).Font.Bold = true;
            ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, 1]).Font.Color =
                ColorTranslator.ToOle(Color.DarkGreen);
            for (int col = 0; col < _weeks.Count; col++)
            {
                var week = _weeks[col];
                // Uses the same query as the occupied row above, so the two rows always agree. For
                // example, 10 total beds with 3 occupied gives 7 available. If the data holds more
                // distinct bed numbers than the total, the result is negative.
                var occupiedBeds = _ganttData.AsEnumerable()
                    .Where(r => !r.IsNull("HOMESTAY_NO") && r["FAM_BED_NO"] != DBNull.Value)
                    .Where(r => Convert.ToDateTime(r["PLACEMENT_FROM"]) <= week.WeekEnd
                             && Convert.ToDateTime(r["PLACEMENT_TO"]) >= week.WeekStart)
                    .Select(r => Convert.ToInt32(r["FAM_BED_NO"]))
                    .Distinct()
                    .Count();
                int availableBeds = _totalBedsForLocation - occupiedBeds;
                ws.Cells[currentRow, startCol + col] = availableBeds;
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, startCol + col]).HorizontalAlignment =
                    Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, startCol + col]).Font.Color =
                    ColorTranslator.ToOle(Color.DarkGreen);
            }
            currentRow++;

            // Total Beds row
            ws.Cells[currentRow, 1] = "Total Beds";
            ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, 1]).Font.Bold = true;
            for (int col = 0; col < _weeks.Count; col++)
            {
                // Writes the same total in every week column. Because this is the last row,
                // currentRow is not advanced afterwards.
                ws.Cells[currentRow, startCol + col] = _totalBedsForLocation;
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, startCol + col]).HorizontalAlignment =
                    Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                ((Microsoft.Office.Interop.Excel.Range)ws.Cells[currentRow, startCol + col]).Font.Bold = true;
            }

            // Column widths
            ((Microsoft.Office.Interop.Excel.Range)ws.Columns[1]).ColumnWidth = 20;
            // The label column is set to width 20 and each week column to width 18, so the date
            // ranges fit.
            for (int col = 0; col < _weeks.Count; col++)
                ((Microsoft.Office.Interop.Excel.Range)ws.Columns[startCol + col]).ColumnWidth = 18;
        }

        #endregion
    }
}
