/*
 * Draws the bed availability report onto a Graphics surface in one of three layouts: a Gantt chart
 * of placements by family and bed, a weekly summary table of occupied and available beds, and a
 * Gantt chart limited to tour group placements. All three read placement rows from _ganttData and
 * the week list in _weeks. The two Gantt layouts set _weekWidth first, because DrawDateHeader,
 * DrawBedRow and GetXPositionForDate all place things at _leftMargin + weekIndex * _weekWidth.
 * Each layout keeps a running y that grows by fixed row heights as it draws. The summary table
 * ignores _weekWidth and uses fixed 140 px week columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class BedAvailabilityReportWindow : ActionsWindow
    {
        /// <summary>
        /// Lays the chart out top to bottom with one running y: legend, date header, then for each
        /// family a header followed by one row per bed. _weekWidth must be assigned before any
        /// drawing because every later x position is derived from it.
        /// </summary>
        private void DrawGanttChart(Graphics g, Rectangle bounds)
        {
            Trace("DrawGanttChart starting");
            // The 20 px is kept free at the right edge. For example, if bounds.Width minus
            // _leftMargin is 620 and there are 12 weeks, each week is (620 - 20) / 12 = 50 px
            // wide.
            _weekWidth = (float)(bounds.Width - _leftMargin - 20) / _weeks.Count;
            Trace($"Drawing with {_weeks.Count} weeks, week width: {_weekWidth:F1}");

            // Draw legend first - returns the Y position after legend
            int legendHeight = DrawLegend(g, 5);

            // Draw headers below the legend
            int headerStartY = legendHeight + 5;
            // DrawLegend starts at y 5 and returns its height plus 5. One legend row gives 18 + 5
            // = 23, so the header starts at 28. With no language colours the legend returns 0 and
            // the header starts at 5.
            DrawDateHeader(g, bounds, headerStartY);

            // Family groups
            int y = headerStartY + _headerHeight;
            // The key combines number, name and phone, so rows for one family number split into
            // separate groups if their name or phone differ. Groups are sorted by name. A family
            // gets a header even when none of its rows pass the bed filter below.
            var familyGroups = _ganttData.AsEnumerable()
                .GroupBy(r => new {
                    FamilyNo = Convert.ToInt32(r["FAMILY_NO"]),
                    FamilyName = r["FAMILY_NAME"]?.ToString(),
                    Phone = r["FAMILY_PHONE"]?.ToString()
                })
                .OrderBy(grp => grp.Key.FamilyName);

            foreach (var familyGroup in familyGroups)
            {
                DrawFamilyHeader(g, y, familyGroup.Key.FamilyName, familyGroup.Key.Phone);
                y += _familyHeaderHeight;

                // Rows lacking a family bed number or bed number are left out, so they draw no bed
                // row. Beds are ordered by BED_NO within the family.
                var bedGroups = familyGroup
                    .Where(r => r["FAM_BED_NO"] != DBNull.Value && r["BED_NO"] != DBNull.Value)
                    .GroupBy(r => new {
                        FamBedNo = Convert.ToInt32(r["FAM_BED_NO"]),
                        BedNo = Convert.ToInt32(r["BED_NO"]),
                        BedDesc = r["BED_DESC"]?.ToString()
                    })
                    .OrderBy(b => b.Key.BedNo);

                foreach (var bedGroup in bedGroups)
                {
                    // Every row of the bed is passed on, including rows with no homestay;
                    // DrawBedRow skips those itself. Each bed advances y by exactly one
                    // _rowHeight, however many placements it holds.
                    DrawBedRow(g, y, bedGroup.Key.BedNo, bedGroup.Key.BedDesc, bedGroup.ToList());
                    y += _rowHeight;
                }
            }
        }

        /// <summary>
        /// Draws two bands inside _headerHeight: a 22 px month band at the top, then a band of
        /// week-of-month numbers below it. The week separator lines and the right border run down
        /// to bounds.Height, so they also form the column grid behind the bed rows.
        /// </summary>
        private void DrawDateHeader(Graphics g, Rectangle bounds, int yOffset = 0)
        {
            Trace("DrawDateHeader starting");

            using (var headerBrush = new SolidBrush(Color.FromArgb(240, 240, 240)))
            using (var monthFont = new Font("Segoe UI", 9, FontStyle.Bold))
            using (var weekFont = new Font("Segoe UI", 8))
            {
                // Draw header background
                g.FillRectangle(headerBrush, 0, yOffset, bounds.Width, _headerHeight);
                g.DrawLine(Pens.Gray, 0, yOffset + _headerHeight, bounds.Width, yOffset + _headerHeight);

                // First pass: Draw month headers
                for (int i = 0; i < _weeks.Count; i++)
                {
                    var week = _weeks[i];

                    // A month label is only started at a week flagged as first of its month. If
                    // the list opens partway through a month and that week is not flagged, those
                    // leading weeks get no month label.
                    if (week.IsFirstWeekOfMonth)
                    {
                        // Find how many weeks this month spans
                        int monthSpan = 1;
                        for (int j = i + 1; j < _weeks.Count; j++)
                        {
                            // Counts the consecutive following weeks with the same month and year.
                            // For example, flagged week 4 followed by three weeks of the same
                            // month gives monthSpan 4, and the label covers 4 * _weekWidth.
                            if (_weeks[j].MonthNumber == week.MonthNumber && _weeks[j].Year == week.Year)
                                monthSpan++;
                            else
                                break;
                        }

                        // Draw month header
                        float monthX = _leftMargin + (i * _weekWidth);
                        float monthWidth = monthSpan * _weekWidth;
                        // The label takes its month and year from the flagged week's start date.
                        string monthText = week.WeekStart.ToString("MMMM yyyy");

                        // Month header background
                        using (var monthBrush = new SolidBrush(Color.FromArgb(220, 230, 245)))
                        {
                            g.FillRectangle(monthBrush, monthX, yOffset, monthWidth, 22);
                        }

                        // Month header border
                        g.DrawRectangle(Pens.LightGray, monthX, yOffset, monthWidth, 22);

                        // Month header text (centered)
                        SizeF textSize = g.MeasureString(monthText, monthFont);
                        // Centres the label within the span. A 200 px span with 90 px of text
                        // starts the text 55 px in. Text wider than the span starts left of
                        // monthX.
                        float textX = monthX + (monthWidth - textSize.Width) / 2;
                        g.DrawString(monthText, monthFont, Brushes.DarkBlue, textX, yOffset + 3);

                        Trace($"  Month: {monthText} at x={monthX:F0}, width={monthWidth:F0}, weeks={monthSpan}");
                    }
                }

                // Second pass: Draw week numbers
                for (int i = 0; i < _weeks.Count; i++)
                {
                    var week = _weeks[i];
                    // Week columns use the same x formula as GetXPositionForDate, so the header
                    // columns line up with the placement blocks below.
                    float weekX = _leftMargin + (i * _weekWidth);

                    // Week number text
                    string weekText = week.WeekOfMonth.ToString();
                    SizeF textSize = g.MeasureString(weekText, weekFont);
                    float textX = weekX + (_weekWidth - textSize.Width) / 2;

                    // Alternate row background for better readability
                    if (i % 2 == 0)
                    {
                        // Weeks at even index (the first, third and so on) get a light tint under
                        // the month band, filling the remaining _headerHeight - 22 px.
                        using (var altBrush = new SolidBrush(Color.FromArgb(248, 248, 252)))
                        {
                            g.FillRectangle(altBrush, weekX, yOffset + 22, _weekWidth, _headerHeight - 22);
                        }
                    }

                    // Draw week number
                    g.DrawString(weekText, weekFont, Brushes.Black, textX, yOffset + 28);

                    // Week separator line
                    g.DrawLine(Pens.LightGray, weekX, yOffset + 22, weekX, bounds.Height);
                }

                // Right border
                float rightX = _leftMargin + (_weeks.Count * _weekWidth);
                // Closes the grid after the last week column, at the same x that
                // GetXPositionForDate returns for dates past the final week.
                g.DrawLine(Pens.LightGray, rightX, yOffset, rightX, bounds.Height);
            }

            Trace($"DrawDateHeader completed");
        }

        /// <summary>
        /// Spans the full panel width rather than the chart bounds, with a grey rule along its top
        /// edge that separates it from the previous family's last bed row.
        /// </summary>
        private void DrawFamilyHeader(Graphics g, int y, string familyName, string phone)
        {
            using (var headerBrush = new SolidBrush(Color.FromArgb(220, 230, 240)))
            using (var familyFont = new Font("Segoe UI", 9, FontStyle.Bold))
            {
                g.FillRectangle(headerBrush, 0, y, ganttPanel.Width, _familyHeaderHeight);
                g.DrawLine(Pens.Gray, 0, y, ganttPanel.Width, y);

                // The phone is shown in parentheses only when it is non-empty, for example "Name
                // (phone)".
                string text = string.IsNullOrEmpty(phone) ? familyName : $"{familyName} ({phone})";
                g.DrawString(text, familyFont, Brushes.Black, 5, y + 5);
            }
        }

        /// <summary>
        /// Draws one bed's row at y: the bed label, a separator along the row's bottom edge, and
        /// one coloured block per homestay placement. Block positions come from
        /// GetXPositionForDate, so _weekWidth must already be set for the current bounds.
        /// </summary>
        private void DrawBedRow(Graphics g, int y, int bedNo, string bedDesc, List<DataRow> placements)
        {
            using (var font = new Font("Segoe UI", 8))
            {
                // Draw bed label (indented under family)
                string bedLabel = $"  Bed {bedNo}: {bedDesc}";
                // The label includes two leading spaces. Anything longer than 35 characters is cut
                // to 35 characters followed by "...".
                if (bedLabel.Length > 35)
                    bedLabel = bedLabel.Substring(0, 35) + "...";
                g.DrawString(bedLabel, font, Brushes.DarkGray, 5, y + 4);

                // Draw row separator
                g.DrawLine(Pens.LightGray, 0, y + _rowHeight, ganttPanel.Width, y + _rowHeight);

                // Draw placement blocks
                foreach (var placement in placements)
                {
                    // Skip rows with no homestay placement
                    if (placement.IsNull("HOMESTAY_NO")) continue;

                    // The direct casts require both dates to be present on every row that has a
                    // homestay.
                    DateTime placementFrom = (DateTime)placement["PLACEMENT_FROM"];
                    DateTime placementTo = (DateTime)placement["PLACEMENT_TO"];

                    // Clamping to the report range keeps blocks inside the chart. A placement
                    // starting before _fromDate is drawn from the first day of the range.
                    if (placementFrom < _fromDate) placementFrom = _fromDate;
                    if (placementTo > _toDate) placementTo = _toDate;

                    // Clamping only raises the start and lowers the end, so this test is true only
                    // for placements lying wholly before or after the range.
                    if (placementFrom > _toDate || placementTo < _fromDate)
                    {
                        continue;
                    }

                    float startX = GetXPositionForDate(placementFrom);
                    // Using the day after the last night makes the block cover the end date's full
                    // day. A one-day placement in a 7-day, 70 px week spans 10 px.
                    float endX = GetXPositionForDate(placementTo.AddDays(1));

                    float blockWidth = endX - startX;
                    // Very short placements still get a visible 4 px block.
                    if (blockWidth < 4) blockWidth = 4;

                    // Colour precedence: tour group orange first, then the colour mapped to the
                    // row's language, otherwise light grey. The grey is also used when the
                    // language number has no entry in _languageColors.
                    bool isTourGroup = !placement.IsNull("TOUR_GROUP_ID");
                    int? langNo = (!placement.IsNull("LANGUAGE_NO"))
                        ? Convert.ToInt32(placement["LANGUAGE_NO"])
                        : (int?)null;

                    Color blockColor;
                    if (isTourGroup)
                    {
                        blockColor = Color.FromArgb(255, 200, 100); // Orange for tour group
                    }
                    else if (langNo.HasValue)
                    {
                        blockColor = Color.LightGray;
                        var lang = _languageColors.FirstOrDefault(lc => lc.LanguageNo == langNo.Value);
                        if (lang != null) blockColor = lang.Color;
                    }
                    else
                    {
                        blockColor = Color.LightGray;
                    }

                    using (var brush = new SolidBrush(blockColor))
                    {
                        var blockRect = new RectangleF(startX, y + 2, blockWidth, _rowHeight - 4);
                        g.FillRectangle(brush, blockRect);
                        g.DrawRectangle(Pens.DarkGray, blockRect.X, blockRect.Y, blockRect.Width, blockRect.Height);

                        // Draw student name and tour group with checkout date
                        string studFirstName = placement.IsNull("STUDENT_FNAME") ? "" : placement["STUDENT_FNAME"].ToString();
                        string studLastName = placement.IsNull("STUDENT_LNAME") ? "" : placement["STUDENT_LNAME"].ToString();
                        // Trim removes the joining space when one or both name parts are empty. A
                        // row with neither name yields an empty string.
                        string studentName = (studFirstName + " " + studLastName).Trim();
                        string tourGroupName = placement.IsNull("TOUR_GROUP_NAME") ? null : placement["TOUR_GROUP_NAME"].ToString();
                        // The checkout date uses the unclamped PLACEMENT_TO, so a placement
                        // running past _toDate still shows its real end, formatted as day/month.
                        string checkoutDate = placement.IsNull("PLACEMENT_TO")
                            ? ""
                            : Convert.ToDateTime(placement["PLACEMENT_TO"]).ToString("dd/MM");

                        // Example: student "Ann Lee", tour group "G1", checkout "14/07" gives "Ann
                        // Lee (G1, 14/07)". With no student name it gives "G1 (14/07)". With no
                        // tour group it gives "Ann Lee (14/07)".
                        string displayText = studentName;
                        if (!string.IsNullOrEmpty(tourGroupName) && !string.IsNullOrEmpty(checkoutDate))
                            displayText = string.IsNullOrEmpty(studentName) ? $"{tourGroupName} ({checkoutDate})" : $"{studentName} ({tourGroupName}, {checkoutDate})";
                        else if (!string.IsNullOrEmpty(tourGroupName))
                            displayText = string.IsNullOrEmpty(studentName) ? tourGroupName : $"{studentName} ({tourGroupName})";
                        else if (!string.IsNullOrEmpty(checkoutDate))
                            displayText = $"{studentName} ({checkoutDate})";

                        // No text is drawn in blocks 40 px wide or narrower.
                        if (blockWidth > 40 && !string.IsNullOrEmpty(displayText))
                        {
                            using (var textFont = new Font("Segoe UI", 7))
                            {
                                var textSize = g.MeasureString(displayText, textFont);
                                // When a tour group label does not fit within the block less 4 px,
                                // it falls back to the bare student name and measures again.
                                if (textSize.Width > blockWidth - 4 && !string.IsNullOrEmpty(tourGroupName))
                                {
                                    displayText = studentName;
                                    textSize = g.MeasureString(displayText, textFont);
                                }
                                // Text is drawn only if it fits; otherwise the block stays
                                // unlabelled. Drawn text is centred vertically in the row.
                                if (textSize.Width < blockWidth - 4)
                                {
                                    g.DrawString(displayText, textFont, Brushes.Black,
                                        startX + 2, y + (_rowHeight - textSize.Height) / 2);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a date to an x position by finding the week that contains it and adding the
        /// fraction of that week already passed. With no weeks it returns _leftMargin.
        /// </summary>
        private float GetXPositionForDate(DateTime date)
        {
            if (_weeks == null || _weeks.Count == 0)
                return _leftMargin;

            for (int i = 0; i < _weeks.Count; i++)
            {
                var week = _weeks[i];
                // The range extends to the day after WeekEnd so that end-exclusive dates, such as
                // placementTo.AddDays(1), land on the right edge of their week. The first matching
                // week wins.
                if (date >= week.WeekStart && date <= week.WeekEnd.AddDays(1))
                {
                    double totalDays = (date - week.WeekStart).TotalDays;
                    // For a week running Monday to Sunday, weekTotalDays is 6 + 1 = 7. A Thursday
                    // is 3 days in, so x = _leftMargin + i * _weekWidth + 3/7 * _weekWidth.
                    double weekTotalDays = (week.WeekEnd - week.WeekStart).TotalDays + 1;
                    float dayFraction = (float)(totalDays / weekTotalDays);
                    return _leftMargin + (i * _weekWidth) + (dayFraction * _weekWidth);
                }
            }

            // Dates outside every week are pinned to the chart's left edge, or to the right edge
            // after the last week.
            if (date < _weeks[0].WeekStart)
                return _leftMargin;
            else
                return _leftMargin + (_weeks.Count * _weekWidth);
        }

        /// <summary>
        /// Draws a fixed-layout table with one column per week and rows for week dates, beds
        /// occupied, beds available and total beds. Occupancy is computed from _ganttData against
        /// _totalBedsForLocation.
        /// </summary>
        private void DrawSummaryReport(Graphics g, Rectangle bounds)
        {
            Trace($"DrawSummaryReport starting");

            if (_ganttData == null || _weeks == null || _weeks.Count == 0)
                return;

            // Total beds for this location
            int totalBeds = _totalBedsForLocation;

            using (var titleFont = new Font("Segoe UI", 14, FontStyle.Bold))
            using (var headerFont = new Font("Segoe UI", 10, FontStyle.Bold))
            using (var summaryFont = new Font("Segoe UI", 10))
            using (var weekFont = new Font("Segoe UI", 9))
            {
                int y = 20;
                // Column widths are fixed, so a long week list makes the table extend past bounds
                // rather than shrink to fit.
                int weekWidth = 140; // Fixed width for each week column
                int col1Width = 160; // Width for summary column
                int tableWidth = col1Width + (_weeks.Count * weekWidth);

                // Title
                g.DrawString($"Bed Availability Summary: {_fromDate:d MMM yyyy} - {_toDate:d MMM yyyy}", titleFont, Brushes.DarkBlue, 10, y);
                y += 35;

                // Location Summary Header
                g.DrawString($"Total Beds: {totalBeds}", headerFont, Brushes.Black, 10, y);
                // y reaches 85 here (20 + 35 + 30). The table border and the column lines are
                // drawn from this same 85.
                y += 30;

                // Table header background - right after Total Beds
                g.FillRectangle(Brushes.LightSteelBlue, 10, y, tableWidth, 28);
                g.DrawString("", headerFont, Brushes.Black, 15, y + 5);

                // Week dates header
                for (int i = 0; i < _weeks.Count; i++)
                {
                    var week = _weeks[i];
                    float x = 10 + col1Width + (i * weekWidth);
                    // Headers combine the month name and week-of-month, such as "July Wk 2". Each
                    // is centred in its 140 px column.
                    string weekText = $"{week.MonthName} Wk {week.WeekOfMonth}";
                    var textSize = g.MeasureString(weekText, headerFont);
                    g.DrawString(weekText, headerFont, Brushes.Black,
                        x + (weekWidth - textSize.Width) / 2, y + 5);
                    g.DrawLine(Pens.White, x, y, x, y + 28);
                }
                y += 30;

                // Week dates row
                g.FillRectangle(Brushes.WhiteSmoke, 10, y, tableWidth, 24);
                g.DrawString("Week Dates", weekFont, Brushes.Gray, 15, y + 4);

                for (int i = 0; i < _weeks.Count; i++)
                {
                    var week = _weeks[i];
                    float x = 10 + col1Width + (i * weekWidth);
                    string weekDates = $"{week.WeekStart:d MMM} - {week.WeekEnd:d MMM}";
                    var textSize = g.MeasureString(weekDates, weekFont);
                    g.DrawString(weekDates, weekFont, Brushes.Gray,
                        x + (weekWidth - textSize.Width) / 2, y + 4);
                }
                y += 26;

                // Beds Occupied row
                g.DrawString("Beds Occupied", summaryFont, Brushes.Black, 15, y + 4);

                for (int i = 0; i < _weeks.Count; i++)
                {
                    var week = _weeks[i];

                    // A bed counts as occupied in a week if any homestay placement on it overlaps
                    // the week. Counting distinct FAM_BED_NO values means a bed holding two
                    // back-to-back students in one week counts once.
                    int bedsOccupied = _ganttData.AsEnumerable()
                        .Where(r => !r.IsNull("HOMESTAY_NO") && r["FAM_BED_NO"] != DBNull.Value)
                        .Where(r =>
                        {
                            DateTime bedFrom = Convert.ToDateTime(r["PLACEMENT_FROM"]);
                            DateTime bedTo = Convert.ToDateTime(r["PLACEMENT_TO"]);
                            // The overlap test is inclusive at both ends, so a placement ending on
                            // the week's start day still counts for that week.
                            return bedFrom <= week.WeekEnd && bedTo >= week.WeekStart;
                        })
                        .Select(r => Convert.ToInt32(r["FAM_BED_NO"]))
                        .Distinct()
                        .Count();

                    float x = 10 + col1Width + (i * weekWidth);
                    string value = bedsOccupied.ToString();
                    var textSize = g.MeasureString(value, summaryFont);
                    g.DrawString(value, summaryFont, Brushes.Black,
                        x + (weekWidth - textSize.Width) / 2, y + 4);
                }
                y += 28;

                // Beds Available row
                g.FillRectangle(Brushes.WhiteSmoke, 10, y, tableWidth, 28);
                g.DrawString("Beds Available", summaryFont, Brushes.DarkGreen, 15, y + 4);

                for (int i = 0; i < _weeks.Count; i++)
                {
                    var week = _weeks[i];

                    int bedsOccupied = _ganttData.AsEnumerable()
                        .Where(r => !r.IsNull("HOMESTAY_NO") && r["FAM_BED_NO"] != DBNull.Value)
                        .Where(r =>
                        {
                            DateTime bedFrom = Convert.ToDateTime(r["PLACEMENT_FROM"]);
                            DateTime bedTo = Convert.ToDateTime(r["PLACEMENT_TO"]);
                            return bedFrom <= week.WeekEnd && bedTo >= week.WeekStart;
                        })
                        .Select(r => Convert.ToInt32(r["FAM_BED_NO"]))
                        .Distinct()
                        .Count();

                    // Available is the location total minus this week's occupied count. For
                    // example, 40 beds with 31 occupied shows 9.
                    int bedsAvailable = totalBeds - bedsOccupied;

                    float x = 10 + col1Width + (i * weekWidth);
                    string value = bedsAvailable.ToString();
                    var textSize = g.MeasureString(value, summaryFont);
                    g.DrawString(value, summaryFont, Brushes.DarkGreen,
                        x + (weekWidth - textSize.Width) / 2, y + 4);
                }
                y += 30;

                // Total Beds row
                g.FillRectangle(Brushes.LightSteelBlue, 10, y, tableWidth, 28);
                g.DrawString("Total Beds", headerFont, Brushes.Black, 15, y + 5);

                // Repeats the same location total in every week column.
                for (int i = 0; i < _weeks.Count; i++)
                {
                    float x = 10 + col1Width + (i * weekWidth);
                    string value = totalBeds.ToString();
                    var textSize = g.MeasureString(value, headerFont);
                    g.DrawString(value, headerFont, Brushes.Black,
                        x + (weekWidth - textSize.Width) / 2, y + 5);
                }

                // Draw table border (from the table header to the Total Beds row)
                g.DrawRectangle(Pens.Gray, 10, 85, tableWidth, (y + 28) - 85);

                // Draw vertical borders between columns
                for (int i = 0; i <= _weeks.Count; i++)
                {
                    // Draws weeks + 1 lines, from the left edge of the first week column to the
                    // table's right edge. The label column has only the outer border on its left.
                    float x = 10 + col1Width + (i * weekWidth);
                    g.DrawLine(Pens.LightGray, x, 85, x, y + 28);
                }
            }

            Trace("DrawSummaryReport completed");
        }

        /// <summary>
        /// Builds a Gantt view from only the rows that have both a tour group and a homestay. It is
        /// grouped by tour group, then family, then bed, and reuses DrawDateHeader,
        /// DrawFamilyHeader and DrawBedRow.
        /// </summary>
        private void DrawTourGroupReport(Graphics g, Rectangle bounds)
        {
            Trace($"DrawTourGroupReport starting");

            if (_ganttData == null || _weeks == null || _weeks.Count == 0)
                return;

            // Filter to only tour group placements
            var tourGroupPlacements = _ganttData.AsEnumerable()
                .Where(r => !r.IsNull("TOUR_GROUP_ID") && !r.IsNull("HOMESTAY_NO"))
                .ToList();

            // When no tour group rows remain, only a grey message is drawn and no header or grid
            // appears.
            if (!tourGroupPlacements.Any())
            {
                g.DrawString("No tour group placements found in the selected date range.",
                    this.Font, Brushes.Gray, 10, 10);
                return;
            }

            // Calculate week width
            _weekWidth = (float)(bounds.Width - _leftMargin - 20) / _weeks.Count;

            // _weekWidth has just been recomputed from these bounds. The shared header and bed row
            // helpers read it, so this must happen before drawing.
            using (var titleFont = new Font("Segoe UI", 14, FontStyle.Bold))
            using (var tourGroupFont = new Font("Segoe UI", 11, FontStyle.Bold))
            using (var headerFont = new Font("Segoe UI", 9))
            using (var dataFont = new Font("Segoe UI", 8))
            {
                int y = 10;

                // Title
                g.DrawString($"Tour Group Report: {_fromDate:d MMM yyyy} - {_toDate:d MMM yyyy}",
                    titleFont, Brushes.DarkBlue, 10, y);
                y += 35;

                // Draw Gantt-style header
                DrawDateHeader(g, bounds, y);
                y += _headerHeight;

                // Group by tour group
                var tourGroupGroups = tourGroupPlacements
                    .GroupBy(r => new {
                        TourGroupId = Convert.ToInt32(r["TOUR_GROUP_ID"]),
                        TourGroupName = r["TOUR_GROUP_NAME"]?.ToString() ?? "Unknown Group"
                    })
                    .OrderBy(tg => tg.Key.TourGroupName);

                foreach (var tourGroup in tourGroupGroups)
                {
                    // Tour group header
                    using (var headerBrush = new SolidBrush(Color.FromArgb(255, 230, 180)))
                    {
                        g.FillRectangle(headerBrush, 0, y, bounds.Width, 28);
                    }
                    g.DrawLine(Pens.DarkOrange, 0, y, bounds.Width, y);

                    // Rows with no student number all map to -1, so together they add one to the
                    // distinct count.
                    int studentCount = tourGroup.Select(r => r.IsNull("STUD_NO") ? -1 : Convert.ToInt32(r["STUD_NO"])).Distinct().Count();
                    g.DrawString($"{tourGroup.Key.TourGroupName} ({studentCount} students)",
                        tourGroupFont, Brushes.DarkOrange, 5, y + 4);
                    y += 30;

                    // Group by family
                    var familyGroups = tourGroup
                        .GroupBy(r => new {
                            FamilyNo = Convert.ToInt32(r["FAMILY_NO"]),
                            FamilyName = r["FAMILY_NAME"]?.ToString(),
                            Phone = r["FAMILY_PHONE"]?.ToString()
                        })
                        .OrderBy(f => f.Key.FamilyName);

                    foreach (var familyGroup in familyGroups)
                    {
                        // Family headers here only cover families hosting this tour group, and
                        // each family appears once under each group it hosts.
                        DrawFamilyHeader(g, y, familyGroup.Key.FamilyName, familyGroup.Key.Phone);
                        y += _familyHeaderHeight;

                        // Group by bed
                        var bedGroups = familyGroup
                            .Where(r => r["FAM_BED_NO"] != DBNull.Value && r["BED_NO"] != DBNull.Value)
                            .GroupBy(r => new {
                                FamBedNo = Convert.ToInt32(r["FAM_BED_NO"]),
                                BedNo = Convert.ToInt32(r["BED_NO"]),
                                BedDesc = r["BED_DESC"]?.ToString()
                            })
                            .OrderBy(b => b.Key.BedNo);

                        foreach (var bedGroup in bedGroups)
                        {
                            // Every row passed on belongs to this tour group, so DrawBedRow
                            // colours each block with the tour group orange.
                            DrawBedRow(g, y, bedGroup.Key.BedNo, bedGroup.Key.BedDesc, bedGroup.ToList());
                            y += _rowHeight;
                        }
                    }

                    // The extra 10 px gap separates one tour group's last bed row from the next
                    // group's header.
                    y += 10; // Space between tour groups
                }
            }

            Trace("DrawTourGroupReport completed");
        }

        #region Legend Drawing

        /// <summary>
        /// Draws the color legend and returns the height used by the legend
        /// </summary>
        private int DrawLegend(Graphics g, int legendY)
        {
            // Lays out one colour swatch and label per language, left to right, wrapping to new 18
            // px rows. With no language colours nothing is drawn and the height is 0.
            if (_languageColors == null || !_languageColors.Any())
                return 0;

            int legendX = 10;
            int startY = legendY;
            int itemHeight = 18;

            using (var legendFont = new Font("Segoe UI", 9, FontStyle.Bold))
            using (var itemFont = new Font("Segoe UI", 8))
            {
                // Draw legend title
                g.DrawString("Legend:", legendFont, Brushes.DarkBlue, legendX, legendY);

                // Items start 55 px to the right of the "Legend:" title, and wrapped rows start at
                // the same x.
                int itemX = legendX + 55; // Start items after title

                foreach (var lang in _languageColors)
                {
                    // Calculate width needed for this item
                    int itemWidth = (int)g.MeasureString(lang.LanguageDesc, itemFont).Width + 30;

                    // Wrap to next row if needed
                    if (itemX + itemWidth > ganttPanel.Width - 20 && itemX > legendX + 55)
                    {
                        // An item moves to a new row only when it would pass within 20 px of the
                        // panel edge and is not already first in its row, so one very wide item
                        // still stays on its own row.
                        itemX = legendX + 55;
                        legendY += itemHeight;
                    }

                    // Draw color box
                    using (var brush = new SolidBrush(lang.Color))
                    {
                        g.FillRectangle(brush, itemX, legendY + 2, 12, 12);
                        g.DrawRectangle(Pens.Gray, itemX, legendY + 2, 12, 12);
                    }

                    // Draw label
                    g.DrawString(lang.LanguageDesc, itemFont, Brushes.Black, itemX + 15, legendY);

                    itemX += itemWidth;
                }

                // Move down past the last row of items
                legendY += itemHeight;

                // Draw separator line after legend
                g.DrawLine(Pens.LightGray, 5, legendY + 2, ganttPanel.Width - 10, legendY + 2);
            }

            // Height is the rows drawn plus 5. One row gives 18 + 5 = 23; two rows give 36 + 5 =
            // 41.
            return legendY - startY + 5;
        }

        #endregion

        private void GanttPanel_MouseWheel(object sender, MouseEventArgs e)
        {
        }
    }
}
