using System;
using System.IO;
using System.Text;
using Word = Microsoft.Office.Interop.Word;

namespace SelnoVel.Stars
{
    partial class WordDocument
    {
        /// <summary>
        /// The Word application and document are kept as dynamic, so members
        /// bind at run time.
        /// </summary>
        private dynamic _word;
        private dynamic _document;

        /// <summary>
        /// The constructor is protected, so instances come from derived types. It only attaches to
        /// Word; a document exists only after NewDocument or NewDocumentFromTemplate.
        /// </summary>
        protected WordDocument()
        {
            try
            {
                // Reuse a Word instance that is already running. GetActiveObject throws when there
                // is none, and the catch then starts a new one.
                _word = System.Runtime.InteropServices.Marshal.GetActiveObject("Word.Application");
            }
            catch
            {
                // The Word instance is created here when no running one could be attached.
                _word = new Microsoft.Office.Interop.Word.Application();
            }
        }

        /// <summary>
        /// filePath names the template the new document is based on. The document stays hidden.
        /// </summary>
        protected void NewDocumentFromTemplate(string filePath)
        {
            _document = _word.Documents.Add(Template: filePath, Visible: false);
            // The template field names are passed on for later merging. Any failure there is
            // swallowed, so a template without usable fields still yields a document.
            try { Bookmarks.SetAmbientTemplateFields(GetAllTemplateFieldNames()); } catch { }
        }

        protected void NewDocument()
        {
            // The blank document is created hidden, like the template-based one.
            _document = _word.Documents.Add(Visible: false);
        }

        /// <summary>
        /// Every save method uses the current _document, so one of the New methods must have run
        /// first.
        /// </summary>
        public void SaveAsHtml(String path)
        {
            this._document.SaveAs(FileName: path, FileFormat: Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatHTML);
        }

        public void SaveAsPdf(String path)
        {
            this._document.SaveAs(FileName: path, FileFormat: Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);
        }

        public void SaveAsWord(String path)
        {
            this._document.SaveAs(FileName: path, FileFormat: Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocumentDefault);
        }

        /// <summary>
        /// The document is saved to a temp HTML file with a unique GUID name and read back. A .docx
        /// copy is also written to a temp path and deleted again in the finally block.
        /// </summary>
        public string GetHtmlContent()
        {
            // First create a clean HTML version suitable for email
            string tempHtmlPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".html");

            // Also create a temporary .docx version
            string tempDocxPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".docx");

