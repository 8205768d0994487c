using SelnoVel.Stars.Business;
using SelnoVel.Stars.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace SelnoVel.Stars
{
    /// <summary>
    /// This class is responsible for interfacing with Microsoft Word.
    /// </summary>
    ///<remarks>
    ///  Here are links to the MSDN documentation for the various Word Automation classes.
    ///  
    ///  - The Word document class: <see cref = "Microsoft.Office.Interop.Word.Document" /> (http://msdn.microsoft.com/en-us/library/microsoft.office.interop.word.document_members.aspx).
    ///  - The Word application class:  <see cref = "Microsoft.Office.Interop.Word.Application" /> (http://msdn.microsoft.com/en-us/library/microsoft.office.interop.word.application_members.aspx).
    ///  
    ///  It is useful to know much of the functionality pertains to two marker classes "Range" and "Bookmark". 
    ///  Pretty much everything revolves around the instances of these classes:
    /// 
    ///  - Range class: <see cref = "Microsoft.Office.Interop.Word.Range" /> (http://msdn.microsoft.com/en-us/library/microsoft.office.interop.word.range_members.aspx).
    ///  - Bookmark class: <see cref = "Microsoft.Office.Interop.Word.Bookmark" /> (http://msdn.microsoft.com/en-us/library/microsoft.office.interop.word.bookmark_members.aspx).
    ///</remarks>
    internal partial class WordDocument
    {
        /// <summary>
        /// Repeat a given label section, merging some subdocument with it for every sub-document recieved by the method.
        /// Numbered copies of the section (the name followed by 1, 2, ...) are repeated as well.
        /// </summary>
        /// <param name="sectionBookmarkName">The name of the label to repeat.</param>
        /// <param name="data">A list of invoices, one invoice per Label.</param>
        public void DoRepeatSectionMerge(string sectionBookmarkName, IList<Bookmarks> data)
        {
            // The first pass uses the bare name; numbering starts at 1 after it.
            var sectionBookmark = sectionBookmarkName;
            int sectionIndex = 1;

            // Each bookmark is handled in full, copies made and merged and then deleted, before
            // the next numbered name is checked.
            while (_document.Bookmarks.Exists(sectionBookmark))
            {
                // Make sure there are some addresses.
                if (data.Count == 0)
                {
                    // Select the section label. If it holds text, remove it; otherwise remove the bookmark.
                    var firstLabel = _document.Bookmarks[sectionBookmark];
                    // Selecting the bookmark makes the backspace below act on its whole text.
                    firstLabel.Select();
                    if (!firstLabel.Empty)
                    {
                        // A non-empty section is deleted along with its text; only an empty
                        // bookmark needs removing by name.
                        _word.Selection.TypeBackspace();
                    }
                    else
                    {
                        firstLabel.Delete();
                    }
                    // With no records, only the first bookmark found is cleared; numbered copies
                    // are left as they are.
                    return;
                }

                // For all the rest, append a copy of the label after the current one
                // and merge the next entry into the current one.
                for (int i = 0; i < data.Count - 1; i++)
                {
                    // Get the label bookmark's fields, size and content
                    var label = _document.Bookmarks[sectionBookmark];
                    // Fields are captured before the bookmark is moved, so this record merges into
                    // the section the bookmark covered before this copy was added.
                    var labelFields = label.Range.Fields;
                    // Length is taken before any insertion so the moved bookmark can be sized to
                    // the pasted copy, which starts at the selection after the new paragraph.
                    int lableSize = label.End - label.Start;
                    var labelText = label.Range.FormattedText;

                    // Add a copy of the label after the current label
                    _document.Range(label.End, label.End).Select();
                    // The paragraph break keeps each copy on its own line; the selection then sits
                    // at the start of the new paragraph, where the copy is inserted.
                    _word.Selection.TypeParagraph();
                    // An empty range at the selection point receives the formatted copy; the
                    // selection itself stays at the copy's start.
                    _document.Range(_word.Selection.Start, _word.Selection.Start).FormattedText = labelText;

                    // Move the bookmark over the label we've just inserted.
                    _document.Bookmarks.Add(sectionBookmark, _document.Range(_word.Selection.Start, _word.Selection.Start + lableSize));
                    // Merge the data into the previous label.
                    MergeData(labelFields, data[i]);
                }
                // and merge the last data into the last label
                MergeData(_document.Bookmarks[sectionBookmark].Range.Fields, data[data.Count - 1]);
                // remove the seed label bookmark
                _document.Bookmarks[sectionBookmark].Delete();

                // After the base name, looks up numbered copies (name1, name2, ...) in turn; the
                // loop ends at the first missing number, so a gap in the numbering leaves later
                // copies untouched.
                sectionBookmark = sectionBookmarkName + (sectionIndex++).ToString();
            }
        }
    }
}
