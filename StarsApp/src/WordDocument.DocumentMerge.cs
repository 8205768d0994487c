namespace SelnoVel.Stars
{
    using System;
    using System.IO;
    using Microsoft.Office.Interop.Word;

    /// <summary>
    /// The word document.
    /// </summary>
    internal partial class WordDocument
    {
        /// <summary>
        /// Merges a document into this one, where the specified document is merged
        /// into the end of this one.
        /// </summary>
        /// <param name="doc">The document to append to the end of this one.</param>
        /// <param name="appendPageBreak">
        /// If True, a page break will be added to the end of this document prior to
        /// appending the second document.
        /// </param>
        public void MergeDocumentInto(WordDocument doc, bool appendPageBreak)
        {
            // Save the existing document to a temporary file because the merge process
            // overwrites it.
            var filename = Path.GetTempFileName();
            // GetTempFileName creates an empty file, which SaveAs overwrites. After this call the
            // open document is bound to that path, so the file stays locked until Close.
            _document.SaveAs(FileName: filename, AddToRecentFiles: false);

            // Move to the end of the body of the second document
            if (appendPageBreak)
            {
                // End - 1 places the range before the final paragraph mark, which must stay last
                // in the body. A next-page section break starts the inserted content on a new
                // page.
                doc._document.Range(doc._document.Content.End - 1, doc._document.Content.End - 1)
                             .InsertBreak(WdBreakType.wdSectionBreakNextPage);
            }

            // Insert the content of this document
            doc._document.Range(doc._document.Content.End - 1, doc._document.Content.End - 1)
                         .InsertFile(filename);

            // Closing must come before the delete, because the open document holds the temporary
            // file.
            Close();

            try
            {
                File.Delete(filename);
            }
            catch (IOException)
            {
                // If it's in use, then sorry, you're gonna have to delete the file yourself.
            }

            // From here this instance wraps the same Word objects as doc, so both refer to one
            // combined document.
            _word = doc._word;
            _document = doc._document;
        }
    }
}
