using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Word;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Summary description for WordDocument.
    /// </summary>
    partial class WordDocument
    {
        /// <summary>
        /// Merge photos into the document at the bookmarks that have photo data, then
        /// merge the fields of every story range in the document.
        /// </summary>
        public void DoPhotoBookmarkMerge(PhotoBookmarks photoBookmarks)
        {
            foreach (var target in _document.Bookmarks.Cast<object>().ToList())
            {
                var b = (Bookmark)target;
                List<Bitmap> photos;

                // Bookmark names are upper-cased before lookup, so PhotoBookmarks keys must be
                // upper-case to match.
                if (photoBookmarks.TryGetValue(b.Name.ToUpper(), out photos))
                {
                    // InsertImage and the row delete both act on the Word selection, so the
                    // bookmark must be selected first.
                    b.Select();

                    if (b.Range.Tables.Count == 0)
                    {
                        // Where to insert images in a place in the document that isn't in a table
                        foreach (var image in photos)
                        {
                            InsertImage(image);
                        }
                    }
                    else
                    {
                        // With no photos, the first row of the selection is deleted. A bookmark
                        // outside a table with no photos is left unchanged.
                        if (photos.Count == 0)
                        {
                            // Empty table, get rid of it
                            _word.Selection.Rows[1].Delete();
                        }
                        else
                        {
                            // Where to insert images into a table (move to the next cell for each further photo)
                            var firstImageInCell = true;
                            foreach (var image in photos)
                            {
                                if (!firstImageInCell)
                                {
                                    // Each further photo goes one cell to the right, so three
                                    // photos fill the bookmark's cell and the next two cells.
                                    _word.Selection.MoveRight(WdUnits.wdCell);
                                }
                                else
                                {
                                    firstImageInCell = false;
                                }
                                InsertImage(image);
                            }
                        }
                    }
                }
            }

            // Story ranges also cover headers, footers and other text parts whose fields are
            // outside the main body. Photos are placed before this pass.
            foreach (var target in _document.StoryRanges)
            {
                var range = (Range)target;
                MergeData(range.Fields, photoBookmarks);
            }
        }

        /// <summary>
        /// Add an Image at the current selection of the Microsoft Word document. The
        /// specified image is recreated to allow the calling process to manage the
        /// lifecycle of the image (and underlying Stream).
        /// </summary>
        /// <param name="image">Image to add.</param>
        public void InsertImage(Bitmap image)
        {
            // Create a copy of the image so that we can clean up the memory used by it
            var tempPath = Path.GetTempFileName();
            // The image is written to a temp file because AddPicture takes a path. The copy is
            // disposed at once, so the caller keeps control of the original bitmap.
            using(var copy = new Bitmap(image))
            {
                copy.Save(tempPath);
            }

            // SaveWithDocument embeds the picture rather than linking it, so the temp file can be
            // deleted next.
            _word.Selection.InlineShapes.AddPicture(tempPath, SaveWithDocument: true);

            try
            {
                // If the delete fails, the temp file is left behind and insertion still counts as
                // done.
                File.Delete(tempPath);
            }
            catch(IOException)
            {
                // ignore
            }
        }

        /// <summary>
        /// Show the Word Application (make it visible).
        /// </summary>
        public void ShowDocument()
        {
            foreach (var target in _document.Windows)
            {
                var window = (Window)target;
                window.Visible = true;
            }
            _word.Visible = true;
        }

        /// <summary>
        /// Load a document from a template (which does include TEMPLATE files).
        /// </summary>
        /// <returns>New WordDocument with a Document created from the template.</returns>
        public static WordDocument FromTemplate(string templatePath)
        {
            var document = new WordDocument();
            document.NewDocumentFromTemplate(templatePath);
            return document;
        }

        /// <summary>
        /// Create a blank document.
        /// </summary>
        /// <returns>New WordDocument with a new blank Document.</returns>
        public static WordDocument BlankDocument()
        {
            var document = new WordDocument();
            document.NewDocument();
            return document;
        }

        /// <summary>
        /// Close the merged document.
        /// </summary>
        public void Close()
        {
            try
            {
                _document.Close(WdSaveOptions.wdDoNotSaveChanges);
            }
            catch
            {
                // ignore
            }
            // The reference is dropped even if Close failed.
            _document = null;

            var quit = false;
            try
            {
                // Word is quit only when no other documents are open, so documents the user has
                // open keep Word running. If the count fails, Word is left running.
                quit = _word.Documents.Count == 0;
            }
            catch
            {
                // ignore
            }

            if (quit)
            {
                try
                {
                    _word.Quit(WdSaveOptions.wdDoNotSaveChanges);
                }
                catch
                {
                    // ignore
                }
            }

            _word = null;
            // Collecting and finalizing releases the COM wrappers that were dropped, so the Word
            // process is not kept alive by them.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
