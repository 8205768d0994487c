/*
 * Fills Word tables from data by turning MERGEFIELD codes that match DynamicTableFieldRegex into
 * rows. Each matching field names a table to look up in the bookmarks, plus optional options and
 * column names. Control runs through the shared `_word.Selection`: the field is selected, its row
 * is removed or expanded, and cells are written one after another, so the order of select, delete
 * and add calls matters.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars
{
    partial class WordDocument
    {
        private void MergeData(Fields fields, DynamicTableBookmarks bookmarks)
        {
            // ToList fixes the field list, so the loop walks a stable snapshot while field text
            // and rows are deleted below.
            foreach (Field field in fields.Cast<Field>().ToList())
            {
                var mergeCode = field.Code.Text.Trim();
                if (!mergeCode.StartsWith("MERGEFIELD"))
                    continue;

                // Substring(10) drops the ten-character "MERGEFIELD" keyword before matching the
                // rest.
                var m = DynamicTableFieldRegex.Match(mergeCode.Substring(10).Trim());
                if (!m.Success)
                    continue;

                var tableName = m.Groups["TableName"].Captures[0].Value.Trim().ToUpperInvariant();
                Capture optionsCapture = m.Groups["Options"].Captures.Cast<Capture>().FirstOrDefault();
                var options = optionsCapture == null ? null : optionsCapture.Value;

                var fieldNames = m.Groups["Param"].Captures.Cast<Capture>().Select(c => c.Value.Trim().ToUpperInvariant());
                IDynamicTable table;
                if (!bookmarks.TryGetValue(tableName, out table))
                    continue;

                // A missing or blank option string clears the table's earlier options rather than
                // keeping them.
                var opts = (options ?? string.Empty).Split(OptionsDelimiters, StringSplitOptions.RemoveEmptyEntries);
                if (opts.Any())
                    table.SetOptions(opts, true);
                else
                    table.ClearOptions();

                table.SetFields(fieldNames);
                field.Select();

                // A field that is not inside a Word table is skipped.
                if (_word.Selection.Tables.Count == 0)
                    continue;

                var range = table.Count();
                if (range == 0)
                {
                    // With no data, the template row holding the field is removed.
                    this._word.Selection.Rows[1].Delete();
                }
                else
                {
                    this._word.Selection.Delete();
                    this._word.Selection.SelectCell();

                    var firstRow = this._word.Selection.Rows[1];
                    Row lastRow = null;

                    // The template row counts as one, so a count of 3 adds 2 rows.
                    for (int i = 1; i < range; i++)
                    {
                        // Only the latest added Row is held, and each earlier one is released
                        // first.
                        if (lastRow != null)
                            Marshal.FinalReleaseComObject(lastRow);
                        lastRow = this._word.Selection.Rows.Add();
                    }

                    if (lastRow != null)
                        Marshal.FinalReleaseComObject(lastRow);
                    firstRow.Cells[1].Select();
                    Marshal.FinalReleaseComObject(firstRow);

                    // Cells are written in order, and Next(wdCell) moves right and then wraps to
                    // the next row; a null cell is left blank.
                    foreach (var tableCell in table.GetTableCells())
                    {
                        if (tableCell != null)
                            this._word.Selection.Text = tableCell.ToString();

                        var f = this._word.Selection.Next(WdUnits.wdCell);
                        if (f != null)
                        {
                            f.Select();
                            Marshal.FinalReleaseComObject(f);
                        }
                    }
                }
            }
        }
    }
}
