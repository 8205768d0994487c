/*
 * Replaces MERGEFIELD fields with values looked up in bookmarks by upper-cased field name. A
 * non-empty string becomes the field's text, a Bitmap is passed to InsertImage, and any other
 * found value deletes the field; unmatched fields stay.
 */
namespace SelnoVel.Stars
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Office.Interop.Word;
    using Control = Microsoft.Office.Interop.Word.Control;

    internal partial class WordDocument
    {

        void MergeData(Fields fields, Bookmarks bookmarks)
        {
            // Copying to a list keeps deletions and replacements from altering the sequence being
            // walked.
            foreach (Field field in fields.Cast<Field>().ToList())
            {
                var code = field.Code.Text.Trim();
                if (code.StartsWith("MERGEFIELD"))
                {
                    // Substring(10) skips "MERGEFIELD", so "MERGEFIELD  title \* MERGEFORMAT"
                    // yields "TITLE".
                    var fieldName = code.Substring(10).Trim().Split(' ')[0].ToUpper();
                    object value;
                    if (bookmarks.TryGetValue(fieldName, out value))
                    {
                        field.Select();

                        String text;
                        // A non-string value or an empty string falls through to the
                        // image-or-delete branch.
                        if (!(text = (value as String)).IsNullOrEmpty())
                            _word.Selection.Text = text;
                        else 
                        {
                            var bmp = value as Bitmap;
                            if (bmp != null)
                                InsertImage(bmp);
                            else
                                field.Delete();
                        }
                    }
                }
            }
        }
    }
}
