using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars.Forms
{
    internal partial class BedAvailabilityReportWindow : ActionsWindow
    {
        // Position where the current tour group continues on the next printed page.
        private int _nextFamilyIndex;
        private int _nextBedIndex;
        private bool _tourGroupHasMore;

        // -------------------------
        // PRINTING GANTT CHART (LANDSCAPE)
        // -------------------------
        private void PrintGantt()
        {
            ReportMode mode = GetReportMode();

            using (PrintDocument pd = new PrintDocument())
            {
                // Landscape is set before the dialog opens, so the dialog starts with these page
                // settings.
                pd.DefaultPageSettings.Landscape = true;

                if (mode == ReportMode.TourGroups)
                {
                    // Group data by tour group ID (exclude nulls and unmatched rows)
                    var tourGroups = _ganttData.AsEnumerable()
                        .Where(r => !r.IsNull("TOUR_GROUP_ID") && !r.IsNull("HOMESTAY_NO"))
                        .GroupBy(r => new 
                        { 
                            TourGroupId = Convert.ToInt32(r["TOUR_GROUP_ID"]), 
                            TourGroupName = r["TOUR_GROUP_NAME"]?.ToString() ?? "Unknown Group"
                        })
                        .OrderBy(tg => tg.Key.TourGroupName)
                        .ToList();

                    int tourGroupIndex = 0;
                    _nextFamilyIndex = 0;
                    _nextBedIndex = 0;

                    // PrintPage fires once per page, and the captured index moves to the next tour
                    // group once the current group is fully drawn. HasMorePages is false after the
                    // last group, which ends the job. With no groups, nothing is drawn and a single
                    // blank page prints.
                    pd.PrintPage += (s, e) =>
                    {
                        // This guard keeps a stray extra PrintPage call from indexing past the end
                        // of the list.
                        if (tourGroupIndex < tourGroups.Count)
                        {
                            var group = tourGroups[tourGroupIndex];
                            DrawTourGroupPage(e.Graphics, e.MarginBounds, group);
                            if (!_tourGroupHasMore) tourGroupIndex++;
                            e.HasMorePages = tourGroupIndex < tourGroups.Count;
                        }
                    };
                }
                else
                {
                    // Summary or Detailed mode: single page
                    pd.PrintPage += (s, e) =>
                    {
                        // The mode is read once, before the dialog, and the handler captures it.
                        if (mode == ReportMode.Summary)
                            DrawSummaryReport(e.Graphics, e.MarginBounds);
                        else
                            DrawGanttChart(e.Graphics, e.MarginBounds);
                    };
                }

                using (PrintDialog dlg = new PrintDialog())
                {
                    dlg.Document = pd;
                    // Printing happens only on OK. Cancel prints nothing.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        pd.Print();
                    }
                }
            }
        }

        // Helper method to draw a full page for one tour group
        private void DrawTourGroupPage(Graphics g, Rectangle bounds, IGrouping<object, DataRow> group)
        {
            // Adjust week width for this page
            _weekWidth = (float)(bounds.Width - _leftMargin - 20) / _weeks.Count;

            using (Font titleFont = new Font("Segoe UI", 12, FontStyle.Bold))
            {
                // Calculate student count: distinct STUD_NO values in this group (missing values count as -1)
                int studentCount = group.Select(r => r.IsNull("STUD_NO") ? -1 : Convert.ToInt32(r["STUD_NO"]))
                                        .Distinct()
                                        .Count();

                int y = bounds.Top;

                // Draw title with student count
                g.DrawString($"{((dynamic)group.Key).TourGroupName} ({studentCount} students)", titleFont, Brushes.DarkOrange, bounds.Left, y);
                y += 30;

                // Draw date header
                DrawDateHeader(g, bounds, y - bounds.Top);
                y += _headerHeight;

                // Family + Bed rows grouped hierarchically
                var familyGroups = group.GroupBy(r => new 
                    { 
                        FamilyNo = Convert.ToInt32(r["FAMILY_NO"]), 
                        FamilyName = r["FAMILY_NAME"]?.ToString(),
                        Phone = r["FAMILY_PHONE"]?.ToString()
                    })
                    .OrderBy(f => f.Key.FamilyName);

                var familyList = familyGroups.ToList();
                int startFamily = _nextFamilyIndex;
                _tourGroupHasMore = false;

                for (int fi = startFamily; fi < familyList.Count; fi++)
                {
                    var familyGroup = familyList[fi];

                    // A family header is drawn only if at least one bed row fits below it.
                    // Families that don't fit are carried over to the next page.
                    if (fi > startFamily && y + _familyHeaderHeight + _rowHeight > bounds.Bottom)
                    {
                        _nextFamilyIndex = fi;
                        _nextBedIndex = 0;
                        _tourGroupHasMore = true;
                        return;
                    }

                    // Draw family header
                    DrawFamilyHeader(g, y, familyGroup.Key.FamilyName, familyGroup.Key.Phone);
                    y += _familyHeaderHeight;

                    // Bed rows under this family (rows without FAM_BED_NO or BED_NO are skipped)
                    var bedGroups = familyGroup
                        .Where(r => r["FAM_BED_NO"] != DBNull.Value && r["BED_NO"] != DBNull.Value)
                        .GroupBy(r => new 
                        { 
                            FamBedNo = Convert.ToInt32(r["FAM_BED_NO"]), 
                            BedNo = Convert.ToInt32(r["BED_NO"]),
                            BedDesc = r["BED_DESC"]?.ToString()
                        })
                        .OrderBy(b => b.Key.BedNo);

                    var bedList = bedGroups.ToList();
                    int startBed = fi == startFamily ? _nextBedIndex : 0;

                    for (int bi = startBed; bi < bedList.Count; bi++)
                    {
                        var bedGroup = bedList[bi];

                        // Beds past the bottom margin are carried over to the next page.
                        if (bi > startBed && y + _rowHeight > bounds.Bottom)
                        {
                            _nextFamilyIndex = fi;
                            _nextBedIndex = bi;
                            _tourGroupHasMore = true;
                            return;
                        }

                        DrawBedRow(g, y, bedGroup.Key.BedNo, bedGroup.Key.BedDesc, bedGroup.ToList());
                        y += _rowHeight;
                    }
                }

                _nextFamilyIndex = 0;
                _nextBedIndex = 0;
            }
        }
    }
}
