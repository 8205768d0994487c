/*
 * Drives an Excel instance over COM to export the rows of a DataTable, or of a DataGridView bound
 * through a BindingSource to a DataView, into a worksheet. Callers get an instance from
 * FromTemplate or NewWorkbook, which attach to a running Excel or start one and then add a
 * workbook. ExportData then formats each kept column by type and caption marker, writes one header
 * row, and sends the rows in batches of up to 1,000 as 2-D arrays, raising ProgressChanged per
 * row. ShowDocument makes the result visible. Column captions act as markup: a leading character
 * picks format, header text and whether values are rewritten, and $...$ or %...% captions map to
 * configured names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data;
using System.Text;

namespace SelnoVel.Stars
{
  internal partial class ExcelDocument : IDisposable
  {
    /// <summary>
    /// Number of rows packed into each 2-D array, so each batch reaches the sheet in one Value2
    /// assignment instead of one call per cell; 2,500 source rows go out as batches of 1,000, 1,000
    /// and 500.
    /// </summary>
    private const int MAX_BATCH_SIZE = 1000;

    /// <summary>
    /// _excel is set by the constructor and _workbook by the factory method right after it; every
    /// export and ShowDocument read _workbook, so an instance is only usable once FromTemplate or
    /// NewWorkbook has returned it.
    /// </summary>
    private Microsoft.Office.Interop.Excel.Application _excel;
    private Microsoft.Office.Interop.Excel.Workbook _workbook;

    /// <summary>
    /// Cache for ShouldTruncateStrings; null until the first read, so Excel's Version is queried at
    /// most once per instance.
    /// </summary>
    private bool? _shouldTruncateStrings;
    /// <summary>
    /// True only when Version is one of the listed strings 5.0 through 11.0, which turns on the
    /// 912-character cut in both exports; any other version string gives false. Throws once _excel
    /// has been cleared by Dispose, unless the value was already cached.
    /// </summary>
    private bool ShouldTruncateStrings
    {
      get
      {
        if (_shouldTruncateStrings != null)
          return _shouldTruncateStrings.Value;
        if (_excel == null)
          throw new InvalidOperationException("Excel has not been initialized");
        switch (_excel.Version)
        {
          case "5.0":
          case "6.0":
          case "7.0":
          case "8.0":
          case "9.0":
          case "10.0":
          case "11.0":
            _shouldTruncateStrings = true;
            break;
          default:
            _shouldTruncateStrings = false;
            break;
        }
        return _shouldTruncateStrings.Value;
      }
    }

    /// <summary>
    /// Raised once for each exported row that passes the filters, with a percentage based on the
    /// row's position among all source rows, not among rows written.
    /// </summary>
    public event ProgressChangedEventHandler ProgressChanged;
    protected virtual void OnProgressChanged(ProgressChangedEventArgs e) =>
      ProgressChanged?.Invoke(this, e);
    
    /// <summary>
    /// Protected so instances come only from the factory methods. Reuses a running Excel when
    /// GetActiveObject finds one; any failure there falls back to creating a new Excel COM object
    /// from its class ID.
    /// </summary>
    protected ExcelDocument()
    {
      try
      {
        _excel = 
          (Microsoft.Office.Interop.Excel.Application)
          Marshal.GetActiveObject("Excel.Application");
      }
      catch
      {
        _excel =
          (Microsoft.Office.Interop.Excel.Application)
          Activator.CreateInstance(
            Marshal.GetTypeFromCLSID(
              new Guid("00024500-0000-0000-C000-000000000046")));
      }
    }

    /// <summary>
    /// Runs Dispose only if it has not run already; Dispose sets _disposed itself.
    /// </summary>
    ~ExcelDocument()
    {
      if (!_disposed)
        Dispose();
    }
    
    /// <summary>
    /// Unhides every window of the workbook, which NewWorkbook hides, and then the application
    /// itself; needs _workbook, so it must follow a factory call.
    /// </summary>
    public void ShowDocument()
    {
      foreach (Microsoft.Office.Interop.Excel.Window wnd in _workbook.Windows)
      {
        wnd.Visible = true;
      }
      _excel.Visible = true;
    }

    /// <summary>
    /// Filtered grid export that always writes into the current active sheet.
    /// </summary>
    public void ExportData(DataGridView dgv, Func<DataRow, bool> predicate)
      => ExportData(dgv, false, predicate);

    /// <summary>
    /// Only grids whose DataSource is a BindingSource whose List is a DataView are handled; any
    /// other binding reaches the final else and throws NotSupportedException. Values come from the
    /// DataRow behind each grid row, so the grid's own row order and the rows it shows decide what
    /// is exported, and the predicate can drop more.
    /// </summary>
    public void ExportData(DataGridView dgv, 
                           bool asNewSheet,
                           Func<DataRow, bool> predicate = null)
    {
      var bindingSource = dgv.DataSource as BindingSource;
      var dataview = 
        bindingSource == null 
          ? null 
          : bindingSource.List as DataView;
      var dt = dataview == null ? null : dataview.Table;
      var isDataGridViewUsingDataTable = dt != null;

      // Adds one worksheet after the current last sheet; Excel makes the added sheet active, so
      // the ActiveSheet read below targets it.
      if (asNewSheet)
        _workbook.Sheets.Add(
          System.Reflection.Missing.Value,
          _workbook.Sheets[_workbook.Sheets.Count],
          1,
          Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);

      var sheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.ActiveSheet;
      // cell moves right one column per kept DataColumn, so column formats line up with the output
      // columns even when source columns are dropped.
      var cell = sheet.Range["A1"];

      if (isDataGridViewUsingDataTable)
      {
        foreach (DataColumn col in dt.Columns)
        {
          // Must come before any Caption[0] read below: empty captions are dropped here, so every
          // remaining caption has a first character.
          if (ColumnShouldBeRemoved(col))
            continue;

          // Caption markers pick the format: ':' gives date plus time on DateTime columns, '\''
          // keeps string columns out of Text, '@' keeps Decimal and double columns out of
          // Accounting, and everything else gets General. TimeSpan columns get no Time format in
          // this overload.
          if (col.DataType == typeof(DateTime))
            cell.EntireColumn.NumberFormat =
              col.Caption[0] == ':'
                ? NumberFormats.DateTime
                : NumberFormats.ShortDate;
          else if (col.DataType == typeof(string) &&
              col.Caption[0] != '\'')
            cell.EntireColumn.NumberFormat = NumberFormats.Text;
          else if ((col.DataType == typeof(Decimal) ||
                    col.DataType == typeof(double)) &&
                   col.Caption[0] != '@')
            cell.EntireColumn.NumberFormat = 
              NumberFormats.Accounting;
          else
            cell.EntireColumn.NumberFormat = NumberFormats.General;
          cell = cell.Next;
        }
        // Applied after the column formats, so row 1 is Text, bold and centred whatever format its
        // column received.
        var titleRow = sheet.Range["A1"].EntireRow;
        titleRow.NumberFormat = NumberFormats.Text;
        titleRow.Font.Bold = true;
        titleRow.HorizontalAlignment = Microsoft.Office.Interop.Excel.Constants.xlCenter;

        cell = sheet.Range["A1"];

        // Pairs each kept column with its original index so values are read from ItemArray by
        // source position while landing in consecutive output columns; e.g. if column 1 of 3 is
        // dropped, output columns 1 and 2 read source indexes 0 and 2.
        var cols = Enumerable
                     .Range(0, dt.Columns.Count)
                     .Where(i => !ColumnShouldBeRemoved(dt.Columns[i]))
                     .Select(i => new { Index = i, Column = dt.Columns[i] })
                     .ToArray();

        var colCount = cols.Count();

        var headers = new object[1, colCount];
        for (var i = 0; i < colCount; i++)
        {
          try
          {
            var colHeader = GetColumnHeader(cols[i].Column);
            // A null or empty mapped header, such as an unset custom field name, is written as (No
            // Title).
            headers[0, i] =
              colHeader.IsNullOrEmpty()
                ? "(No Title)"
                : colHeader;
          }
          catch (Exception ex)
          {
            ErrorLog.DumpException(ex, "Excel export - Get column header for column " + i);
            // The leading apostrophe makes Excel keep the cell as a literal text label.
            headers[0, i] = "'ERROR!";
          }
        }
        // All headers go out in one assignment spanning A1 to row 1 of the last output column.
        sheet.Range[ExcelAddress(1, 1), ExcelAddress(1, colCount)].Value2 = headers;

        var written = 0;
        // i is the grid index of the first row in the current batch.
        for (var i = 0; i < dgv.Rows.Count; i += MAX_BATCH_SIZE)
        {
          var rowCnt = Math.Min(dgv.Rows.Count - i, MAX_BATCH_SIZE);

          // Sized for the whole batch, but vi only advances for rows that are actually filled, so
          // skipped rows leave no gaps and only array rows 0 to vi-1 are aimed at the sheet.
          var cells = new object[rowCnt, colCount];
          var vi = 0;
          for (var gi = 0; gi < rowCnt; gi++)
          {
            var row = dgv.Rows[gi + i];

            var view = row.DataBoundItem as DataRowView;
            // Grid rows without a DataRowView behind them are passed over without advancing vi or
            // raising progress.
            if (view == null)
              continue;

            var dataRow = view.Row;

            // A row rejected by the predicate is skipped entirely, including its progress event.
            if (predicate != null && !predicate(dataRow))
              continue;

            for (var j = 0; j < colCount; j++)
            {
              try
              {
                var dict = cols[j];
                // Captions with a marker and bool columns go through InterpretColumnValue; all
                // other values are written as stored.
                cells[vi, j] =
                  IsInterpretedValue(cols[j].Column)
                  ? InterpretColumnValue(cols[j].Column, dataRow.ItemArray[dict.Index])
                  : dataRow.ItemArray[dict.Index];

                // UTC values are shifted to local time before Excel receives them.
                if (cells[vi, j] is DateTime && ((DateTime)cells[vi, j]).Kind == DateTimeKind.Utc)
                {
                  cells[vi, j] = ((DateTime)cells[vi, j]).ToLocalTime();
                }

                // Dates whose OLE Automation value is negative fall before the earliest date Excel
                // shows; throwing sends them to the catch below, which marks only this cell.
                if (cells[vi, j] is DateTime && ((DateTime)cells[vi, j]).ToOADate() < 0)
                  throw new ArgumentOutOfRangeException("Date value out of range for display in Office");
                // Example: a 1,000-character string becomes its first 908 characters plus ..., 911
                // in all, and a warning naming the grid row and output column is logged; strings
                // of 911 characters or fewer pass unchanged.
                if (ShouldTruncateStrings &&
                    cells[vi, j] is string &&
                    ((string)cells[vi, j]).Length >= 912)
                {
                  cells[vi, j] = ((string)cells[vi, j]).Substring(0, 908) + "...";
                  ErrorLog.WriteError(
                    "(Warning) String truncated for row " + (gi + i) +
                    ", col " + j + ". The current version of Excel does not " +
                    "support exporting strings of length 912 or greater.",
                    "Excel export");
                }
              }
              catch (Exception ex)
              {
                // A failure in one cell is logged and shown as 'ERROR! in that cell, and the loop
                // carries on with the next column, so one bad value does not stop the export.
                ErrorLog.DumpException(ex, "Excel export - Get cell value for row " + (gi + i) + ", col " + j);
                cells[vi, j] = "'ERROR!";
              }
            }
            vi++;

            // Example: with 2,500 grid rows, grid row index 1,249 reports 100 * 1,250 / 2,500 =
            // 50.
            OnProgressChanged(
              new ProgressChangedEventArgs(
                100 * (gi + i + 1) / dgv.Rows.Count, 
                null));
          }
          // The target spans sheet rows 2 + written to vi + written + 1; row 1 holds the headers.
          // For written = 1,000 and vi = 1,000 this is rows 1002 to 2001.
          if (vi > 0)
            sheet.Range[
              ExcelAddress(2 + written, 1),
              ExcelAddress(vi + written + 1, colCount)]
            .Value2 = cells;
          // written counts only rows placed on the sheet, so the next batch starts directly
          // beneath them even when rows were skipped.
          written += vi;
        }

        // Autofits the whole width of each output column; a failure is logged for that column and
        // the rest are still sized.
        for (var col = 1; col <= colCount; col++)
        {
          try
          {
            var column =
              (Microsoft.Office.Interop.Excel.Range)
                sheet.Range[
                  ExcelAddress(1, col),
                  System.Reflection.Missing.Value];
            column.EntireColumn.AutoFit();
          }
          catch (Exception ex)
          {
            ErrorLog.DumpException(ex, "Excel export - autosizing column " + col);
          }
        }
      }
      else
        throw new NotSupportedException();
    }

    /// <summary>
    /// Drops columns with no caption and, when the configuration is not multi-location, the two
    /// Location captions by exact match. Both exports use it for formats, headers and values alike,
    /// which keeps all three aligned.
    /// </summary>
    private static bool ColumnShouldBeRemoved(DataColumn col)
    {
      if (col.Caption.IsNullOrEmpty())
        return true;

      if (!Globals.Configuration.MultiLocation)
        if (col.Caption == "Location" ||
            col.Caption == "%LOCATION_NO%")
          return true;

      return false;
    }

    public void ExportData(DataGridView dgv) => ExportData(dgv, false);
    public void ExportData(DataTable dt, bool asNewSheet) => 
      ExportData(dt, asNewSheet, null);
    public void ExportData(DataTable dt, Func<DataRow, bool> predicate) => ExportData(dt, false, predicate);
    /// <summary>
    /// Same pipeline as the grid overload, but over every row of the table in table order, with two
    /// extra steps: TimeSpan columns get the Time format and are written as fractions of a day, and
    /// DBNull values are written as empty strings.
    /// </summary>
    public void ExportData(DataTable dt, bool asNewSheet, Func<DataRow, bool> predicate)
    {
      if (asNewSheet)
        _workbook.Sheets.Add(
          System.Reflection.Missing.Value,
          _workbook.Sheets[_workbook.Sheets.Count],
          1,
          Microsoft.Office.Interop.Excel.XlSheetType.xlWorksheet);

      var sheet = (Microsoft.Office.Interop.Excel.Worksheet)_workbook.ActiveSheet;
      var cell = sheet.Range["A1"];

      foreach (DataColumn col in dt.Columns)
      {
        if (ColumnShouldBeRemoved(col))
          continue;

        // Same caption rules as the grid export, plus the Time format for TimeSpan columns.
        if (col.DataType == typeof(DateTime))
          cell.EntireColumn.NumberFormat =
            col.Caption[0] == ':'
              ? NumberFormats.DateTime
              : NumberFormats.ShortDate;
        else if (col.DataType == typeof(TimeSpan))
          cell.EntireColumn.NumberFormat = 
            NumberFormats.Time;
        else if (col.DataType == typeof(string) &&
            col.Caption[0] != '\'')
          cell.EntireColumn.NumberFormat = NumberFormats.Text;
        else if ((col.DataType == typeof(Decimal) ||
                  col.DataType == typeof(double)) &&
                 col.Caption[0] != '@')
          cell.EntireColumn.NumberFormat =
            NumberFormats.Accounting;
        else
          cell.EntireColumn.NumberFormat = NumberFormats.General;

        cell = cell.Next;
      }

      var titleRow = sheet.Range["A1"].EntireRow;
      titleRow.NumberFormat = NumberFormats.Text;
      titleRow.Font.Bold = true;
      titleRow.HorizontalAlignment = 
        Microsoft.Office.Interop.Excel.Constants.xlCenter;
      
      var cols = Enumerable
                   .Range(0, dt.Columns.Count)
                   .Where(i => !ColumnShouldBeRemoved(dt.Columns[i]))
                   .Select(i => new { Index = i, Column = dt.Columns[i] })
                   .ToArray();

      var colCount = cols.Count();

      var headers = new object[1, colCount];
      for (var i = 0; i < colCount; i++)
      {
        try
        {
          var colHeader = GetColumnHeader(cols[i].Column);
          headers[0, i] =
            colHeader.IsNullOrEmpty()
              ? "(No Title)"
              : colHeader;
        }
        catch (Exception ex)
        {
          ErrorLog.DumpException(ex, "Excel export - Get column header for column " + i);
          headers[0, i] = "'ERROR!";
        }
      }
      sheet.Range[ExcelAddress(1, 1), ExcelAddress(1, colCount)].Value2 = headers;

      var written = 0;
      for (var i = 0; i < dt.Rows.Count; i += MAX_BATCH_SIZE)
      {
        var rowCnt = Math.Min(dt.Rows.Count - i, MAX_BATCH_SIZE);

        var cells = new object[rowCnt, colCount];
        var vi = 0;
        for (var gi = 0; gi < rowCnt; gi++)
        {
          // Rows come straight from dt.Rows in table order; no DataView sort or filter applies
          // here, only the predicate.
          var dataRow = dt.Rows[gi + i];
          
          if (predicate != null && !predicate(dataRow))
            continue;

          for (var j = 0; j < colCount; j++)
          {
            try
            {
              var dict = cols[j];
              cells[vi, j] =
                IsInterpretedValue(cols[j].Column)
                ? InterpretColumnValue(cols[j].Column, dataRow.ItemArray[dict.Index])
                : dataRow.ItemArray[dict.Index];

              if (cells[vi, j] is DateTime &&
                  ((DateTime)cells[vi, j]).Kind == DateTimeKind.Utc)
              {
                cells[vi, j] = ((DateTime)cells[vi, j]).ToLocalTime();
              }

              // DBNull becomes an empty string, and the date range and TimeSpan steps below are
              // then skipped for that cell.
              if (cells[vi, j] is DBNull)
                cells[vi, j] = "";
              else
              {
                if (cells[vi, j] is DateTime &&
                    ((DateTime)cells[vi, j]).ToOADate() < 0)
                  throw new ArgumentOutOfRangeException(
                    "Date value out of range for display in Office");
                // Example: a 6-hour TimeSpan becomes 0.25 days, which the Time column format shows
                // as 6:00:00 AM.
                if (cells[vi, j] is TimeSpan)
                  cells[vi, j] = ((TimeSpan)cells[vi, j]).TotalDays;
              }

              if (ShouldTruncateStrings &&
                  cells[vi, j] is string &&
                  ((string)cells[vi, j]).Length >= 912)
              {
                cells[vi, j] = ((string)cells[vi, j]).Substring(0, 908) + "...";
                ErrorLog.WriteError(
                  string.Format(
                    "(Warning) String truncated for row {0}, " +
                    "col {1}. The current version of Excel does not " +
                    "support exporting strings of length 912 or greater.",
                    gi + i, j),
                  "Excel export");
              }
            }
            catch (Exception ex)
            {
              ErrorLog.DumpException(ex, string.Format("Excel export - Get cell value for row {0}, col {1}", gi + i, j));
              cells[vi, j] = "'ERROR!";
            }
          }
          vi++;

          // The percentage is based on dt.Rows.Count, so rows skipped by the predicate still move
          // the count forward for later rows.
          OnProgressChanged(
            new ProgressChangedEventArgs(
              100 * (gi + i + 1) / dt.Rows.Count,
              null));
        }
        // Same placement as the grid export: each batch lands directly below the rows already
        // written, starting at row 2.
        if (vi > 0)
          sheet.Range[
            ExcelAddress(2 + written, 1),
            ExcelAddress(vi + written + 1, colCount)]
          .Value2 = cells;
        written += vi;
      }

      for (var col = 1; col <= colCount; col++)
      {
        try
        {
          var column =
            (Microsoft.Office.Interop.Excel.Range)
              sheet.Range[
                ExcelAddress(1, col),
                System.Reflection.Missing.Value];
          column.EntireColumn.AutoFit();
        }
        catch (Exception ex)
        {
          ErrorLog.DumpException(ex, "Excel export - autosizing column " + col);
        }
      }
    }

    public void ExportData(DataTable dt) => ExportData(dt, false);

    /// <summary>
    /// True for captions starting with '%', '^' or '\'', and for any bool column whatever its
    /// caption; an empty caption returns false before Caption[0] is read.
    /// </summary>
    private static bool IsInterpretedValue(DataColumn col) {
      if (col.Caption.IsNullOrEmpty())
        return false;

      return col.Caption[0] == '%' ||
             col.Caption[0] == '^' ||
             col.Caption[0] == '\'' ||
             col.DataType == typeof(bool);
    }

    /// <summary>
    /// Bools become Yes/No, '\'' and '^' columns are kept as text, and '%' columns holding a
    /// location, country or enum number show its name.
    /// </summary>
    private static object InterpretColumnValue(DataColumn col, object value) {
      // Null and DBNull pass through unchanged, so missing values are never turned into Yes/No,
      // text or names.
      if (value == null || value == DBNull.Value)
        return value;
      // Tested before the caption, so bool columns become Yes or No under any caption.
      if (value is bool)
        return (bool)value ? "Yes" : "No";
      // Any caption reaching here without '%' starts with '^' or '\''; the leading apostrophe
      // makes Excel store the value as text, so 00123 stays 00123 instead of becoming 123.
      if (col.Caption[0] != '%')
        return "'" + value;

      Type enumType = null;
      // Matched case-insensitively through ToUpper. Location and country numbers are looked up in
      // configuration tables, giving null when no row matches; the listed status and type captions
      // pick an enum type, and any other '%' caption leaves enumType null.
      switch (col.Caption.ToUpper()) {
        case "%LOCATION_NO%": return Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(Convert.ToInt32(value))?.LOCATION_NAME;
        case "%COUNTRY_NO%":  return Globals.Configuration.DataTables.COUNTRY.FindByCOUNTRY_NO(Convert.ToInt32(value))?.COUNTRY_NAME;
        case "%AGENT_STATUS%":   enumType = typeof(StarsDB.Enums.AgentStatus); break;
        case "%AIRPORT_STATUS%": enumType = typeof(StarsDB.Enums.AirportStatus); break;
        case "%FAMILY_STATUS%":  enumType = typeof(StarsDB.Enums.FamilyStatus); break;
        case "%PRODUCT_STATUS%": enumType = typeof(StarsDB.Enums.ProductStatus); break;
        case "%ENROL_STATUS%":   enumType = typeof(StarsDB.Enums.EnrolmentStatus); break;
        case "%OFFER_STATUS%":   enumType = typeof(StarsDB.Enums.OfferStatus); break;
        case "%TEACHER_STATUS%": enumType = typeof(StarsDB.Enums.TeacherStatus); break;
        case "%USER_STATUS%":    enumType = typeof(StarsDB.Enums.UserStatus); break;
        case "%HS_STATUS%":      enumType = typeof(StarsDB.Enums.HomestayStatus); break;
        case "%TOUR_GROUP_STATUS%": enumType = typeof(StarsDB.Enums.TourGroupStatus); break;
        case "%PRODUCT_TYPE%":   enumType = typeof(StarsDB.Enums.ProductType); break;
        case "%CRT_TYPE%":       enumType = typeof(StarsDB.Enums.FacultyType); break;
        case "%TAX_OPTION_NO%":  enumType = typeof(StarsDB.Enums.TaxOption); break;
        case "%COMMISSION_TAX_OPTION%": enumType = typeof(StarsDB.Enums.CommissionTaxOption); break;
        case "%FAMILY_PAYMENT_TYPE%": enumType = typeof(StarsDB.Enums.FamilyPaymentType); break;
        case "%AGENT_PAYMENT_TYPE%":  enumType = typeof(StarsDB.Enums.AgentPaymentType); break;
        case "%OS%":             enumType = typeof(StarsDB.Enums.StudentType); break;
        case "%COMMISSION_PAYMENT_SOURCE_TYPE%": enumType = typeof(StarsDB.Enums.AgentCommissionPaymentSourceType); break;
      }
      // The value is first converted to the enum's underlying type because IsDefined requires that
      // exact type; values with no matching member, and captions with no enum, are returned as
      // they came.
      if (enumType == null || !Enum.IsDefined(enumType, Convert.ChangeType(value, Enum.GetUnderlyingType(enumType))))
        return value;
      // A defined number is turned into its enum member and shown by its GetDescription text.
      return ((Enum)Enum.ToObject(enumType, value)).GetDescription();
    }

    /// <summary>
    /// An empty caption is returned as it is; both exports drop such columns before asking for
    /// headers.
    /// </summary>
    private static string GetColumnHeader(DataColumn col) {
      if (col.Caption.IsNullOrEmpty())
        return col.Caption;

      // Only the marker character is removed, so a caption ':Start' is headed Start.
      if (col.Caption[0] == '@' || col.Caption[0] == '^' || col.Caption[0] == '\'' || col.Caption[0] == ':')
        return col.Caption.Substring(1);
            
      // Case-insensitive: $...$ captions become the configured custom field or class session
      // names, some with a fixed suffix such as ' - Teacher', and %...% captions become a fixed
      // label.
      switch (col.Caption.ToUpper()) {
        case "$STUDENT_1$": return Globals.Configuration.CustomFields.Student.Field1;
        case "$STUDENT_2$": return Globals.Configuration.CustomFields.Student.Field2;
        case "$STUDENT_3$": return Globals.Configuration.CustomFields.Student.Field3;
        case "$STUDENT_4$": return Globals.Configuration.CustomFields.Student.Field4;
        case "$STUDENT_5$": return Globals.Configuration.CustomFields.Student.Field5;
        case "$STUDENT_6$": return Globals.Configuration.CustomFields.Student.Field6;
        case "$STUDENT_7$": return Globals.Configuration.CustomFields.Student.Field7;
        case "$STUDENT_8$": return Globals.Configuration.CustomFields.Student.Field8;
        case "$STUDENT_9$": return Globals.Configuration.CustomFields.Student.Field9;
        case "$STUDENT_10$": return Globals.Configuration.CustomFields.Student.Field10;
        case "$FAMILY_1$": return Globals.Configuration.CustomFields.Provider.Field1;
        case "$FAMILY_2$": return Globals.Configuration.CustomFields.Provider.Field2;
        case "$FAMILY_3$": return Globals.Configuration.CustomFields.Provider.Field3;
        case "$FAMILY_4$": return Globals.Configuration.CustomFields.Provider.Field4;
        case "$FAMILY_5$": return Globals.Configuration.CustomFields.Provider.Field5;
        case "$FAMILY_6$": return Globals.Configuration.CustomFields.Provider.Field6;
        case "$FAMILY_7$": return Globals.Configuration.CustomFields.Provider.Field7;
        case "$FAMILY_8$": return Globals.Configuration.CustomFields.Provider.Field8;
        case "$FAMILY_9$": return Globals.Configuration.CustomFields.Provider.Field9;
        case "$FAMILY_10$": return Globals.Configuration.CustomFields.Provider.Field10;
        case "$TOUR_STUDENT_1$": return Globals.Configuration.CustomFields.TourGroupStudent.Field1;
        case "$TOUR_STUDENT_2$": return Globals.Configuration.CustomFields.TourGroupStudent.Field2;
        case "$TOUR_STUDENT_3$": return Globals.Configuration.CustomFields.TourGroupStudent.Field3;
        case "$TOUR_STUDENT_4$": return Globals.Configuration.CustomFields.TourGroupStudent.Field4;
        case "$TOUR_STUDENT_5$": return Globals.Configuration.CustomFields.TourGroupStudent.Field5;
        case "$TOUR_STUDENT_6$": return Globals.Configuration.CustomFields.TourGroupStudent.Field6;
        case "$TOUR_STUDENT_7$": return Globals.Configuration.CustomFields.TourGroupStudent.Field7;
        case "$TOUR_STUDENT_8$": return Globals.Configuration.CustomFields.TourGroupStudent.Field8;
        case "$TOUR_STUDENT_9$": return Globals.Configuration.CustomFields.TourGroupStudent.Field9;
        case "$TOUR_STUDENT_10$": return Globals.Configuration.CustomFields.TourGroupStudent.Field10;
        case "$ENROL_1$": return Globals.Configuration.CustomFields.Enrol.Field1;
        case "$ENROL_2$": return Globals.Configuration.CustomFields.Enrol.Field2;
        case "$ENROL_3$": return Globals.Configuration.CustomFields.Enrol.Field3;
        case "$ENROL_4$": return Globals.Configuration.CustomFields.Enrol.Field4;
        case "$ENROL_5$": return Globals.Configuration.CustomFields.Enrol.Field5;
        case "$ENROL_6$": return Globals.Configuration.CustomFields.Enrol.Field6;
        case "$ENROL_7$": return Globals.Configuration.CustomFields.Enrol.Field7;
        case "$ENROL_8$": return Globals.Configuration.CustomFields.Enrol.Field8;
        case "$ENROL_9$": return Globals.Configuration.CustomFields.Enrol.Field9;
        case "$ENROL_10$": return Globals.Configuration.CustomFields.Enrol.Field10;
        case "$AGENT_1$": return Globals.Configuration.CustomFields.Agent.Field1;
        case "$AGENT_2$": return Globals.Configuration.CustomFields.Agent.Field2;
        case "$AGENT_3$": return Globals.Configuration.CustomFields.Agent.Field3;
        case "$AGENT_4$": return Globals.Configuration.CustomFields.Agent.Field4;
        case "$AGENT_5$": return Globals.Configuration.CustomFields.Agent.Field5;
        case "$AGENT_6$": return Globals.Configuration.CustomFields.Agent.Field6;
        case "$AGENT_7$": return Globals.Configuration.CustomFields.Agent.Field7;
        case "$AGENT_8$": return Globals.Configuration.CustomFields.Agent.Field8;
        case "$AGENT_9$": return Globals.Configuration.CustomFields.Agent.Field9;
        case "$AGENT_10$": return Globals.Configuration.CustomFields.Agent.Field10;
        case "$SESSION_1$":         return Globals.Configuration.ClassSessions.Class1;
        case "$SESSION_2$":         return Globals.Configuration.ClassSessions.Class2;
        case "$SESSION_3$":         return Globals.Configuration.ClassSessions.Class3;
        case "$SESSION_4$":         return Globals.Configuration.ClassSessions.Class4;
        case "$SESSION_5$":         return Globals.Configuration.ClassSessions.Class5;
        case "$SESSION_6$":         return Globals.Configuration.ClassSessions.Class6;
        case "$SESSION_7$":         return Globals.Configuration.ClassSessions.Class7;
        case "$SESSION_8$":         return Globals.Configuration.ClassSessions.Class8;
        case "$SESSION_1+CLASS$":   return Globals.Configuration.ClassSessions.Class1 + " - Class";
        case "$SESSION_2+CLASS$":   return Globals.Configuration.ClassSessions.Class2 + " - Class";
        case "$SESSION_3+CLASS$":   return Globals.Configuration.ClassSessions.Class3 + " - Class";
        case "$SESSION_4+CLASS$":   return Globals.Configuration.ClassSessions.Class4 + " - Class";
        case "$SESSION_5+CLASS$":   return Globals.Configuration.ClassSessions.Class5 + " - Class";
        case "$SESSION_6+CLASS$":   return Globals.Configuration.ClassSessions.Class6 + " - Class";
        case "$SESSION_7+CLASS$":   return Globals.Configuration.ClassSessions.Class7 + " - Class";
        case "$SESSION_8+CLASS$":   return Globals.Configuration.ClassSessions.Class8 + " - Class";
        case "$SESSION_1+TEACHER$": return Globals.Configuration.ClassSessions.Class1 + " - Teacher";
        case "$SESSION_2+TEACHER$": return Globals.Configuration.ClassSessions.Class2 + " - Teacher";
        case "$SESSION_3+TEACHER$": return Globals.Configuration.ClassSessions.Class3 + " - Teacher";
        case "$SESSION_4+TEACHER$": return Globals.Configuration.ClassSessions.Class4 + " - Teacher";
        case "$SESSION_5+TEACHER$": return Globals.Configuration.ClassSessions.Class5 + " - Teacher";
        case "$SESSION_6+TEACHER$": return Globals.Configuration.ClassSessions.Class6 + " - Teacher";
        case "$SESSION_7+TEACHER$": return Globals.Configuration.ClassSessions.Class7 + " - Teacher";
        case "$SESSION_8+TEACHER$": return Globals.Configuration.ClassSessions.Class8 + " - Teacher";
        case "$SESSION_1+ROOM$":    return Globals.Configuration.ClassSessions.Class1 + " - Room";
        case "$SESSION_2+ROOM$":    return Globals.Configuration.ClassSessions.Class2 + " - Room";
        case "$SESSION_3+ROOM$":    return Globals.Configuration.ClassSessions.Class3 + " - Room";
        case "$SESSION_4+ROOM$":    return Globals.Configuration.ClassSessions.Class4 + " - Room";
        case "$SESSION_5+ROOM$":    return Globals.Configuration.ClassSessions.Class5 + " - Room";
        case "$SESSION_6+ROOM$":    return Globals.Configuration.ClassSessions.Class6 + " - Room";
        case "$SESSION_7+ROOM$":    return Globals.Configuration.ClassSessions.Class7 + " - Room";
        case "$SESSION_8+ROOM$":    return Globals.Configuration.ClassSessions.Class8 + " - Room";
        case "%LOCATION_NO%":     return "Location";
        case "%CATEGORY_NO%":     return "Category";
        case "%COUNTRY_NO%":      return "Country";
        case "%LANGUAGE_NO%":     return "Language";
        case "%AGENT_STATUS%":
        case "%AIRPORT_STATUS%":
        case "%COURSE_STATUS%":
        case "%CRT_STATUS%":
        case "%FAMILY_STATUS%":
        case "%PRODUCT_STATUS%":
        case "%ENROL_STATUS%":
        case "%MODULE_STATUS%":
        case "%OFFER_STATUS%":
        case "%TEACHER_STATUS%":
        case "%ROOM_STATUS%":
        case "%USER_STATUS%":
        case "%HS_STATUS%":
        case "%TOUR_GROUP_STATUS%":
                                  return "Status";
        case "%CLASS_TYPE%":      return "Level";
        case "%PRODUCT_TYPE%":
        case "%SCHEDULE_TYPE_NO%":return "Type";
        case "%CRT_TYPE%":        return "Faculty Type";
        case "%TAX_OPTION_NO%":
        case "%COMMISSION_TAX_OPTION%":
                                  return "Tax Option";
        case "%FEE_DEF_NO%":      return "Fee Type";
        case "%CHANGE_TYPE_NO%":  return "Change Type";
        case "%RATE_OPTION_NO%":  return "Billing Option";
        case "%SESSION_NO%":      return "Session";
        case "%FAMILY_PAYMENT_TYPE%":
        case "%AGENT_PAYMENT_TYPE%":
                                  return "Payment Type";
        case "%OFFER_CHANGE_STATUS%":
                                  return "Change";
        case "%DEBIT_TYPE_NO%":   return "Payment Method";
        case "%ABSENCE_COUNTED%": return "Attendance";
        case "%MODULE_WEEKS%":    return "Total Weeks";
        case "%MODULE_MODULES%":  return "Total Lessons";
        case "%PAY_TYPE_NO%":     return "Payment Method";
        case "%INSURANCE_TYPE%":  return "Insurance Type";
        case "%AVETMISS_OUTCOME%":return "Outcome";
        case "%OS%":              return "Student Type";
        case "%COMMISSION_PAYMENT_SOURCE_TYPE%":
                                  return "Source";
      }
      // Captions with no marker and no match are used as the header unchanged.
      return col.Caption;
    }
  
    /// <summary>
    /// Adds a new workbook based on the template file at templatePath; its windows are left as
    /// Excel opens them, unlike NewWorkbook.
    /// </summary>
    public static ExcelDocument FromTemplate(string templatePath)
    {
      var result = new ExcelDocument();
      result._workbook = result._excel.Workbooks.Add(templatePath);
      return result;
    }

    /// <summary>
    /// Creates an empty workbook with initialSheets worksheets, rejecting counts below 1 before
    /// Excel is touched.
    /// </summary>
    public static ExcelDocument NewWorkbook(int initialSheets = 1)
    {
      if (initialSheets < 1)
        throw new ArgumentOutOfRangeException("initialSheets", 
          "Number of sheets must be at least 1");

      var result = new ExcelDocument();
      // Excel's SheetsInNewWorkbook setting is changed only around Workbooks.Add and then set
      // back, so the user's own default is kept.
      var tmp = result._excel.SheetsInNewWorkbook;
      result._excel.SheetsInNewWorkbook = initialSheets;
      result._workbook = result._excel.Workbooks.Add(System.Reflection.Missing.Value);
      // The windows stay hidden until ShowDocument unhides them.
      foreach (Microsoft.Office.Interop.Excel.Window wnd in result._workbook.Windows)
        wnd.Visible = false;
      result._excel.SheetsInNewWorkbook = tmp;

      return result;
    }
    
    /// <summary>
    /// Turns a 1-based row and column into an A1-style address with one or two column letters,
    /// covering columns 1 to 702 (A to ZZ). Example: column 28 gives col 27, b = 1 so 'A', then 27
    /// % 26 = 1 gives 'B', and row 5 makes AB5.
    /// </summary>
    private static string ExcelAddress(int row, int column)
    {
      var sb = new StringBuilder(5);
      
      var col = column - 1;

      //Number of carries of 26 that our column index has
      var b = col / 26;
      if (b > 0)
        sb.Append((char)('A' + (b - 1)));
      
      //The leftover offset from above
      sb.Append((char)('A' + col % 26));

      //And the row
      sb.Append(row);
      return sb.ToString();
    }

    /// <summary>
    /// Excel number format strings applied to whole columns by both exports.
    /// </summary>
    private static class NumberFormats
    {
      public static string Text { get { return "@"; } }
      /// <summary>
      /// Excel's accounting layout in four semicolon-separated sections: positive, negative in
      /// brackets, zero as a dash, and text.
      /// </summary>
      public static string Accounting
      {
        get { return "_($* #,##0.00_);_($* (#,##0.00);_($* \"-\"??_);_(@_)"; }
      }
      /// <summary>
      /// Follows the current culture's short date pattern, so dates appear as the machine's
      /// regional settings show them.
      /// </summary>
      public static string ShortDate
      {
        get { return DateTimeFormatInfo.CurrentInfo.ShortDatePattern; }
      }
      /// <summary>
      /// Short date plus short time; the .NET tt designator is replaced by Excel's AM/PM, e.g. h:mm
      /// tt becomes h:mm AM/PM.
      /// </summary>
      public static string DateTime
      {
        get
        {
          return
            DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + 
            DateTimeFormatInfo.CurrentInfo.ShortTimePattern.Replace("tt", "AM/PM");
        }
      }
      public static string General { get { return "General"; } }
      public static string Time { get { return @"[$-F400]h:mm:ss AM/PM"; } }
    }

    private bool _disposed = false;
    /// <summary>
    /// Releases the workbook and application COM references and clears both fields; it calls
    /// neither Close nor Quit. A second call finds both fields null and only sets _disposed again.
    /// </summary>
    public void Dispose() {
      if (_workbook != null) {
        Marshal.FinalReleaseComObject(_workbook);
        _workbook = null;
      }

      if (_excel != null) {
        Marshal.FinalReleaseComObject(_excel);
        _excel = null;
      }

      _disposed = true;
    }
  }
}
