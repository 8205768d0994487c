// Stands in for Microsoft.Office.Interop.Word (the Word primary interop assembly): the types and
// members the program calls, on a plain Word without a window. Documents are real .docx/.dotx
// files opened and written through DocumentFormat.OpenXml: bookmarks, MERGEFIELD fields (simple and
// complex), table rows and cells, pictures and the selection behave as the merge code expects;
// SaveAs writes .docx or a plain HTML rendering, PDF is not supported. Showing a document saves it
// to the temp folder and opens it with the desktop's viewer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public interface _Application { }

    public class Application : _Application
    {
        public Application() { Documents = new Documents(this); }

        public Documents Documents { get; }
        /// <summary>
        /// Selection stays null until some range is selected. In Word, Application.Selection always
        /// gives the current selection while a document is open, and it is a Selection object, not
        /// a Range.
        /// </summary>
        public Range Selection { get; internal set; }
        /// <summary>
        /// Visible is only stored here, whereas Word shows or hides its window.
        /// </summary>
        public bool Visible { get; set; }

        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            // SaveChanges is passed on, but Close ignores it, so every document is discarded
            // unsaved. Word saves them when asked with wdSaveChanges and otherwise prompts by
            // default.
            foreach (var document in Documents.Open.ToList()) document.Close(SaveChanges);
        }
    }

    public class Documents
    {
        private readonly Application _application;
        internal readonly List<Document> Open = new List<Document>();
        private int _made;

        internal Documents(Application application) { _application = application; }

        public int Count => Open.Count;

        /// <summary>A new document from a .docx/.dotx template, or a blank one.</summary>
        public Document Add(object Template = null, object NewTemplate = null, object DocumentType = null, object Visible = null)
        {
            // NewTemplate, DocumentType and Visible are ignored, whereas Word makes a new template
            // when NewTemplate is true.
            var document = new Document(_application, "Document" + ++_made, Template as string);
            Open.Add(document);
            return document;
        }

    }

    public class Document
    {
        private readonly MemoryStream _stream = new MemoryStream();
        internal readonly Application Application;
        internal readonly string Name;
        internal WordprocessingDocument Package;

        internal Document(Application application, string name, string template)
        {
            Application = application;
            Name = name;
            if (template == null)
            {
                Package = WordprocessingDocument.Create(_stream, WordprocessingDocumentType.Document);
                Package.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph()));
            }
            else
            {
                var bytes = File.ReadAllBytes(template);
                _stream.Write(bytes, 0, bytes.Length);
                Package = WordprocessingDocument.Open(_stream, true);
                Package.ChangeDocumentType(WordprocessingDocumentType.Document);
            }
        }

        internal W.Document Root => Package.MainDocumentPart.Document;
        internal W.Body Body => Root.Body;

        public Bookmarks Bookmarks => new Bookmarks(this);
        public WebOptions WebOptions { get; } = new WebOptions();
        public IEnumerable Windows => new[] { new Window(this) };
        public Paragraphs Paragraphs => new Paragraphs(this);
        public Range Content => Word.Range.Over(this, Body.ChildElements.Where(e => !(e is W.SectionProperties)));

        /// <summary>The main text, then each header and footer.</summary>
        public IEnumerable StoryRanges =>
            new OpenXmlElement[] { Body }
                .Concat(Package.MainDocumentPart.HeaderParts.Select(p => (OpenXmlElement)p.Header))
                .Concat(Package.MainDocumentPart.FooterParts.Select(p => (OpenXmlElement)p.Footer))
                .Select(root => Word.Range.Over(this, root.ChildElements.Where(e => !(e is W.SectionProperties))))
                .ToList();

        /// <summary>A stretch of the main text by character positions, as Start and End give them.</summary>
        public Range Range(object Start = null, object End = null)
        {
            // With Start and End left out, this gives an empty range at position 0. Word's
            // Document.Range() with no arguments covers the whole main story.
            var range = new Range(this, new List<OpenXmlElement>()) { Anchor = Locate(Convert.ToInt32(Start)) };
            if (Convert.ToInt32(End) > Convert.ToInt32(Start)) range.EndAnchor = Locate(Convert.ToInt32(End));
            return range;
        }

        // Positions count text characters, tabs, breaks and pictures one each and a paragraph end as
        // one ("\r"); a position is held by the element it comes after (a paragraph: its start).
        internal int Offset(OpenXmlElement target, bool through)
        {
            var count = 0;
            Walk(Body, target, through, ref count);
            return count;
        }

        internal static bool Walk(OpenXmlElement element, OpenXmlElement target, bool through, ref int count)
        {
            if (element == target && !through) return true;
            if (element is W.Drawing || element is W.Picture) count++;
            else
            {
                count += element is W.Text t ? t.Text.Length : element is W.TabChar || element is W.Break ? 1 : 0;
                foreach (var child in element.ChildElements)
                    if (Walk(child, target, through, ref count)) return true;
                if (element is W.Paragraph) count++;
            }
            return element == target;
        }

        private OpenXmlElement Locate(int position)
        {
            var count = 0;
            foreach (var paragraph in Body.Descendants<W.Paragraph>().Where(p => !p.Ancestors().Any(a => a is W.Drawing || a is W.Picture)))
            {
                OpenXmlElement anchor = paragraph;
                foreach (var child in paragraph.ChildElements)
                {
                    var length = 0;
                    Walk(child, null, true, ref length);
                    if (count + length > position)
                        return count == position ? anchor : Split(child, position - count);
                    count += length;
                    anchor = child;
                }
                if (count == position) return anchor;
                count++;
            }
            throw new ArgumentOutOfRangeException(nameof(position));
        }

        /// <summary>Splits a run after its first characters; other elements are not split.</summary>
        private static OpenXmlElement Split(OpenXmlElement element, int offset)
        {
            if (!(element is W.Run run)) return element;
            var rest = new W.Run();
            if (run.RunProperties != null) rest.AppendChild(run.RunProperties.CloneNode(true));
            var count = 0;
            foreach (var child in run.ChildElements.Where(c => !(c is W.RunProperties)).ToList())
            {
                var length = 0;
                Walk(child, null, true, ref length);
                if (count >= offset) { child.Remove(); rest.AppendChild(child); }
                else if (count + length > offset && child is W.Text text)
                {
                    rest.AppendChild(new W.Text(text.Text.Substring(offset - count)) { Space = SpaceProcessingModeValues.Preserve });
                    text.Text = text.Text.Substring(0, offset - count);
                    text.Space = SpaceProcessingModeValues.Preserve;
                }
                count += length;
            }
            run.InsertAfterSelf(rest);
            return run;
        }

        public void SaveAs(object FileName = null, object FileFormat = null, object LockComments = null, object Password = null, object AddToRecentFiles = null)
        {
            var path = (string)FileName;
            // LockComments, Password and AddToRecentFiles are ignored, so no password is set on
            // the file, unlike Word. The HTML output holds only paragraph text and tables, not
            // formatting or pictures.
            switch ((WdSaveFormat)(FileFormat ?? WdSaveFormat.wdFormatDocumentDefault))
            {
                case WdSaveFormat.wdFormatHTML:
                case WdSaveFormat.wdFormatFilteredHTML:
                    var encoding = Encoding.GetEncoding((int)WebOptions.Encoding);
                    var html = new StringBuilder("<html><head><meta charset=\"" + encoding.WebName + "\"></head><body>\n");
                    foreach (var element in Body.Elements()) Html(html, element);
                    File.WriteAllText(path, html.Append("</body></html>").ToString(), encoding);
                    break;
                case WdSaveFormat.wdFormatPDF:
                    throw new NotSupportedException("The Word stand-in cannot write PDF; save as Word or HTML.");
                default:
                    Package.Clone(path).Dispose();
                    break;
            }
        }

        private void Html(StringBuilder html, OpenXmlElement element)
        {
            if (element is W.Paragraph)
                html.Append("<p>").Append(WebUtility.HtmlEncode(Word.Range.Over(this, new[] { element }).Text.TrimEnd('\r')).Replace("\v", "<br>")).Append("</p>\n");
            else if (element is W.Table table)
            {
                html.Append("<table border=\"1\">\n");
                foreach (var row in table.Elements<W.TableRow>())
                {
                    html.Append("<tr>");
                    foreach (var cell in row.Elements<W.TableCell>())
                    {
                        html.Append("<td>");
                        foreach (var inner in cell.Elements()) Html(html, inner);
                        html.Append("</td>");
                    }
                    html.Append("</tr>\n");
                }
                html.Append("</table>\n");
            }
        }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            Package.Dispose();
            Application.Documents.Open.Remove(this);
        }
    }

    public class WebOptions
    {
        public MsoEncoding Encoding { get; set; } = MsoEncoding.msoEncodingUTF8;
    }

    public class Window
    {
        private readonly Document _document;
        internal Window(Document document) { _document = document; }

        /// <summary>Showing saves the document to the temp folder and opens it with the desktop's viewer.</summary>
        public bool Visible
        {
            // The getter always reports false and setting false does nothing, whereas in Word,
            // Visible reports and changes the window's state.
            get { return false; }
            set
            {
                if (!value) return;
                var path = Path.Combine(Path.GetTempPath(), _document.Name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".docx");
                _document.SaveAs(path);
                try { Process.Start(path); }
                catch (System.ComponentModel.Win32Exception) { Trace.WriteLine("Word stand-in: no viewer for " + path); }
            }
        }
    }

    public class Paragraphs
    {
        private readonly Document _document;
        internal Paragraphs(Document document) { _document = document; }

        /// <summary>
        /// Only paragraphs directly in the body are counted or indexed, so those inside table cells
        /// are left out. Word's Paragraphs collection includes them.
        /// </summary>
        public int Count => _document.Body.Elements<W.Paragraph>().Count();
        public Paragraph this[int Index] => new Paragraph { Range = Range.Over(_document, new[] { _document.Body.Elements<W.Paragraph>().ElementAt(Index - 1) }) };
    }

    public class Paragraph
    {
        public Range Range { get; internal set; }
    }

    /// <summary>
    /// A stretch of the document: the elements it covers (runs and fields, or whole paragraphs of
    /// a cell or story), or, when it covers nothing, the element it sits after.
    /// </summary>
    public class Range
    {
        internal readonly Document Doc;
        internal List<OpenXmlElement> Nodes;
        internal OpenXmlElement Anchor;
        internal bool IsCode;

        internal Range(Document document, List<OpenXmlElement> nodes) { Doc = document; Nodes = nodes; }

        internal static Range Over(Document document, IEnumerable<OpenXmlElement> nodes) => new Range(document, nodes.ToList());

        /// <summary>Paragraph ends read as "\r", tabs as "\t", line breaks as "\v".</summary>
        public string Text
        {
            get
            {
                var text = new StringBuilder();
                foreach (var node in Nodes) Read(node, text);
                return text.ToString();
            }
            set
            {
                var run = new W.Run();
                var format = Nodes.SelectMany(n => n.Descendants<W.RunProperties>()).FirstOrDefault();
                if (format != null) run.AppendChild(format.CloneNode(true));
                var lines = (value ?? "").Replace("\r\n", "\n").Split('\r', '\n', '\v');
                for (var i = 0; i < lines.Length; i++)
                {
                    if (i > 0) run.AppendChild(new W.Break());
                    var parts = lines[i].Split('\t');
                    for (var j = 0; j < parts.Length; j++)
                    {
                        if (j > 0) run.AppendChild(new W.TabChar());
                        run.AppendChild(new W.Text(parts[j]) { Space = SpaceProcessingModeValues.Preserve });
                    }
                }
                Put(run);
            }
        }

        private void Read(OpenXmlElement element, StringBuilder text)
        {
            if (IsCode)
            {
                if (element is W.SimpleField simple) { text.Append(simple.Instruction?.Value); return; }
                if (element is W.FieldCode code) text.Append(code.Text);
            }
            else if (element is W.Text t) text.Append(t.Text);
            else if (element is W.TabChar) text.Append('\t');
            else if (element is W.Break) text.Append('\v');
            foreach (var child in element.ChildElements) Read(child, text);
            if (element is W.Paragraph && !IsCode) text.Append('\r');
        }

        /// <summary>Puts an element in place of what the range covers; whole paragraphs give way to the first one's content.</summary>
        internal void Put(OpenXmlElement element)
        {
            var first = Nodes.FirstOrDefault();
            if (first is W.Paragraph paragraph)
            {
                foreach (var node in Nodes.Skip(1)) node.Remove();
                foreach (var child in paragraph.ChildElements.Where(c => !(c is W.ParagraphProperties)).ToList()) child.Remove();
                paragraph.AppendChild(element);
            }
            else
            {
                if (first != null) first.InsertBeforeSelf(element);
                else InsertAfter(Anchor, element);
                foreach (var node in Nodes) node.Remove();
            }
            Nodes = new List<OpenXmlElement> { element };
        }

        /// <summary>After the anchor; a paragraph anchor stands for the paragraph's start.</summary>
        internal static void InsertAfter(OpenXmlElement anchor, OpenXmlElement element)
        {
            if (!(anchor is W.Paragraph paragraph)) anchor.InsertAfterSelf(element);
            else if (paragraph.ParagraphProperties != null) paragraph.ParagraphProperties.InsertAfterSelf(element);
            else paragraph.PrependChild(element);
        }

        public void Select() => Doc.Application.Selection = this;

        public void Delete(object Unit = null, object Count = null)
        {
            // Unit and Count are ignored, and an empty range deletes nothing, whereas Word deletes
            // one character from a collapsed range. TypeBackspace therefore also deletes nothing
            // on an empty range.
            var first = Nodes.FirstOrDefault();
            if (first != null) Anchor = first.PreviousSibling() ?? first.Parent;
            foreach (var node in Nodes) node.Remove();
            Nodes = new List<OpenXmlElement>();
        }

        public void TypeBackspace() => Delete();

        internal OpenXmlElement EndAnchor;

        public int Start => Nodes.Count > 0 ? Doc.Offset(Nodes[0], false) : Doc.Offset(Anchor, !(Anchor is W.Paragraph));
        public int End => Nodes.Count > 0 ? Doc.Offset(Nodes.Last(), true) : EndAnchor != null ? Doc.Offset(EndAnchor, !(EndAnchor is W.Paragraph)) : Start;

        /// <summary>A copy of the content; set on an empty range, a copy goes in there (bookmarks left out).</summary>
        public object FormattedText
        {
            get { return Nodes.Select(n => n.CloneNode(true)).ToList(); }
            set
            {
                var anchor = Anchor;
                foreach (var node in (List<OpenXmlElement>)value)
                {
                    if (node is W.BookmarkStart || node is W.BookmarkEnd) continue;
                    var copy = node.CloneNode(true);
                    foreach (var mark in copy.Descendants().Where(d => d is W.BookmarkStart || d is W.BookmarkEnd).ToList()) mark.Remove();
                    if (copy is W.Paragraph || copy is W.Table) (anchor as W.Paragraph ?? anchor.Ancestors<W.Paragraph>().First()).InsertAfterSelf(copy);
                    else InsertAfter(anchor, copy);
                    anchor = copy;
                }
            }
        }

        /// <summary>Ends the paragraph here; the range then sits at the start of the new one.</summary>
        public void TypeParagraph()
        {
            if (Nodes.Count > 0) Delete();
            var paragraph = Anchor as W.Paragraph ?? Anchor.Ancestors<W.Paragraph>().First();
            var next = new W.Paragraph();
            if (paragraph.ParagraphProperties != null) next.AppendChild(paragraph.ParagraphProperties.CloneNode(true));
            var top = Anchor == paragraph ? paragraph.ParagraphProperties : new[] { Anchor }.Concat(Anchor.Ancestors()).First(a => a.Parent == paragraph);
            foreach (var child in (top == null ? paragraph.ChildElements.Where(c => !(c is W.ParagraphProperties)) : top.ElementsAfter()).ToList())
            {
                child.Remove();
                next.AppendChild(child);
            }
            paragraph.InsertAfterSelf(next);
            Anchor = next;
        }

        public Fields Fields => new Fields(this);
        public Tables Tables => new Tables { Count = (Cell() != null ? 1 : 0) + Nodes.Sum(n => n.Descendants<W.Table>().Count() + (n is W.Table ? 1 : 0)) };
        public Rows Rows => new Rows(this);
        public InlineShapes InlineShapes => new InlineShapes(this);

        internal W.TableCell Cell() => (Nodes.FirstOrDefault() ?? Anchor)?.Ancestors<W.TableCell>().FirstOrDefault();

        internal static Range OfCell(Document document, W.TableCell cell) =>
            cell == null ? null : Over(document, cell.Elements().Where(e => !(e is W.TableCellProperties)));

        public void SelectCell() => OfCell(Doc, Cell()).Select();

        /// <summary>The next cell, along the row and then on to the next row; null after the last.</summary>
        public Range Next(object Unit = null, object Count = null)
        {
            // Count is ignored, so this always moves by exactly one cell, whereas Word moves by
            // Count cells.
            if (!WdUnits.wdCell.Equals(Unit)) throw new NotSupportedException("The Word stand-in moves by cells only.");
            var cell = Cell();
            return OfCell(Doc, cell.NextSibling<W.TableCell>() ?? cell.Parent.NextSibling<W.TableRow>()?.GetFirstChild<W.TableCell>());
        }

        public void MoveRight(object Unit = null, object Count = null, object Extend = null) => Next(Unit)?.Select();

        /// <summary>Word's section break (next page) is written as a page break.</summary>
        public void InsertBreak(object Type = null) =>
            Put(new W.Run(new W.Break { Type = W.BreakValues.Page }));

        /// <summary>The file's content goes in as an embedded Word document (altChunk), which Word merges on opening.</summary>
        public void InsertFile(string FileName, object Range = null, object ConfirmConversions = null, object Link = null, object Attachment = null)
        {
            // Range, ConfirmConversions, Link and Attachment are ignored. The inserted content
            // stays inside the altChunk part, so this stub's Text, Fields and Bookmarks do not see
            // it, whereas Word places it in the document at once.
            var main = Doc.Package.MainDocumentPart;
            var part = main.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML);
            using (var file = File.OpenRead(FileName)) part.FeedData(file);
            var paragraph = Anchor as W.Paragraph ?? Anchor.Ancestors<W.Paragraph>().First();
            paragraph.InsertAfterSelf(new W.Paragraph());
            paragraph.InsertAfterSelf(new W.AltChunk { Id = main.GetIdOfPart(part) });
        }

        internal W.TableRow Row() => Cell().Parent as W.TableRow;
    }

    public class Fields : IEnumerable
    {
        private readonly Range _range;
        internal Fields(Range range) { _range = range; }

        /// <summary>Outermost fields, in document order: w:fldSimple and w:fldChar begin..end.</summary>
        public IEnumerator GetEnumerator()
        {
            var fields = new List<Field>();
            var depth = 0;
            W.Run begin = null, separate = null;
            foreach (var element in _range.Nodes.SelectMany(n => n.Descendants().Prepend(n)))
            {
                if (element is W.SimpleField simple && depth == 0)
                    fields.Add(new Field(_range.Doc, new List<OpenXmlElement> { simple }, new List<OpenXmlElement> { simple }));
                if (!(element is W.FieldChar mark) || mark.FieldCharType == null) continue;
                var type = mark.FieldCharType.Value;
                if (type == W.FieldCharValues.Begin && depth++ == 0) { begin = (W.Run)mark.Parent; separate = null; }
                else if (type == W.FieldCharValues.Separate && depth == 1) separate = (W.Run)mark.Parent;
                else if (type == W.FieldCharValues.End && --depth == 0)
                {
                    var end = (W.Run)mark.Parent;
                    var whole = Span(begin, end);
                    whole.Insert(0, begin);
                    whole.Add(end);
                    fields.Add(new Field(_range.Doc, whole, Span(begin, separate ?? end)));
                }
            }
            return fields.GetEnumerator();
        }

        /// <summary>The elements strictly between a and b in document order, whole ones where they fit.</summary>
        internal static List<OpenXmlElement> Span(OpenXmlElement a, OpenXmlElement b)
        {
            var list = new List<OpenXmlElement>();
            var holdsB = new HashSet<OpenXmlElement>(b.Ancestors());
            var inside = false;
            OpenXmlElement last = a;
            foreach (var element in a.Ancestors().Last().Descendants())
            {
                if (element == b) break;
                if (element == a) { inside = true; continue; }
                if (!inside || holdsB.Contains(element) || element.Ancestors().Contains(last) || element.Ancestors().Contains(a)) continue;
                list.Add(last = element);
            }
            return list;
        }
    }

    public class Field
    {
        private readonly Document _document;
        private readonly List<OpenXmlElement> _nodes;
        private readonly List<OpenXmlElement> _code;

        internal Field(Document document, List<OpenXmlElement> nodes, List<OpenXmlElement> code)
        {
            _document = document;
            _nodes = nodes;
            _code = code;
        }

        public Range Code => new Range(_document, _code) { IsCode = true };
        public void Select() => new Range(_document, _nodes).Select();
        public void Delete() => new Range(_document, _nodes).Delete();
    }

    public class Bookmarks : IEnumerable
    {
        private readonly Document _document;
        internal Bookmarks(Document document) { _document = document; }

        // Hidden bookmarks (names starting with "_") are left out, as Word does by default.
        private List<Bookmark> All => _document.Root.Descendants<W.BookmarkStart>()
            .Where(s => s.Name != null && !s.Name.Value.StartsWith("_"))
            .Select(s => new Bookmark(_document, s)).ToList();

        public int Count => All.Count;
        public bool Exists(string Name) => All.Any(b => string.Equals(b.Name, Name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Only a name is accepted here, and an integer index fails the string cast. Word also
        /// takes a number.
        /// </summary>
        public Bookmark this[object Index] =>
            All.FirstOrDefault(b => string.Equals(b.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
            ?? throw new COMException("The requested member of the collection does not exist.");

        /// <summary>Marks the range; a bookmark of that name moves there.</summary>
        public Bookmark Add(string Name, object Range = null)
        {
            if (Exists(Name)) this[Name].Delete();
            var target = (Word.Range)Range;
            var id = (_document.Root.Descendants<W.BookmarkStart>().Select(s => int.TryParse(s.Id?.Value, out var n) ? n : 0).DefaultIfEmpty(0).Max() + 1).ToString();
            var start = new W.BookmarkStart { Id = id, Name = Name };
            var end = new W.BookmarkEnd { Id = id };
            if (target.Nodes.Count > 0)
            {
                target.Nodes.Last().InsertAfterSelf(end);
                target.Nodes[0].InsertBeforeSelf(start);
            }
            else
            {
                Word.Range.InsertAfter(target.EndAnchor ?? target.Anchor, end);
                Word.Range.InsertAfter(target.Anchor, start);
            }
            return new Bookmark(_document, start);
        }

        public IEnumerator GetEnumerator() => All.GetEnumerator();
    }

    public class Bookmark
    {
        private readonly Document _document;
        private readonly W.BookmarkStart _start;

        internal Bookmark(Document document, W.BookmarkStart start)
        {
            _document = document;
            _start = start;
        }

        private W.BookmarkEnd EndMark => _document.Root.Descendants<W.BookmarkEnd>().First(e => e.Id?.Value == _start.Id?.Value);

        public string Name => _start.Name.Value;
        public Range Range => new Range(_document, Fields.Span(_start, EndMark)) { Anchor = _start };
        public bool Empty => Start == End;
        public int Start => _document.Offset(_start, true);
        public int End => _document.Offset(EndMark, false);
        public void Select() => Range.Select();

        public void Delete()
        {
            EndMark.Remove();
            _start.Remove();
        }
    }

    public class Tables
    {
        public int Count { get; internal set; }
    }

    public class Rows
    {
        private readonly Range _range;
        internal Rows(Range range) { _range = range; }

        /// <summary>
        /// Index is ignored, and the range's own row comes back. Word returns the row at that
        /// position.
        /// </summary>
        public Row this[int Index] => new Row(_range.Doc, _range.Row());

        /// <summary>An empty copy of the range's row, after it.</summary>
        public Row Add(object BeforeRow = null)
        {
            // BeforeRow is ignored, and the copy goes directly after the range's row. Word adds
            // the row before BeforeRow or, when BeforeRow is left out, after the table's last row.
            var row = _range.Row();
            var copy = (W.TableRow)row.CloneNode(true);
            foreach (var paragraph in copy.Descendants<W.Paragraph>())
                foreach (var child in paragraph.ChildElements.Where(c => !(c is W.ParagraphProperties)).ToList()) child.Remove();
            row.InsertAfterSelf(copy);
            return new Row(_range.Doc, copy);
        }
    }

    public class Row
    {
        private readonly Document _document;
        private readonly W.TableRow _row;

        internal Row(Document document, W.TableRow row)
        {
            _document = document;
            _row = row;
        }

        public Cells Cells => new Cells(_document, _row);

        /// <summary>Deleting the last row deletes the table, as in Word.</summary>
        public void Delete()
        {
            var table = _row.Parent;
            _row.Remove();
            if (!table.Elements<W.TableRow>().Any()) table.Remove();
        }
    }

    public class Cells
    {
        private readonly Document _document;
        private readonly W.TableRow _row;

        internal Cells(Document document, W.TableRow row)
        {
            _document = document;
            _row = row;
        }

        public Range this[int Index] => Range.OfCell(_document, _row.Elements<W.TableCell>().ElementAt(Index - 1));
    }

    public class InlineShapes
    {
        private readonly Range _range;
        internal InlineShapes(Range range) { _range = range; }

        /// <summary>The picture takes the place of the range, which then sits just after it.</summary>
        public void AddPicture(string FileName, object LinkToFile = null, object SaveWithDocument = null, object Range = null)
        {
            // Any image that is not JPEG is stored as a PNG part, and LinkToFile and
            // SaveWithDocument are ignored. Nothing is returned, whereas Word returns the new
            // InlineShape.
            var main = _range.Doc.Package.MainDocumentPart;
            long width, height;
            ImagePart part;
            using (var image = System.Drawing.Image.FromFile(FileName))
            {
                width = image.Width * 9525L;
                height = image.Height * 9525L;
                part = main.AddImagePart(image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg) ? ImagePartType.Jpeg : ImagePartType.Png);
            }
            using (var file = File.OpenRead(FileName)) part.FeedData(file);
            var id = main.Document.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>().Select(d => d.Id.Value).DefaultIfEmpty(0u).Max() + 1;
            var drawing = new W.Drawing(
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                $"<wp:inline><wp:extent cx=\"{width}\" cy=\"{height}\"/><wp:docPr id=\"{id}\" name=\"Picture {id}\"/>" +
                "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic>" +
                $"<pic:nvPicPr><pic:cNvPr id=\"0\" name=\"Picture {id}\"/><pic:cNvPicPr/></pic:nvPicPr>" +
                $"<pic:blipFill><a:blip r:embed=\"{main.GetIdOfPart(part)}\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                $"<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{width}\" cy=\"{height}\"/></a:xfrm><a:prstGeom prst=\"rect\"/></pic:spPr>" +
                "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>");
            var run = new W.Run(drawing);
            _range.Put(run);
            _range.Nodes = new List<OpenXmlElement>();
            _range.Anchor = run;
        }
    }

    public interface Control { }

    public enum WdUnits { wdCell = 12 }

    public enum WdBreakType { wdSectionBreakNextPage = 2 }

    public enum WdSaveOptions { wdDoNotSaveChanges = 0 }

    public enum WdSaveFormat { wdFormatHTML = 8, wdFormatFilteredHTML = 10, wdFormatDocumentDefault = 16, wdFormatPDF = 17 }
}
