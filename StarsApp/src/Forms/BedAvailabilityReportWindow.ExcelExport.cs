/*
 * Builds an Excel workbook from the report data that is already loaded, on a BackgroundWorker
 * thread so the window stays responsive while the export runs. The worker attaches to or starts
 * Excel through COM, adds a workbook and keeps Excel hidden until the sheet is filled. It then
 * hands off to the summary or tour-group exporters, or draws the bed grid itself. The grid has a
 * title row, a merged month row, a week header row, then one row per family followed by one row
 * per bed, with one column per week. A legend sheet is added when language colours exist. Errors
 * are rethrown out of the worker and shown by the completion handler, which also hides the
 * progress panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Data;

namespace SelnoVel.Stars.Forms
{
    internal partial class BedAvailabilityReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export report - Excel
        /// </summary>
        protected void ExcelExport()
        {
            // Both guards return before any worker or Excel instance is created, so an export
            // never starts without rows and weeks from a previous run of the report.
            if (_ganttData == null || _ganttData.Rows.Count == 0)
            {
                MessageBox.Show("No data to export. Please run the report first.", "Export",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (_weeks == null || _weeks.Count == 0)
            {
                MessageBox.Show("No week data available. Please run the report first.", "Export",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            BackgroundWorker worker = new BackgroundWorker();
            // The report mode is read here, before the worker starts, and the lambda captures it,
            // so the background code does not read it from the form itself.
            var mode = GetReportMode();
            worker.DoWork += (s, e) =>
            {
                Trace($"ExcelExport starting - mode: {mode}");

                Microsoft.Office.Interop.Excel.Application excel = null;

                try
                {
                    try
                    {
                        // GetActiveObject reuses an Excel instance that is already running; when
                        // it throws, the catch below creates a new instance from the given COM
                        // class ID.
                        excel = (Microsoft.Office.Interop.Excel.Application)
                            System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");
                    }
                    catch
                    {
                        excel = (Microsoft.Office.Interop.Excel.Application)
                            Activator.CreateInstance(
                                System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(
                                    new Guid("00024500-0000-0000-C000-000000000046")));
                    }

                    // Excel stays hidden while cells are written and is shown only at the end or
                    // in the catch block.
                    excel.Visible = false;
                    var workbook = excel.Workbooks.Add(System.Reflection.Missing.Value);

                    var ws = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;

                    if (mode == ReportMode.Summary)
                    {
                        ExcelExportSummary(ws);
                    }
                    else if (mode == ReportMode.TourGroups)
                    {
                        ExcelExportTourGroups(workbook, ws);
                    }
                    else
                    {
                        // Everything in this branch draws the bed grid; the summary and tour-group
                        // modes write their own layout on the same worksheet.
                        ws.Name = "Bed Availability";

                    // Layout: Column 1 = Family/Bed name, Columns 2+ = Week columns
                    int startCol = 2;
                    // headerRow serves as the running row counter for the whole grid, not only for
                    // the header.
                    int headerRow = 1;

                    // Title
                    ws.Cells[headerRow, 1] = $"Bed Availability Report: {_fromDate:d MMM yyyy} - {_toDate:d MMM yyyy}";
                    // The title is merged across column 1 and every week column; with 10 weeks the
                    // last column is 2 + 10 - 1 = 11.
                    ws.Range[ws.Cells[headerRow, 1], ws.Cells[headerRow, startCol + _weeks.Count - 1]].Merge();
                    ws.Range[ws.Cells[headerRow, 1], ws.Cells[headerRow, startCol + _weeks.Count - 1]].Font.Bold = true;
                    ws.Range[ws.Cells[headerRow, 1], ws.Cells[headerRow, startCol + _weeks.Count - 1]].Font.Size = 14;
                    // Skipping two rows leaves row 2 blank and puts the month row at row 3.
                    headerRow += 2;

                    // Month header row
                    int monthRow = headerRow;
                    for (int w = 0; w < _weeks.Count; w++)
                    {
                        var week = _weeks[w];
                        // A month label is written only at a week flagged as the first of its
                        // month, so weeks before the first such flag get no month header.
                        if (week.IsFirstWeekOfMonth)
                        {
                            int monthWeekCount = 1;
                            // The following weeks are counted while they share this week's month
                            // and year; for example, if index 2 starts March and indexes 3 to 5
                            // are also March, the count is 4, so columns 4 to 7 are merged.
                            for (int mw = w + 1; mw < _weeks.Count; mw++)
                            {
                                if (_weeks[mw].MonthNumber == week.MonthNumber && _weeks[mw].Year == week.Year)
                                    monthWeekCount++;
                                else
                                    break;
                            }

                            int mergeStartCol = startCol + w;
                            int mergeEndCol = mergeStartCol + monthWeekCount - 1;
                            var monthCell = ws.Range[ws.Cells[monthRow, mergeStartCol], ws.Cells[monthRow, mergeEndCol]];
                            monthCell.Merge();
                            // The month label comes from the first week's start date, formatted as
                            // the full month name and year.
                            monthCell.Value2 = week.WeekStart.ToString("MMMM yyyy");
                            monthCell.Font.Bold = true;
                            monthCell.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            monthCell.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.FromArgb(220, 230, 245));
                        }
                    }
                    // The week header goes on row 4, and data rows begin on row 5.
                    headerRow++;

                    // Week column headers
                    ws.Cells[headerRow, 1] = "Family / Bed";
                    ((Microsoft.Office.Interop.Excel.Range)ws.Cells[headerRow, 1]).Font.Bold = true;
                    for (int w = 0; w < _weeks.Count; w++)
                    {
                        int col = startCol + w;
                        // Week columns are labelled by week-of-month number only; the merged month
                        // row above supplies the month.
                        ws.Cells[headerRow, col] = $"Wk {_weeks[w].WeekOfMonth}";
                        ((Microsoft.Office.Interop.Excel.Range)ws.Cells[headerRow, col]).Font.Bold = true;
                        ((Microsoft.Office.Interop.Excel.Range)ws.Cells[headerRow, col]).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        ((Microsoft.Office.Interop.Excel.Range)ws.Cells[headerRow, col]).Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.FromArgb(240, 240, 240));
                    }
                    headerRow++;

                    // Data rows: Family header + Bed rows
                    var familyGroups = _ganttData.AsEnumerable()
                        .GroupBy(r => new
                        {
                            FamilyNo = Convert.ToInt32(r["FAMILY_NO"]),
                            FamilyName = r["FAMILY_NAME"]?.ToString(),
                            Phone = r["FAMILY_PHONE"]?.ToString()
                        })
                        .OrderBy(grp => grp.Key.FamilyName);

                    // Families are grouped by number, name and phone together, so rows that share
                    // a family number but differ in phone land in separate groups. The groups are
                    // ordered by name.
                    foreach (var familyGroup in familyGroups)
                    {
                        // The phone is added in brackets only when it is present.
                        string familyLabel = string.IsNullOrEmpty(familyGroup.Key.Phone)
                            ? familyGroup.Key.FamilyName
                            : $"{familyGroup.Key.FamilyName} ({familyGroup.Key.Phone})";

                        ws.Cells[headerRow, 1] = familyLabel;
                        // The family row is bolded and shaded across the full grid width, the same
                        // span as the title.
                        ws.Range[ws.Cells[headerRow, 1], ws.Cells[headerRow, startCol + _weeks.Count - 1]].Font.Bold = true;
                        ws.Range[ws.Cells[headerRow, 1], ws.Cells[headerRow, startCol + _weeks.Count - 1]].Interior.Color =
                            System.Drawing.ColorTranslator.ToOle(Color.FromArgb(220, 230, 240));
                        headerRow++;

                        // Bed rows
                        var beds = familyGroup
                            .Where(r => r["FAM_BED_NO"] != DBNull.Value && r["BED_NO"] != DBNull.Value)
                            .GroupBy(r => new
                            {
                                FamBedNo = Convert.ToInt32(r["FAM_BED_NO"]),
                                BedNo = Convert.ToInt32(r["BED_NO"]),
                                BedDesc = r["BED_DESC"]?.ToString()
                            })
                            .OrderBy(b => b.Key.BedNo);

                        // Rows with a null FAM_BED_NO or BED_NO are filtered out, so a family with
                        // no beds still gets its header row but no bed rows. Beds are ordered by
                        // BED_NO.
                        foreach (var bed in beds)
                        {
                            // The bed label goes in column 1, indented by two spaces under its
                            // family.
                            ws.Cells[headerRow, 1] = $"  Bed {bed.Key.BedNo}: {bed.Key.BedDesc}";

                            // Get all placements for this bed
                            var bedPlacements = bed.Where(r => !r.IsNull("HOMESTAY_NO")).ToList();

                            // Track which placements we've displayed
                            var displayedPlacements = new HashSet<int>();

                            // Each week column is filled independently. A week with no overlapping
                            // placement stays blank and unshaded.
                            for (int w = 0; w < _weeks.Count; w++)
                            {
                                var week = _weeks[w];
                                int col = startCol + w;

                                // Find placement that spans this week
                                var placement = bedPlacements.FirstOrDefault(r =>
                                {
                                    // A placement row with no from or to date is treated as open
                                    // on that side, matching the label code below, which checks
                                    // PLACEMENT_TO for null.
                                    DateTime pFrom = r.IsNull("PLACEMENT_FROM") ? DateTime.MinValue : Convert.ToDateTime(r["PLACEMENT_FROM"]);
                                    // With the open ends set to MinValue and MaxValue, a row with
                                    // no PLACEMENT_TO overlaps every week from its start onward.
                                    DateTime pTo = r.IsNull("PLACEMENT_TO") ? DateTime.MaxValue : Convert.ToDateTime(r["PLACEMENT_TO"]);
                                    // This is an overlap test, not containment. For example, a
                                    // week from 3 to 9 Jan matches a placement from 8 to 20 Jan
                                    // because 8 ≤ 9 and 20 ≥ 3. When several placements overlap,
                                    // the first in row order wins.
                                    return pFrom <= week.WeekEnd && pTo >= week.WeekStart;
                                });

                                if (placement != null)
                                {
                                    // A missing STUD_NO is replaced by the negated row number. All
                                    // student-less placements on this bed row share that key, so
                                    // only the first week of any of them is labelled.
                                    int studNo = placement.IsNull("STUD_NO") ? -headerRow : Convert.ToInt32(placement["STUD_NO"]);

                                    // Label once per student (first week they appear), including placement-end date
                                    if (displayedPlacements.Add(studNo))
                                    {
                                        string studentFirst = placement.IsNull("STUDENT_FNAME") ? "" : placement["STUDENT_FNAME"].ToString();
                                        string studentLast = placement.IsNull("STUDENT_LNAME") ? "" : placement["STUDENT_LNAME"].ToString();
                                        // Trim removes the separating space when either part of
                                        // the name is empty, giving an empty name when both are
                                        // missing.
                                        string studentName = (studentFirst + " " + studentLast).Trim();
                                        string tourGroupName = placement.IsNull("TOUR_GROUP_NAME") ? null : placement["TOUR_GROUP_NAME"].ToString();
                                        string placementEnd = placement.IsNull("PLACEMENT_TO") ? "" : Convert.ToDateTime(placement["PLACEMENT_TO"]).ToString("dd/MM");
                                        string cellText;
                                        // The label has four forms depending on which parts are
                                        // present. With a tour group and end date 20/01 and no
                                        // name, it is "Group (20/01)". With a name as well, it
                                        // becomes "Name (Group, 20/01)".
                                        if (!string.IsNullOrEmpty(tourGroupName) && !string.IsNullOrEmpty(placementEnd))
                                            cellText = string.IsNullOrEmpty(studentName)
                                                ? $"{tourGroupName} ({placementEnd})"
                                                : $"{studentName} ({tourGroupName}, {placementEnd})";
                                        else if (!string.IsNullOrEmpty(tourGroupName))
                                            cellText = string.IsNullOrEmpty(studentName) ? tourGroupName : $"{studentName} ({tourGroupName})";
                                        else if (!string.IsNullOrEmpty(placementEnd))
                                            cellText = $"{studentName} ({placementEnd})";
                                        else
                                            cellText = studentName;

                                        // Text is written only in the first week a student appears
                                        // on this bed; later weeks repeat the fill colour.
                                        ws.Cells[headerRow, col] = cellText;
                                    }

                                    // Color by tour-group / language for every week
                                    Color cellColor;
                                    // A tour-group placement takes the fixed orange even when a
                                    // language is also present, so the language colour applies
                                    // only to placements without a tour group.
                                    bool isTourPlacement = !placement.IsNull("TOUR_GROUP_ID");
                                    if (isTourPlacement)
                                    {
                                        // Tour group placements - distinct salmon/orange
                                        cellColor = Color.FromArgb(255, 200, 100);
                                    }
                                    else if (!placement.IsNull("LANGUAGE_NO"))
                                    {
                                        // Non-tour placement - color by student's language
                                        cellColor = Color.LightGray;
                                        int langNo = Convert.ToInt32(placement["LANGUAGE_NO"]);
                                        // If _languageColors is null or has no entry for this
                                        // language, the LightGray set above stays.
                                        var langColor = _languageColors?.FirstOrDefault(lc => lc.LanguageNo == langNo);
                                        if (langColor != null)
                                            cellColor = langColor.Color;
                                    }
                                    else
                                    {
                                        // Placements without a tour group or a language are grey.
                                        cellColor = Color.LightGray;
                                    }

                                    ((Microsoft.Office.Interop.Excel.Range)ws.Cells[headerRow, col]).Interior.Color = System.Drawing.ColorTranslator.ToOle(cellColor);
                                    ((Microsoft.Office.Interop.Excel.Range)ws.Cells[headerRow, col]).Font.Size = 8;
                                }
                            }

                            // The row moves down once per bed, after all its week columns are
                            // written.
                            headerRow++;
                        }
                    }

                    // Column widths and formatting
                    ((Microsoft.Office.Interop.Excel.Range)ws.Columns[1]).ColumnWidth = 35;
                    // Week columns share one fixed width, and column 1 is wider to fit the family
                    // and bed labels.
                    for (int w = 0; w < _weeks.Count; w++)
                    {
                        ((Microsoft.Office.Interop.Excel.Range)ws.Columns[startCol + w]).ColumnWidth = 18;
                    }

                    // Selecting B5 before freezing keeps rows 1 to 4 (title, blank row, month row,
                    // week row) and column A in view while scrolling.
                    ws.Activate();
                    ((Microsoft.Office.Interop.Excel.Range)ws.Cells[5, 2]).Select();
                    excel.ActiveWindow.FreezePanes = true;

                    // Create Legend worksheet if language colors exist
                    if (_languageColors != null && _languageColors.Any())
                    {
                        // Passing the last sheet as the After argument places the legend sheet at
                        // the end of the workbook.
                        var legendWs = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets.Add(
                            Type.Missing, workbook.Sheets[workbook.Sheets.Count]);
                        legendWs.Name = "Legend";

                        // Headers
                        legendWs.Cells[1, 1] = "Language";
                        // Column 2 holds only a fill colour and no text.
                        legendWs.Cells[1, 2] = "Color";
                        ((Microsoft.Office.Interop.Excel.Range)legendWs.Cells[1, 1]).Font.Bold = true;
                        ((Microsoft.Office.Interop.Excel.Range)legendWs.Cells[1, 2]).Font.Bold = true;

                        // Language colors
                        int legendRow = 2;
                        // Legend rows follow the order of _languageColors, one row per entry
                        // starting at row 2.
                        foreach (var indicator in _languageColors)
                        {
                            legendWs.Cells[legendRow, 1] = indicator.LanguageDesc;
                            ((Microsoft.Office.Interop.Excel.Range)legendWs.Cells[legendRow, 2]).Interior.Color =
                                System.Drawing.ColorTranslator.ToOle(indicator.Color);
                            legendRow++;
                        }

                        // Auto-fit columns
                        ((Microsoft.Office.Interop.Excel.Range)legendWs.Columns[1]).AutoFit();
                        ((Microsoft.Office.Interop.Excel.Range)legendWs.Columns[2]).ColumnWidth = 15;

                        // Re-activate the main sheet
                        ws.Activate();
                    }
                    } // end Bed Availability mode

                    // Excel is shown only after all writing succeeds. The success trace follows.
                    excel.Visible = true;
                    Trace("ExcelExport completed successfully");
                }
                catch (Exception ex)
                {
                    // Excel is made visible so that a partly built workbook is not left hidden,
                    // and the rethrow lets the completion handler report the error.
                    Trace($"ERROR in ExcelExport: {ex.Message}");
                    if (excel != null)
                        excel.Visible = true; // Show Excel even if failed
                    throw;
                }
            };

            worker.WorkerReportsProgress = true;
            // The panel is shown before the worker starts and hidden in the completion handler,
            // whether the export succeeded or failed.
            progressPanel.Visible = true;
            worker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                // e.Error holds the exception rethrown from DoWork. A successful export shows no
                // message here because Excel is already visible.
                if (e.Error != null)
                {
                    MessageBox.Show($"Error exporting to Excel: {e.Error.Message}", "Export Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            worker.RunWorkerAsync();
        }
    }
}
