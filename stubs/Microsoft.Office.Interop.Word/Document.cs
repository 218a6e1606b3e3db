// Replaces Microsoft.Office.Interop.Word's Document and its collections (Paragraphs, Sections, headers and footers,
// fields, bookmarks) from Word's COM type library: the members the services and Syvaza.Business's Microsoft.Office.Interop.Word/IWord.cs use,
// over a .docx package held in memory with DocumentFormat.OpenXml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("0002096B-0000-0000-C000-000000000046")]
    public interface _Document
    {
        Fields Fields { get; }
        Paragraphs Paragraphs { get; }
        Tables Tables { get; }
        Sections Sections { get; }
        Bookmarks Bookmarks { get; }
        void SaveAs([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments, [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword, [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat, [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter, [Optional] ref object Encoding, [Optional] ref object InsertLineBreaks, [Optional] ref object AllowSubstitutions, [Optional] ref object LineEnding, [Optional] ref object AddBiDiMarks);
        void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    [ComImport, Guid("0002096B-0000-0000-C000-000000000046"), CoClass(typeof(DocumentClass))]
    public interface Document : _Document
    {
    }

    public class DocumentClass : Document
    {
        private readonly MemoryStream _stream = new MemoryStream();
        internal readonly ApplicationClass Application;
        internal readonly WordprocessingDocument Package;

        public DocumentClass() : this(new ApplicationClass(), null, true)
        {
        }

        internal DocumentClass(ApplicationClass application, string path, bool newDocument)
        {
            Application = application;
            if (path == null)
            {
                Package = WordprocessingDocument.Create(_stream, WordprocessingDocumentType.Document);
                // This new document has no section properties, so Sections[1] fails for it, while
                // every Word document has at least one section.
                Package.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph()));
                return;
            }
            var bytes = File.ReadAllBytes(path);
            _stream.Write(bytes, 0, bytes.Length);
            Package = WordprocessingDocument.Open(_stream, true);
            // a document made from a template (.dotx, .dotm) is a document
            if (newDocument && Package.DocumentType == WordprocessingDocumentType.Template)
                Package.ChangeDocumentType(WordprocessingDocumentType.Document);
            else if (newDocument && Package.DocumentType == WordprocessingDocumentType.MacroEnabledTemplate)
                Package.ChangeDocumentType(WordprocessingDocumentType.MacroEnabledDocument);
        }

        internal W.Body Body => Package.MainDocumentPart.Document.Body;

        // the main text, as Word's Document.Fields and Paragraphs see it: without text boxes
        internal IEnumerable<OpenXmlElement> MainStory() => Body.Descendants().Where(e => !e.Ancestors<W.TextBoxContent>().Any());

        public Fields Fields => new FieldsClass(this);

        public Paragraphs Paragraphs => new Paragraphs(this);

        public Tables Tables => new TablesClass(this);

        public Sections Sections => new Sections(this);

        public Bookmarks Bookmarks => new BookmarksClass(this);

        // Saved as a .docx package (Word's format when none is given), whatever the file's extension.
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat and the other options are ignored. The document also does not take the
            // saved file's name, as it does in Word.
            using (var file = new FileStream((string)FileName, FileMode.Create, FileAccess.ReadWrite))
            using (Package.Clone(file))
            {
            }
        }

        // unsaved changes are dropped; what was saved with SaveAs stays
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            ((DocumentsClass)Application.Documents).Remove(this);
            // SaveChanges and the other arguments are ignored; in Word, SaveChanges can save the
            // document before it closes.
            Close();
        }

        internal void Close()
        {
            Package.Dispose();
        }
    }

    internal sealed class FieldsClass : Fields
    {
        private readonly DocumentClass _document;

        internal FieldsClass(DocumentClass document)
        {
            _document = document;
        }

        // Fields in the order they begin (nested ones too): simple fields and begin/separate/end field characters.
        public IEnumerator GetEnumerator()
        {
            var fields = new List<FieldClass>();
            var open = new Stack<FieldClass>();
            foreach (var element in _document.MainStory())
            {
                if (element is W.SimpleField simple)
                    fields.Add(new FieldClass(_document, simple, null));
                if (!(element is W.FieldChar mark))
                    continue;
                var run = (W.Run)mark.Parent;
                if (mark.FieldCharType.Value == W.FieldCharValues.Begin)
                {
                    fields.Add(new FieldClass(_document, null, run));
                    open.Push(fields.Last());
                }
                else if (mark.FieldCharType.Value == W.FieldCharValues.Separate)
                    open.Peek().Separate = run;
                else
                    open.Pop().End = run;
            }
            return fields.GetEnumerator();
        }
    }

    internal sealed class FieldClass : Field
    {
        private readonly DocumentClass _document;
        private readonly W.SimpleField _simple;
        private readonly W.Run _begin;
        internal W.Run Separate;
        internal W.Run End;

        internal FieldClass(DocumentClass document, W.SimpleField simple, W.Run begin)
        {
            _document = document;
            _simple = simple;
            _begin = begin;
        }

        public Range Code
        {
            get => new FieldCodeRange(_document, this, (OpenXmlElement)_simple ?? _begin);
            set => CodeText = value.Text;
        }

        public void Select() => _document.Application.Selection.Select(this);

        // the runs from the begin character to the end character
        private IEnumerable<W.Run> Runs => _document.Body.Descendants<W.Run>().SkipWhile(r => r != _begin).TakeWhile(r => r != End).Concat(new[] { End });

        private List<W.FieldCode> Codes => Runs.TakeWhile(r => r != Separate).SelectMany(r => r.Elements<W.FieldCode>()).ToList();

        internal string CodeText
        {
            get => _simple != null ? _simple.Instruction.Value : string.Concat(Codes.Select(c => c.Text));
            set
            {
                if (_simple != null)
                {
                    _simple.Instruction = value;
                    return;
                }
                var codes = Codes;
                codes[0].Text = value;
                codes[0].Space = SpaceProcessingModeValues.Preserve;
                codes.Skip(1).ToList().ForEach(c => c.Remove());
            }
        }

        // Puts a run with the text where the whole field was, formatted like the field's result.
        internal W.Run Replace(string text)
        {
            var resultRuns = _simple != null ? _simple.Elements<W.Run>() : Runs.SkipWhile(r => r != Separate).Skip(1);
            var format = resultRuns.Select(r => r.RunProperties).FirstOrDefault(p => p != null) ?? _begin?.RunProperties;
            var run = ((OpenXmlElement)_simple ?? _begin).InsertBeforeSelf(Range.NewRun(format, text));
            if (_simple != null)
                _simple.Remove();
            else
                Runs.ToList().ForEach(r => r.Remove());
            return run;
        }
    }

    public class Paragraphs
    {
        private readonly DocumentClass _document;

        internal Paragraphs(DocumentClass document)
        {
            _document = document;
        }

        /// <summary>
        /// Index is 1-based as in Word, but an index out of range throws
        /// ArgumentOutOfRangeException here, not Word's COMException.
        /// </summary>
        public Paragraph this[int Index] => new ParagraphClass(new Range(_document, Marks(_document.Body).ElementAt(Index - 1)));

        // Word counts the paragraphs of the main text in order, those in table cells too, and each table row's end mark as one.
        private static IEnumerable<OpenXmlElement> Marks(OpenXmlElement parent)
        {
            foreach (var child in parent.Elements())
            {
                if (child is W.Paragraph)
                {
                    yield return child;
                    continue;
                }
                foreach (var mark in Marks(child))
                    yield return mark;
                if (child is W.TableRow)
                    yield return child;
            }
        }
    }

    internal sealed class ParagraphClass : Paragraph
    {
        internal ParagraphClass(Range range)
        {
            Range = range;
        }

        public Range Range { get; }
    }

    public class Sections
    {
        private readonly DocumentClass _document;

        internal Sections(DocumentClass document)
        {
            _document = document;
        }

        /// <summary>
        /// Sections come from every sectPr in document order. As with paragraphs, an index out of
        /// range throws ArgumentOutOfRangeException rather than a COMException.
        /// </summary>
        public Section this[int Index] => new Section(_document, _document.Body.Descendants<W.SectionProperties>().ElementAt(Index - 1));
    }

    public class Section
    {
        private readonly DocumentClass _document;
        private readonly W.SectionProperties _properties;

        internal Section(DocumentClass document, W.SectionProperties properties)
        {
            _document = document;
            _properties = properties;
        }

        public HeadersFooters Headers => new HeadersFootersClass(_document, _properties, true);

        public HeadersFooters Footers => new HeadersFootersClass(_document, _properties, false);
    }

    internal sealed class HeadersFootersClass : HeadersFooters
    {
        private static readonly W.HeaderFooterValues[] Kinds = { W.HeaderFooterValues.Default, W.HeaderFooterValues.First, W.HeaderFooterValues.Even };
        private readonly DocumentClass _document;
        private readonly W.SectionProperties _properties;
        private readonly bool _headers;

        internal HeadersFootersClass(DocumentClass document, W.SectionProperties properties, bool headers)
        {
            _document = document;
            _properties = properties;
            _headers = headers;
        }

        // As in Word, a header or footer the section lacks is made (empty) when asked for.
        public HeaderFooter this[WdHeaderFooterIndex Index]
        {
            get
            {
                var kind = Kinds[(int)Index - 1];
                var main = _document.Package.MainDocumentPart;
                var reference = _properties.Elements<W.HeaderFooterReferenceType>().FirstOrDefault(r => (r is W.HeaderReference) == _headers && r.Type.Value == kind);
                if (reference == null)
                {
                    OpenXmlPart part;
                    if (_headers)
                    {
                        part = main.AddNewPart<HeaderPart>();
                        ((HeaderPart)part).Header = new W.Header(new W.Paragraph());
                        reference = new W.HeaderReference();
                    }
                    else
                    {
                        part = main.AddNewPart<FooterPart>();
                        ((FooterPart)part).Footer = new W.Footer(new W.Paragraph());
                        reference = new W.FooterReference();
                    }
                    reference.Type = kind;
                    reference.Id = main.GetIdOfPart(part);
                    _properties.PrependChild(reference);
                }
                return new HeaderFooterClass(new Range(_document, main.GetPartById(reference.Id).RootElement));
            }
        }

        public IEnumerator GetEnumerator() => Enumerable.Range(1, Kinds.Length).Select(i => this[(WdHeaderFooterIndex)i]).GetEnumerator();
    }

    internal sealed class HeaderFooterClass : HeaderFooter
    {
        internal HeaderFooterClass(Range range)
        {
            Range = range;
        }

        public Range Range { get; }
    }

    internal sealed class BookmarksClass : Bookmarks
    {
        private readonly DocumentClass _document;

        internal BookmarksClass(DocumentClass document)
        {
            _document = document;
        }

        // Word's order: by name
        private List<W.BookmarkStart> Starts => _document.MainStory().OfType<W.BookmarkStart>().OrderBy(b => b.Name.Value, StringComparer.OrdinalIgnoreCase).ToList();

        public Bookmark this[object Index]
        {
            get
            {
                var start = Index is string name
                    ? Starts.FirstOrDefault(b => string.Equals(b.Name.Value, name, StringComparison.OrdinalIgnoreCase))
                    : Starts.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
                if (start == null)
                    throw new COMException("The requested member of the collection does not exist.");
                return new BookmarkClass(_document, start);
            }
        }

        /// <summary>
        /// Hidden bookmarks, whose names start with an underscore, are enumerated and indexed here
        /// too, while Word leaves them out unless ShowHidden is set.
        /// </summary>
        public IEnumerator GetEnumerator() => Starts.Select(b => new BookmarkClass(_document, b)).GetEnumerator();
    }

    internal sealed class BookmarkClass : Bookmark
    {
        private readonly DocumentClass _document;
        private readonly W.BookmarkStart _start;

        internal BookmarkClass(DocumentClass document, W.BookmarkStart start)
        {
            _document = document;
            _start = start;
        }

        public string Name => _start.Name.Value;

        public Range Range => new BookmarkRange(_document, _start);
    }
}
