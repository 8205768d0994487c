using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic;
using Document = Microsoft.Office.Interop.Word.Document;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars
{
    partial class WordDocument
    {
        /// <summary>
        /// Performs "old" Table merge functionality
        /// before the dynamic table bookmark changes were added
        /// </summary>
        /// <param name="tableBookmarks"></param>
        public void DoTableBookmarkMerge(TableBookmarks tableBookmarks)
        {
            // Bookmark names are upper-cased before lookup, so the keys in tableBookmarks must be
            // upper-case for a table to match.
            foreach (Bookmark bm in _document.Bookmarks.Cast<Bookmark>().ToList())
            {
                List<List<KeyValuePair<string, string>>> data;
                if (tableBookmarks.TryGetValue(bm.Name.ToUpper(), out data))
                {
                    bm.Select();
                    //we no longer "clear" table bookmarks - instead delete the next cell, 
                    //since this allows the users to add a "naming header" (ie "1." for option 1 in a table of option lines) 
                    //without the need to delete it
                    if (data.Count == 0)
                    {
                        // With no data the bookmarked row is deleted outright rather than left
                        // holding empty cells.
                        _word.Selection.Rows[1].Delete();
                    }
                    else
                    {
                        // Filling starts at the cell holding the bookmark, so any cells to its
                        // left in that row, such as a naming header, keep their text.
                        _word.Selection.SelectCell();
                        //ensure that we have as many rows as items in the list                  
                        for (int i = 1; i < data.Count; i++)
                        {
                            // The first row already exists, so only Count - 1 rows are added.
                            _word.Selection.Rows.Add();
                        }

                        foreach (var row in data)
                        {
                            foreach (var cell in row)
                            {
                                // Cells are filled in sequence across rows, so every record must
                                // supply exactly as many values as there are cells to fill.
                                _word.Selection.Text = cell.Value;
                                //move to next cell next loop
                                dynamic unit = _word.Selection.Next(WdUnits.wdCell);
                                // Next returns null after the last cell of the table, and the
                                // selection then stays where it is.
                                if (unit != null)
                                {
                                    unit.Select();
                                }
                            }
                        }
                    }
                }
            }
            // Merge fields run after the table rows are built, and StoryRanges covers every story,
            // so fields in headers, footers and text boxes are filled as well.
            foreach (Microsoft.Office.Interop.Word.Range textFrame in _document.StoryRanges)
            {
                MergeData(textFrame.Fields, tableBookmarks);
            }
        }


        public void DoDynamicTableBookmarkMerge(params DynamicTableBookmarks[] tableBookmarks)
        {
            foreach (Microsoft.Office.Interop.Word.Range textFrame in _document.StoryRanges)
            {
                foreach(DynamicTableBookmarks tableBookmark in tableBookmarks)
                    MergeData(textFrame.Fields, tableBookmark);
            }
        }
    }
}
