// Stands in for Microsoft.Office.Interop.Excel (the Excel primary interop assembly): the types and
// members the program names, shaped as the embedded interop types are (cells and ranges reached
// through indexers answer dynamic). Excel is never reached here: every caller (ExcelDocument,
// BedAvailabilityReportWindow) starts Excel by its COM class id, which Mono refuses with
// PlatformNotSupportedException ("Operation is not supported on this platform") before an Excel
// object exists, and frees it with Marshal.FinalReleaseComObject, which no plain object can pass.
// Constructed directly, Application fails as on a machine without Excel ("class not registered").
// The spreadsheet import (ExcelDataExtractor, ImportDiaryEntriesWizard) reads through System.Data.OleDb
// and the ACE/Jet provider, not through Excel.
using System.Collections;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            throw new COMException("Excel is not installed: class not registered.", unchecked((int)0x80040154));
        }

        public string Version { get; }
        public bool Visible { get; set; }
        public int SheetsInNewWorkbook { get; set; }
        public Workbooks Workbooks { get; }
        public Window ActiveWindow { get; }
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
    }

    public interface Workbook
    {
        Sheets Sheets { get; }
        object ActiveSheet { get; }
        Windows Windows { get; }
    }

    public interface Sheets
    {
        int Count { get; }
        object this[object Index] { get; }
        object Add(object Before = null, object After = null, object Count = null, object Type = null);
    }

    public interface Windows : IEnumerable { }

    public interface Window
    {
        bool Visible { get; set; }
        bool FreezePanes { get; set; }
    }

    public interface Worksheet
    {
        string Name { get; set; }
        Range Range { get; }
        Range Cells { get; }
        Range Columns { get; }
        void Activate();
    }

    public interface Range
    {
        dynamic this[object Cell1, object Cell2 = null] { get; set; }
        object Value2 { get; set; }
        object HorizontalAlignment { get; set; }
        object ColumnWidth { get; set; }
        Range EntireRow { get; }
        Range EntireColumn { get; }
        Font Font { get; }
        Interior Interior { get; }
        object AutoFit();
        object Select();
        void Merge(object Across = null);
    }

    public interface Font
    {
        object Bold { get; set; }
        object Size { get; set; }
        object Color { get; set; }
    }

    public interface Interior
    {
        object Color { get; set; }
    }

    public enum Constants { xlCenter = -4108 }
    public enum XlHAlign { xlHAlignCenter = -4108 }
    public enum XlSheetType { xlWorksheet = -4167 }
}