            // The finally block removes both temp files whether the saves succeed or throw. A
            // delete failure is ignored so it cannot hide the real result or exception.
            try
            {
                // Configure Word to save as Unicode (UTF-8) HTML for proper character encoding
                this._document.WebOptions.Encoding = Microsoft.Office.Core.MsoEncoding.msoEncodingUTF8;

                // Primary: Clean HTML for UI display (filtered, minimal Word-specific markup)
                this._document.SaveAs(FileName: tempHtmlPath, FileFormat: Word.WdSaveFormat.wdFormatFilteredHTML);

                // Secondary: Save .docx alongside
                this._document.SaveAs(FileName: tempDocxPath, FileFormat: Word.WdSaveFormat.wdFormatDocumentDefault);

                // This is read with the same UTF-8 encoding that Word was told to write with
                // above.
                string html = File.ReadAllText(tempHtmlPath, Encoding.UTF8);

                // Preprocess HTML to remove problematic Unicode characters that cause display issues
                html = SanitizeHtmlForEmail(html);

                return html;
            }
            finally
            {
                // Clean up temp files
                try { File.Delete(tempHtmlPath); } catch { }
                // Each delete has its own try, so a failure on the first file never skips the
                // second.
                try { File.Delete(tempDocxPath); } catch { }
            }
        }

        /// <summary>Cleans up HTML for email display by removing or replacing problematic Unicode characters and legacy markup</summary>
        private static string SanitizeHtmlForEmail(string html)
        {
            // Null or empty input is returned unchanged, so no replacements or charset injection
            // happen.
            if (string.IsNullOrEmpty(html))
                return html;

            // Remove problematic Unicode whitespace characters that Word adds
            html = html.Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;"); // Tab -> 4 non-breaking spaces
            html = html.Replace("\u000B", " "); // Vertical tab -> space
            html = html.Replace("\u000C", " "); // Form feed -> space
            // CRLF must be collapsed before lone CR is handled. Otherwise "a\r\nb" would become
            // "a\n\nb" and gain an extra line.
            html = html.Replace("\r\n", "\n"); // Convert CRLF to LF
            // Any CR still present here is a bare one, so each CR becomes exactly one LF.
            html = html.Replace("\r", "\n"); // Convert CR to LF

            // Replace smart quotes and unusual quotation marks
            html = html.Replace('\u2018', '\''); // Left single quotation mark
            html = html.Replace('\u2019', '\''); // Right single quotation mark
            html = html.Replace('\u201C', '\"'); // Left double quotation mark
            html = html.Replace('\u201D', '\"'); // Right double quotation mark
            html = html.Replace('\u201A', ','); // Single low-9 quotation mark
            html = html.Replace('\u201E', '\"'); // Double low-9 quotation mark
            html = html.Replace('\u2032', '\''); // Prime
            html = html.Replace('\u2033', '\"'); // Double prime
            html = html.Replace('\u0060', '\''); // Grave accent
            html = html.Replace('\u00B4', '\''); // Acute accent

            // Replace various dash and hyphen characters
            html = html.Replace('\u2013', '-'); // En dash
            html = html.Replace('\u2014', '-'); // Em dash
            html = html.Replace('\u2015', '-'); // Horizontal bar
            html = html.Replace('\u2010', '-'); // Hyphen
            html = html.Replace('\u2011', '-'); // Non-breaking hyphen
            html = html.Replace('\u2012', '-'); // Figure dash
            html = html.Replace('\u2212', '-'); // Minus sign

            // Replace ellipsis
            html = html.Replace("\u2026", "..."); // Horizontal ellipsis
            html = html.Replace('\u2024', '.'); // One dot leader
            html = html.Replace("\u2025", ".."); // Two dot leader

            // Replace special spaces - adding more Unicode spaces here
            html = html.Replace('\u00A0', ' '); // Non-breaking space -> regular space
            html = html.Replace('\u2002', ' '); // En space
            html = html.Replace('\u2003', ' '); // Em space
            html = html.Replace('\u2004', ' '); // Three-per-em space
            html = html.Replace('\u2005', ' '); // Four-per-em space
            html = html.Replace('\u2006', ' '); // Six-per-em space
            html = html.Replace('\u2007', ' '); // Figure space
            html = html.Replace('\u2008', ' '); // Punctuation space
            html = html.Replace('\u2009', ' '); // Thin space
            html = html.Replace('\u200A', ' '); // Hair space
            html = html.Replace('\u202F', ' '); // Narrow no-break space
            html = html.Replace('\u205F', ' '); // Medium mathematical space
            html = html.Replace('\u3000', ' '); // Ideographic space

            // Replace checkboxes - define just once and modernize with broader Unicode support
            html = html.Replace("\u2610", "[ ]"); // Empty checkbox (BALLOT BOX)
            html = html.Replace("\u2611", "[x]"); // Checked checkbox (BALLOT BOX WITH CHECK)
            html = html.Replace("\u2612", "[x]"); // Checked checkbox with X (BALLOT BOX WITH X)
            html = html.Replace("\u2713", "[x]"); // Check mark
            html = html.Replace("\u2714", "[x]"); // Heavy check mark
            html = html.Replace("\u2717", "[ ]"); // Ballot X
            html = html.Replace("\u2718", "[ ]"); // Heavy ballot X
            html = html.Replace("\u2705", "[x]"); // White heavy check mark
            html = html.Replace("\u2606", "[ ]"); // White star
            html = html.Replace("\u2605", "[x]"); // Black star

            // Replace bullets - consolidated and broadened
            html = html.Replace('\u2022', '*'); // Bullet point
            html = html.Replace('\u2023', '>'); // Triangular bullet
            html = html.Replace('\u2043', '-'); // Hyphen bullet
            html = html.Replace('\u204C', '<'); // Black leftpointing double triangle
            html = html.Replace('\u204D', '>'); // Black rightpointing double triangle
            html = html.Replace('\u2219', '*'); // Bullet operator
            html = html.Replace('\u25AA', '*'); // Black small square
            html = html.Replace('\u25AB', 'o'); // White small square
            html = html.Replace('\u25CF', '*'); // Black circle
            html = html.Replace('\u25CB', 'o'); // White circle
            html = html.Replace('\u25A0', '*'); // Black square
            html = html.Replace('\u25A1', 'o'); // White square
            html = html.Replace('\u25B6', '>'); // Black right-pointing triangle
            html = html.Replace('\u25B7', '>'); // White right-pointing triangle
            html = html.Replace('\u25C0', '<'); // Black left-pointing triangle
            html = html.Replace('\u25C1', '<'); // White left-pointing triangle
            html = html.Replace('\u00B7', '*'); // Middle dot

            // Replace arrows - modernized
            html = html.Replace("\u2190", "<-"); // Left arrow
            html = html.Replace("\u2192", "->"); // Right arrow
            html = html.Replace("\u2191", "^"); // Up arrow
            html = html.Replace("\u2193", "v"); // Down arrow
            html = html.Replace("\u2194", "<->"); // Left right arrow
            html = html.Replace("\u21D2", "=>"); // Right double arrow
            html = html.Replace("\u21D0", "<="); // Left double arrow

            // Remove other invisible/whitespace characters
            html = html.Replace("\u00AD", ""); // Soft hyphen
            html = html.Replace("\u200B", ""); // Zero-width space
            html = html.Replace("\u200C", ""); // Zero-width non-joiner
            html = html.Replace("\u200D", ""); // Zero-width joiner
            html = html.Replace("\u200E", ""); // Left-to-right mark
            html = html.Replace("\u200F", ""); // Right-to-left mark
            html = html.Replace("\u2060", ""); // Word joiner
            html = html.Replace("\uFEFF", ""); // Byte order mark/zero-width no-break space
            html = html.Replace("\u00AD", ""); // Duplicate soft hyphen

            // Replace common symbols
            html = html.Replace("\u2122", "(TM)"); // Trademark symbol
            html = html.Replace("\u00AE", "(R)"); // Registered trademark
            html = html.Replace("\u00A9", "(C)"); // Copyright symbol
            html = html.Replace("\u2120", "(SM)"); // Service mark
            // The leading space separates the number from the unit: "20°C" becomes "20 degC".
            html = html.Replace("\u00B0", " deg"); // Degree sign
            html = html.Replace("\u00B1", "+/-"); // Plus-minus sign
            html = html.Replace("\u00D7", "x"); // Multiplication sign
            html = html.Replace("\u00F7", "/"); // Division sign
            html = html.Replace("\u2260", "!="); // Not equal sign
            html = html.Replace("\u2264", "<="); // Less than or equal to
            html = html.Replace("\u2265", ">="); // Greater than or equal to
            html = html.Replace("\u221E", "inf"); // Infinity

            // Fix fractions, superscripts, subscripts
            html = html.Replace("\u00BC", "1/4"); // Quarter
            html = html.Replace("\u00BD", "1/2"); // Half
            html = html.Replace("\u00BE", "3/4"); // Three-quarters
            html = html.Replace("\u2153", "1/3"); // One third
            html = html.Replace("\u2154", "2/3"); // Two thirds
            html = html.Replace("\u2155", "1/5"); // One fifth
            html = html.Replace("\u2156", "2/5"); // Two fifths
            html = html.Replace("\u2157", "3/5"); // Three fifths
            html = html.Replace("\u2158", "4/5"); // Four fifths
            html = html.Replace("\u2159", "1/6"); // One sixth
            html = html.Replace("\u215A", "5/6"); // Five sixths
            html = html.Replace("\u215B", "1/8"); // One eighth
            html = html.Replace("\u215C", "3/8"); // Three eighths
            html = html.Replace("\u215D", "5/8"); // Five eighths
            html = html.Replace("\u215E", "7/8"); // Seven eighths

            // Superscript numbers
            html = html.Replace('\u00B2', '2'); // Superscript 2
            html = html.Replace('\u00B3', '3'); // Superscript 3
            html = html.Replace('\u00B9', '1'); // Superscript 1
            html = html.Replace('\u2070', '0'); // Superscript 0
            html = html.Replace('\u2074', '4'); // Superscript 4
            html = html.Replace('\u2075', '5'); // Superscript 5
            html = html.Replace('\u2076', '6'); // Superscript 6
            html = html.Replace('\u2077', '7'); // Superscript 7
            html = html.Replace('\u2078', '8'); // Superscript 8
            html = html.Replace('\u2079', '9'); // Superscript 9

            // Subscript numbers
            html = html.Replace('\u2080', '0'); // Subscript 0
            html = html.Replace('\u2081', '1'); // Subscript 1
            html = html.Replace('\u2082', '2'); // Subscript 2
            html = html.Replace('\u2083', '3'); // Subscript 3
            html = html.Replace('\u2084', '4'); // Subscript 4
            html = html.Replace('\u2085', '5'); // Subscript 5
            html = html.Replace('\u2086', '6'); // Subscript 6
            html = html.Replace('\u2087', '7'); // Subscript 7
            html = html.Replace('\u2088', '8'); // Subscript 8
            html = html.Replace('\u2089', '9'); // Subscript 9

            // Ligatures
            html = html.Replace("\uFB01", "fi"); // fi ligature
            html = html.Replace("\uFB02", "fl"); // fl ligature
            html = html.Replace("\uFB03", "ffi"); // ffi ligature
            html = html.Replace("\uFB04", "ffl"); // ffl ligature
            html = html.Replace("\u0152", "OE"); // OE ligature
            html = html.Replace("\u0153", "oe"); // oe ligature
            html = html.Replace("\u00C6", "AE"); // AE ligature
            html = html.Replace("\u00E6", "ae"); // ae ligature

            // Only inject charset META when a charset declaration is not already present
            if (html.IndexOf("charset=", StringComparison.OrdinalIgnoreCase) < 0)
            {
                // Only a bare "<head>" tag with no attributes is matched here. The
                // case-insensitive search also accepts "<HEAD>".
                int headIdx = html.IndexOf("<head>", StringComparison.OrdinalIgnoreCase);
                if (headIdx >= 0)
                {
                    // Insert right after the opening <head> tag, using its real casing.
                    int insertAt = headIdx + "<head>".Length;
                    html = html.Insert(insertAt, "\n<meta charset=\"utf-8\">");
                }
                else
                {
                    // No <head>: add one right after the opening <html> tag.
                    int htmlIdx = html.IndexOf("<html", StringComparison.OrdinalIgnoreCase);
                    if (htmlIdx >= 0)
                    {
                        // Insertion goes just past the first '>' after "<html", which is the end
                        // of the opening html tag including any attributes.
                        int insertAt = html.IndexOf(">", htmlIdx) + 1;
                        html = html.Insert(insertAt, "\n<head><meta charset=\"utf-8\"></head>");
                    }
                }
            }

            return html;
        }
    }
}
