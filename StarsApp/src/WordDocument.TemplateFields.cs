/*
 * Merges data into a Word document through the interop selection: MergeData puts images at
 * MERGEFIELDs whose name is a key in the photo map, and DoDynamicDataMerge swaps fields named like
 * GROUP(SUFFIX) for text looked up by suffix. Both merge methods copy the field collection with
 * ToList before looping, because replacing or deleting fields changes the live collection. The two
 * name readers only collect bookmark and field names, swallowing interop errors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;
using SelnoVel.Stars.Properties;
using _Application = Microsoft.Office.Interop.Word._Application;

namespace SelnoVel.Stars
{
    internal partial class WordDocument
    {
        // Inserts the photos of each matching merge field into the document.
        private void MergeData(Fields fields, PhotoBookmarks photoBookmarks)
        {
            // Replace the fields.
            foreach (Field field in fields.Cast<Field>().ToList())
            {
                //convert the Word.Field to string
                string code = field.Code.Text.Trim();

                if (code.StartsWith("MERGEFIELD"))
                {
                    // Substring(10) skips the length of "MERGEFIELD", and only the first word is
                    // kept, upper-cased. For example, "MERGEFIELD logo \* MERGEFORMAT" gives
                    // "LOGO".
                    string fieldName = code.Substring(10).Trim().Split(' ')[0].ToUpper();
                    List<Bitmap> images;

                    if (photoBookmarks.TryGetValue(fieldName, out images))
                    {
                        // Selecting the field moves the Word selection there, and the table check
                        // and cell moves below read that selection. Outside a table, all images go
                        // in at the field one after another. Inside a table with an empty list,
                        // the row holding the field is removed.
                        field.Select();

                        if (_word.Selection.Tables.Count == 0)
                        {
                            // we're merging into a simple text or html section
                            foreach (var image in images)
                                InsertImage(image);
                        }
                        else
                        {
                            // we're merging into a table, we need a table cell for each logo beyond the first one
                            if (images.Count == 0) _word.Selection.Rows[1].Delete();
                            else
                            {
                                // The first image goes into the field's own cell, and each later
                                // one moves one cell right first. For example, three images fill
                                // the field's cell and the next two cells.
                                bool first = true;
                                foreach (var image in images)
                                {
                                    if (first)
                                    {
                                        first = false;
                                    }
                                    else
                                    {
                                        _word.Selection.MoveRight(WdUnits.wdCell);
                                    }
                                    InsertImage(image);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void DoDynamicDataMerge(string groupName, WordMergeDynamicData values)
        {
            // The group name becomes pattern text, so regex characters in it act as syntax. The
            // match is not anchored, and the greedy group takes everything up to the last ')'. For
            // example, "ENROLMENTS AND WAIVERS(Adult)" gives the suffix "ADULT".
            var regex = new Regex(groupName + @"\((.*)\)", RegexOptions.IgnoreCase);

            // if there are any fields with the name of the dynamic group (e.g. ENROLMENTS AND WAIVERS) then merge and delete the original field
            IEnumerable storyRanges = _document.StoryRanges;
            foreach (Range storyRange in storyRanges)
            {
                foreach (Field field in storyRange.Fields.Cast<Field>().ToList())
                {
                    string code = field.Code.Text.Trim();

                    if (code.StartsWith("MERGEFIELD"))
                    {
                        // The name is cut at the first backslash, not the first space, so switches
                        // are dropped while spaced group names stay whole. Surrounding quotes are
                        // trimmed.
                        string name = code.Substring(10).Split('\\')[0].Trim().Trim('"');

                        var match = regex.Match(name);
                        if (!match.Success) continue;

                        string suffix = match.Groups[1].Value.ToUpper();

                        string value;
                        // A non-empty value replaces the field with plain text. A missing or empty
                        // value deletes the field, so no matched field is left behind.
                        if (values.TryGetValue(suffix, out value))
                        {
                            field.Select();
                            if (!value.IsNullOrEmpty())
                            {
                                _word.Selection.Text = value;
                            }
                            else field.Delete();
                        }
                        else
                        {
                            field.Delete();
                        }
                    }
                }

            }
        }

        public List<string> GetBookmarkNames()
        {
            var names = new List<string>();
            // If interop throws, the names read so far are returned, possibly none.
            try
            {
                IEnumerable bookmarks = _document.Bookmarks;
                foreach (Bookmark bookmark in bookmarks)
                {
                    names.Add(bookmark.Name);
                }
            }
            catch { }
            return names;
        }

        public HashSet<string> GetAllTemplateFieldNames()
        {
            // The set ignores case and names are upper-cased as well, so a bookmark and a field
            // with the same name count once.
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            // Bookmark-based placeholders (legacy templates)
            try
            {
                IEnumerable bookmarks = _document.Bookmarks;
                foreach (Bookmark b in bookmarks)
                    names.Add(b.Name.ToUpperInvariant());
            }
            catch { }

            // MERGEFIELD tokens across all story ranges (main text, headers, footers)
            try
            {
                IEnumerable storyRanges = _document.StoryRanges;
                foreach (Range storyRange in storyRanges)
                {
                    foreach (Field field in storyRange.Fields)
                    {
                        // Each field has its own try block, so one unreadable field does not end
                        // the scan of its story range.
                        try
                        {
                            string code = field.Code.Text.Trim();
                            if (!code.StartsWith("MERGEFIELD")) continue;
                            // Only the first space-separated word is kept, so multi-word group
                            // names shrink to their first word.
                            string name = code.Substring(10).Trim().Split(' ')[0];
                            // Strip dynamic suffixes e.g. ENROLMENTS AND WAIVERS(something)
                            int parenIdx = name.IndexOfAny(new[] { '(', '[' });
                            // Requiring an index above zero leaves a name that starts with '(' or
                            // '[' unchanged. For example, "LOGO[2]" becomes "LOGO".
                            if (parenIdx > 0) name = name.Substring(0, parenIdx);
                            name = name.Trim().ToUpperInvariant();
                            if (name.Length > 0) names.Add(name);
                        }
                        catch { }
                    }
                }
            }
            catch { }

            return names;
        }
    }
}
