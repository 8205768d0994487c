/*
 * Writes tour-group homestay placements from _ganttData into an Excel workbook, with one worksheet
 * per tour group laid out as a weekly grid. Rows are filtered, then grouped by tour group, family
 * and bed, each level sorted by name or bed number. The first group reuses the worksheet passed
 * in, and each later group gets a new sheet appended at the end, so sheet order follows group-name
 * order. Week columns come from _weeks, and each bed row shades every week that one of its
 * placements overlaps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class BedAvailabilityReportWindow : ActionsWindow
    {
        private void ExcelExportTourGroups(Microsoft.Office.Interop.Excel.Workbook wb, Microsoft.Office.Interop.Excel.Worksheet firstSheet)
        {
            // Only rows that have both a tour group and a homestay are exported; rows missing
            // either are dropped before any grouping.
            var rows = _ganttData.AsEnumerable()
                .Where(r => !r.IsNull("TOUR_GROUP_ID") && !r.IsNull("HOMESTAY_NO"))
                .ToList();

            // With nothing to export, the first sheet is still renamed and holds a single message,
            // so the workbook is never left blank.
            if (!rows.Any())
            {
                firstSheet.Name = "Tour Groups";
                firstSheet.Cells[1, 1] = "No tour group placements found in the selected date range.";
                return;
            }

            // Group by tour group
            var byGroup = rows
                .GroupBy(r => new { TourGroupId = Convert.ToInt32(r["TOUR_GROUP_ID"]), TourGroupName = r["TOUR_GROUP_NAME"]?.ToString() ?? "Unknown Group" })
                .OrderBy(tg => tg.Key.TourGroupName)
                .ToList();

            bool isFirst = true;
            foreach (var group in byGroup)
            {
                Microsoft.Office.Interop.Excel.Worksheet wsT;
                if (isFirst)
                {
                    wsT = firstSheet;
                    isFirst = false;
                }
                else
                {
                    // Appending after the current last sheet keeps the new sheets in the same
                    // order as the sorted groups.
                    wsT = (Microsoft.Office.Interop.Excel.Worksheet)wb.Sheets.Add(After: wb.Sheets[wb.Sheets.Count]);
                }

                string groupName = group.Key.TourGroupName;
                // Excel sheet names max 31 chars, no special chars
                if (groupName.Length > 31) groupName = groupName.Substring(0, 31);
                groupName = groupName.Replace("/", "-").Replace("\\", "-").Replace(":", "-")
                    .Replace("*", "").Replace("?", "").Replace("[", "(").Replace("]", ")");
                // If Excel rejects the cleaned name, for example because another sheet already
                // uses it, the group id makes a fallback name.
                try { wsT.Name = groupName; } catch { wsT.Name = $"Tour Group {group.Key.TourGroupId}"; }

                // Header
                int row = 1;
                // Column A holds family and bed labels, so week columns start at column 2.
                int col = 2;
                // All rows with no student number count as one student (-1), so the title count
                // may be lower than the number of placements.
                int studentCount = group.Select(r => r.IsNull("STUD_NO") ? -1 : Convert.ToInt32(r["STUD_NO"])).Distinct().Count();
                wsT.Cells[row, 1] = $"{group.Key.TourGroupName} ({studentCount} students)";
                // The title spans column 1 through the last week column; with 4 weeks that is
                // columns 1 to 5.
                var titleRange = (Microsoft.Office.Interop.Excel.Range)wsT.Range[wsT.Cells[row, 1], wsT.Cells[row, col + _weeks.Count - 1]];
                titleRange.Merge();
                titleRange.Font.Bold = true;
                titleRange.Font.Size = 14;
                titleRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.DarkOrange);

                row++;
                wsT.Cells[row, 1] = $"{_fromDate:d MMM yyyy} - {_toDate:d MMM yyyy}";
                // Skipping two rows leaves a blank row, so the week header lands on row 4.
                row += 2;

                // Same layout as family bed availability
                wsT.Cells[row, 1] = "Family / Bed";
                ((Microsoft.Office.Interop.Excel.Range)wsT.Cells[row, 1]).Font.Bold = true;

                for (int w = 0; w < _weeks.Count; w++)
                {
                    int weekCol = col + w;
                    wsT.Cells[row, weekCol] = $"{_weeks[w].MonthName} Wk {_weeks[w].WeekOfMonth}";
                    ((Microsoft.Office.Interop.Excel.Range)wsT.Cells[row, weekCol]).Font.Bold = true;
                    ((Microsoft.Office.Interop.Excel.Range)wsT.Cells[row, weekCol]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    ((Microsoft.Office.Interop.Excel.Range)wsT.Cells[row, weekCol]).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 230, 180));
                }

                row++;

                // Group by family
                var byFamily = group
                    .GroupBy(r => new { FamilyNo = Convert.ToInt32(r["FAMILY_NO"]), FamilyName = r["FAMILY_NAME"]?.ToString() })
                    .OrderBy(f => f.Key.FamilyName)
                    .ToList();

                foreach (var family in byFamily)
                {
                    wsT.Cells[row, 1] = family.Key.FamilyName;
                    // The family row is shaded across every week column to separate it from the
                    // bed rows below.
                    var fRange = (Microsoft.Office.Interop.Excel.Range)wsT.Range[wsT.Cells[row, 1], wsT.Cells[row, col + _weeks.Count - 1]];
                    fRange.Font.Bold = true;
                    fRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(220, 230, 240));
                    row++;

                    // Group by bed
                    var beds = family
                        .Where(r => r["FAM_BED_NO"] != DBNull.Value && r["BED_NO"] != DBNull.Value)
                        .GroupBy(r => new { FamBedNo = Convert.ToInt32(r["FAM_BED_NO"]), BedNo = Convert.ToInt32(r["BED_NO"]) })
                        .OrderBy(b => b.Key.BedNo)
                        .ToList();

                    foreach (var bed in beds)
                    {
                        wsT.Cells[row, 1] = $"  Bed {bed.Key.BedNo}";

                        // Track which students we've already written for this bed to avoid duplicates
                        var writtenStudents = new HashSet<int>();

                        for (int w = 0; w < _weeks.Count; w++)
                        {
                            var week = _weeks[w];
                            int weekCol = col + w;

                            // A placement overlaps a week when it starts on or before the week's
                            // end and ends on or after its start. For example, a placement from 10
                            // to 20 March overlaps the week 17 to 23 March. Only the first
                            // overlapping row fills the cell.
                            var placement = bed.FirstOrDefault(r =>
                                Convert.ToDateTime(r["PLACEMENT_FROM"]) <= week.WeekEnd &&
                                Convert.ToDateTime(r["PLACEMENT_TO"]) >= week.WeekStart);

                            if (placement != null)
                            {
                                // A missing student number becomes the negative current row
                                // number, so each unnamed placement gets a key of its own within
                                // this bed.
                                int studNo = placement.IsNull("STUD_NO") ? -row : Convert.ToInt32(placement["STUD_NO"]);
                                // The name is written only in the first week a student appears on
                                // this bed; later weeks are shaded but left empty.
                                if (writtenStudents.Add(studNo))
                                {
                                    string studFirst = placement.IsNull("STUDENT_FNAME") ? "" : placement["STUDENT_FNAME"].ToString();
                                    string studLast = placement.IsNull("STUDENT_LNAME") ? "" : placement["STUDENT_LNAME"].ToString();
                                    // The move-out date is shown as day/month after the name, for
                                    // example "(20/03)".
                                    string moveOutDate = placement.IsNull("PLACEMENT_TO") ? "" : Convert.ToDateTime(placement["PLACEMENT_TO"]).ToString("dd/MM");
                                    string label = $"{studFirst} {studLast}".Trim();
                                    wsT.Cells[row, weekCol] = string.IsNullOrEmpty(moveOutDate) ? label : $"{label} ({moveOutDate})";
                                }
                                ((Microsoft.Office.Interop.Excel.Range)wsT.Cells[row, weekCol]).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 200, 100));
                                ((Microsoft.Office.Interop.Excel.Range)wsT.Cells[row, weekCol]).Font.Size = 8;
                            }
                        }

                        row++;
                    }
                }

                // Set column widths
                ((Microsoft.Office.Interop.Excel.Range)wsT.Columns[1]).ColumnWidth = 30;
                // Each week column gets the same width so the shaded weeks line up across every
                // family and bed.
                for (int w = 0; w < _weeks.Count; w++)
                    ((Microsoft.Office.Interop.Excel.Range)wsT.Columns[col + w]).ColumnWidth = 18;
            }

            // Activate first sheet
            ((Microsoft.Office.Interop.Excel.Worksheet)wb.Sheets[1]).Activate();
        }
    }
}
