/*
 * Declares the three report modes of the bed availability report window as a private enum nested
 * in its partial class.
 */
using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using Excel = Microsoft.Office.Interop.Excel;

namespace SelnoVel.Stars.Forms
{
    #region Main Form

    partial class BedAvailabilityReportWindow : ActionsWindow
    {
        enum ReportMode
        {
            Gantt,
            Summary,
            TourGroups
        }
    }

    #endregion
}
