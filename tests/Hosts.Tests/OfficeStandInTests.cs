/*
 * Builds small Word templates with the Open XML SDK, merges data into them through Word
 * automation, and reads the saved .docx back with the SDK to check the text. The first test
 * performs WordDocument's merge steps by hand: it fills a bookmark, adds rows at a table bookmark
 * and replaces a MERGEFIELD. The second test goes through WordDocument itself, using a quoted
 * field name that contains a space.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Stars.Hosts.Tests
{
    public class OfficeStandInTests
    {
        // WordDocument waits on Bookmarks/TableBookmarks (other gaps), so its calls are made here as it makes them:
        // Word and the document kept as dynamic, a hidden document from the template, then DoBookmarkMerge,
        // MergeData's MERGEFIELD pass, DoTableBookmarkMerge's rows, SaveAsWord and Close.
        [Fact]
        public void TemplateIsMergedAndSavedThroughTheWordStandIn()
        {
            // A random name keeps each run's files apart, and the output differs from the template
            // only in its extension.
            var template = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dotx");
            var output = Path.ChangeExtension(template, ".docx");
            // In order, the template holds a bookmarked paragraph, a paragraph with a complete
            // MERGEFIELD (begin, code, separate, result, end), a one-row table with two cells
            // whose first cell is bookmarked, and an empty paragraph.
            using (var package = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Template))
                package.AddMainDocumentPart().Document = new Document(new Body(
                    new Paragraph(new BookmarkStart { Id = "1", Name = "Student_Name" }, new Run(new Text("name")), new BookmarkEnd { Id = "1" }),
                    new Paragraph(new Run(new FieldChar { FieldCharType = FieldCharValues.Begin }), new Run(new FieldCode(" MERGEFIELD City \\* MERGEFORMAT ")),
                        new Run(new FieldChar { FieldCharType = FieldCharValues.Separate }), new Run(new Text("«City»")), new Run(new FieldChar { FieldCharType = FieldCharValues.End })),
                    new Table(new TableRow(
                        new TableCell(new Paragraph(new BookmarkStart { Id = "2", Name = "FEES" }, new Run(new Text("fee")), new BookmarkEnd { Id = "2" })),
                        new TableCell(new Paragraph(new Run(new Text("amount")))))),
                    new Paragraph()));

            dynamic word = new Word.Application();
            // Visible: false opens the new document hidden.
            dynamic document = word.Documents.Add(Template: template, Visible: false);
            foreach (var target in document.Bookmarks)
            {
                var bookmark = (Word.Bookmark)target;
                // Selecting the bookmark makes word.Selection cover it, so setting Selection.Text
                // replaces the bookmarked text.
                bookmark.Select();
                // Names are compared upper-cased, so a bookmark matches whatever its case.
                if (bookmark.Name.ToUpper() == "STUDENT_NAME")
                    word.Selection.Text = "Ada Lovelace";
                else if (bookmark.Name.ToUpper() == "FEES")
                {
                    // SelectCell widens the selection to the bookmarked cell, and Rows.Add inserts
                    // a row. Writing a value and then moving to the next cell fills the table
                    // across both rows: Tuition and 900, then Books and 40.
                    word.Selection.SelectCell();
                    word.Selection.Rows.Add();
                    foreach (var value in new[] { "Tuition", "900", "Books", "40" })
                    {
                        word.Selection.Text = value;
                        dynamic next = word.Selection.Next(Word.WdUnits.wdCell);
                        // Next returns null past the last cell, so the selection stays on the cell
                        // just filled.
                        if (next != null) next.Select();
                    }
                }
            }
            // StoryRanges reaches the main text and the other stories, so fields outside the body
            // text are found too.
            foreach (var story in document.StoryRanges)
                foreach (Word.Field field in ((Word.Range)story).Fields)
                    if (field.Code.Text.Trim().Substring(10).Trim().Split(' ')[0].ToUpper() == "CITY")
                    {
                        field.Select();
                        // Writing over the selected field replaces the whole field, which is why
                        // the saved body has no FieldCode left.
                        word.Selection.Text = "Perth";
                    }
            document.SaveAs(FileName: output, FileFormat: Word.WdSaveFormat.wdFormatDocumentDefault);
            // The document is saved before Close discards changes. A document count of 0 then
            // shows nothing is left open.
            document.Close(Word.WdSaveOptions.wdDoNotSaveChanges);

            Assert.Equal(0, word.Documents.Count);
            using (var saved = WordprocessingDocument.Open(output, false))
            {
                var body = saved.MainDocumentPart.Document.Body;
                // Elements reads only the body's direct children, so the table cell paragraphs are
                // excluded and the third entry is the empty paragraph after the table.
                Assert.Equal(new[] { "Ada Lovelace", "Perth", "" }, body.Elements<Paragraph>().Select(p => p.InnerText));
                Assert.Equal(new[] { "Tuition900", "Books40" }, body.Descendants<TableRow>().Select(r => r.InnerText));
                Assert.Empty(body.Descendants<FieldCode>());
            }
        }

        /// <summary>
        /// Merge data holding one key and value, added in the constructor.
        /// </summary>
        private class Results : SelnoVel.Stars.WordMergeDynamicData
        {
            public Results(string key, string value) { Add(key, value); }
        }

        [Fact]
        public void DynamicDataMergeFillsAQuotedFieldWhoseNameHasSpaces()
        {
            var template = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dotx");
            var output = Path.ChangeExtension(template, ".docx");
            using (var package = WordprocessingDocument.Create(template, DocumentFormat.OpenXml.WordprocessingDocumentType.Template))
                package.AddMainDocumentPart().Document = new Document(new Body(
                    new Paragraph(new Run(new FieldChar { FieldCharType = FieldCharValues.Begin }), new Run(new FieldCode(" MERGEFIELD \"ResultData(SPEAKING SCORE)\" \\* MERGEFORMAT ")),
                        new Run(new FieldChar { FieldCharType = FieldCharValues.Separate }), new Run(new Text("«Score»")), new Run(new FieldChar { FieldCharType = FieldCharValues.End }))));

            // The template's field name is quoted and holds "ResultData" followed by a key in
            // parentheses. The test expects DoDynamicDataMerge to fill it from the entry whose key
            // matches the text inside.
            var document = SelnoVel.Stars.WordDocument.FromTemplate(template);
            document.DoDynamicDataMerge("ResultData", new Results("SPEAKING SCORE", "7.5"));
            document.SaveAsWord(output);
            document.Close();

            // A body InnerText of exactly 7.5 shows that the field code and the old result text
            // are both gone.
            using (var saved = WordprocessingDocument.Open(output, false))
                Assert.Equal("7.5", saved.MainDocumentPart.Document.Body.InnerText);
        }
    }
}
