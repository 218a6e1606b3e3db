// Replaces Microsoft.Office.Interop.Word's Range, Font and ParagraphFormat (Word's COM type library): the members the
// services call, applied to the OpenXml elements (paragraphs, cells, rows, tables, runs) the range covers.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        private readonly DocumentClass _document;
        internal readonly OpenXmlElement[] Parts;

        internal Range(DocumentClass document, params OpenXmlElement[] parts)
        {
            _document = document;
            Parts = parts;
        }

        // Setting the text empties the range: the first paragraph (and the first one of each cell) stays with the text
        // in it, formatted like that paragraph's mark.
        public virtual string Text
        {
            // Paragraphs are joined by \r with no mark after the last one, whereas Word's
            // Range.Text for whole paragraphs ends with the closing paragraph's \r.
            get => string.Join("\r", ParagraphElements().Select(TextOf));
            set
            {
                W.Paragraph target = null;
                var cells = new HashSet<OpenXmlElement>();
                foreach (var paragraph in ParagraphElements().ToList())
                {
                    paragraph.Elements().Where(e => !(e is W.ParagraphProperties)).ToList().ForEach(e => e.Remove());
                    if (target == null)
                    {
                        target = paragraph;
                        cells.Add(paragraph.Parent);
                    }
                    else if (!(paragraph.Parent is W.TableCell) || !cells.Add(paragraph.Parent))
                        paragraph.Remove();
                }
                target?.Append(NewRun(target.ParagraphProperties?.ParagraphMarkRunProperties, value));
            }
        }

        public Font Font => new Font(this);

        public ParagraphFormat ParagraphFormat => new ParagraphFormat(this);

        /// <summary>
        /// Only wdActiveEndPageNumber is filled in, so any other key throws KeyNotFoundException;
        /// Word's Information answers every WdInformation value.
        /// </summary>
        public IReadOnlyDictionary<WdInformation, int> Information => new Dictionary<WdInformation, int> { [WdInformation.wdActiveEndPageNumber] = EndPageNumber() };

        // Page of the range's end, from the page breaks before it: those Word rendered when it last saved the
        // document, or the explicit ones where it has more.
        private int EndPageNumber()
        {
            var end = Parts.Last();
            int rendered = 0, breaks = 0;
            foreach (var element in _document.Body.Descendants().TakeWhile(e => e != end).Concat(end.Descendants()))
            {
                if (element is W.LastRenderedPageBreak)
                    rendered++;
                else if (element is W.Break pageBreak && pageBreak.Type != null && pageBreak.Type.Value == W.BreakValues.Page)
                    breaks++;
            }
            return Math.Max(rendered, breaks) + 1;
        }

        internal IEnumerable<W.Paragraph> ParagraphElements() => Parts.SelectMany(p => p is W.Paragraph paragraph ? new[] { paragraph } : p.Descendants<W.Paragraph>());

        internal IEnumerable<W.Run> RunElements() => Parts.SelectMany(p => p is W.Run run ? new[] { run } : p.Descendants<W.Run>());

        internal void FormatRuns(Action<W.RunProperties> set)
        {
            foreach (var run in RunElements())
                set(run.RunProperties ?? (run.RunProperties = new W.RunProperties()));
            // the paragraph marks too, so that text typed into the range later looks the same
            foreach (var paragraph in ParagraphElements())
            {
                var properties = paragraph.ParagraphProperties ?? (paragraph.ParagraphProperties = new W.ParagraphProperties());
                var mark = properties.ParagraphMarkRunProperties ?? (properties.ParagraphMarkRunProperties = new W.ParagraphMarkRunProperties());
                var revisions = mark.ChildElements.Where(IsRevisionMark).ToList();
                var format = new W.RunProperties(mark.ChildElements.Where(e => !IsRevisionMark(e)).Select(e => e.CloneNode(true)));
                set(format);
                mark.RemoveAllChildren();
                mark.Append(revisions);
                mark.Append(format.ChildElements.Select(e => e.CloneNode(true)));
            }
        }

        internal void FormatParagraphs(Action<W.ParagraphProperties> set)
        {
            var paragraphs = ParagraphElements().Concat(Parts.OfType<W.Run>().SelectMany(r => r.Ancestors<W.Paragraph>().Take(1)));
            foreach (var paragraph in paragraphs.Distinct().ToList())
                set(paragraph.ParagraphProperties ?? (paragraph.ParagraphProperties = new W.ParagraphProperties()));
        }

        private static bool IsRevisionMark(OpenXmlElement element) => element is W.Inserted || element is W.Deleted || element is W.MoveFrom || element is W.MoveTo;

        internal static string TextOf(OpenXmlElement element) => string.Concat(element.Descendants<W.Text>().Select(t => t.Text));

        // A run holding the text (Word takes a null string as an empty one), with a copy of the given run formatting.
        internal static W.Run NewRun(OpenXmlElement format, string text)
        {
            var run = new W.Run();
            if (format != null)
                run.Append(new W.RunProperties(format.ChildElements.Where(e => !IsRevisionMark(e)).Select(e => e.CloneNode(true))));
            run.Append(new W.Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve });
            return run;
        }
    }

    internal sealed class FieldCodeRange : Range
    {
        private readonly FieldClass _field;

        internal FieldCodeRange(DocumentClass document, FieldClass field, OpenXmlElement begin) : base(document, begin)
        {
            _field = field;
        }

        public override string Text
        {
            get => _field.CodeText;
            set => _field.CodeText = value;
        }
    }

    internal sealed class BookmarkRange : Range
    {
        private readonly W.BookmarkStart _start;

        internal BookmarkRange(DocumentClass document, W.BookmarkStart start) : base(document, RunsBetween(document, start))
        {
            _start = start;
        }

        private static OpenXmlElement[] RunsBetween(DocumentClass document, W.BookmarkStart start)
        {
            var end = document.Body.Descendants<W.BookmarkEnd>().First(e => e.Id.Value == start.Id.Value);
            return document.Body.Descendants().SkipWhile(e => e != start).TakeWhile(e => e != end).OfType<W.Run>().ToArray<OpenXmlElement>();
        }

        public override string Text
        {
            get => string.Concat(Parts.Select(TextOf));
            // The new run goes inside the bookmark, so the bookmark survives; in Word, assigning
            // to a bookmark's Range.Text deletes the bookmark.
            set
            {
                var run = NewRun(Parts.Select(r => ((W.Run)r).RunProperties).FirstOrDefault(p => p != null), value);
                if (Parts.Length > 0)
                    Parts[0].InsertBeforeSelf(run);
                else
                    _start.InsertAfterSelf(run);
                Parts.ToList().ForEach(r => r.Remove());
            }
        }
    }

    public class Font
    {
        private readonly Range _range;

        internal Font(Range range)
        {
            _range = range;
        }

        /// <summary>
        /// Set-only here, like the other Font members, whereas Word's Font can also be read. Word
        /// takes wdToggle to flip bold on and off; here that value, being nonzero, always turns
        /// bold on.
        /// </summary>
        public int Bold
        {
            set => _range.FormatRuns(p => p.Bold = new W.Bold { Val = value != 0 });
        }

        public int Italic
        {
            set => _range.FormatRuns(p => p.Italic = new W.Italic { Val = value != 0 });
        }

        // points; OpenXml keeps half points
        public float Size
        {
            set
            {
                var halfPoints = ((int)Math.Round(value * 2)).ToString();
                _range.FormatRuns(p =>
                {
                    p.FontSize = new W.FontSize { Val = halfPoints };
                    p.FontSizeComplexScript = new W.FontSizeComplexScript { Val = halfPoints };
                });
            }
        }

        // raised by this many points
        public int Position
        {
            set => _range.FormatRuns(p => p.Position = new W.Position { Val = (value * 2).ToString() });
        }

        public string Name
        {
            set => _range.FormatRuns(p => p.RunFonts = new W.RunFonts { Ascii = value, HighAnsi = value, ComplexScript = value });
        }
    }

    public class ParagraphFormat
    {
        private static readonly W.JustificationValues[] Justifications = { W.JustificationValues.Left, W.JustificationValues.Center, W.JustificationValues.Right, W.JustificationValues.Both };
        private readonly Range _range;

        internal ParagraphFormat(Range range)
        {
            _range = range;
        }

        // points; OpenXml keeps twentieths of a point
        public float SpaceAfter
        {
            set
            {
                var twips = ((int)Math.Round(value * 20)).ToString();
                _range.FormatParagraphs(p => (p.SpacingBetweenLines ?? (p.SpacingBetweenLines = new W.SpacingBetweenLines())).After = twips);
            }
        }

        public WdParagraphAlignment Alignment
        {
            // Only the first four WdParagraphAlignment values map (left, center, right, justify).
            // A larger value such as wdAlignParagraphDistribute throws IndexOutOfRangeException
            // here, while Word accepts it.
            set => _range.FormatParagraphs(p => p.Justification = new W.Justification { Val = Justifications[(int)value] });
        }
    }
}
