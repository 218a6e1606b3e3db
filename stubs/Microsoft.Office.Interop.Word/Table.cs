// Replaces Microsoft.Office.Interop.Word's Tables, Table, Rows, Row and the cells and borders of Syvaza.Business's Microsoft.Office.Interop.Word/IWord.cs
// (Word's COM type library): the members the services call, building and filling w:tbl elements with DocumentFormat.OpenXml.
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("0002094D-0000-0000-C000-000000000046")]
    public interface Tables
    {
        Table Add(Range Range, int NumRows, int NumColumns, [Optional] ref object DefaultTableBehavior, [Optional] ref object AutoFitBehavior);
    }

    internal sealed class TablesClass : Tables
    {
        private readonly DocumentClass _document;

        internal TablesClass(DocumentClass document)
        {
            _document = document;
        }

        // As Word's default table: single 1/2 pt borders, equal columns over the text width. The table takes the
        // place of the range's paragraph (which stays, emptied, where the table would otherwise end a cell or section).
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            // DefaultTableBehavior and AutoFitBehavior are never read here, so every table gets
            // fixed column widths, whereas Word uses them to choose the table's behavior and
            // autofitting.
            var anchor = Range.ParagraphElements().First();
            var width = (TextWidth() / NumColumns).ToString();
            var table = new W.Table(
                new W.TableProperties(
                    new W.TableWidth { Width = "0", Type = W.TableWidthUnitValues.Auto },
                    new W.TableBorders(Border<W.TopBorder>(), Border<W.LeftBorder>(), Border<W.BottomBorder>(), Border<W.RightBorder>(), Border<W.InsideHorizontalBorder>(), Border<W.InsideVerticalBorder>())),
                new W.TableGrid(Enumerable.Range(0, NumColumns).Select(c => new W.GridColumn { Width = width })));
            for (var r = 0; r < NumRows; r++)
                table.Append(new W.TableRow(Enumerable.Range(0, NumColumns).Select(c => new W.TableCell(
                    new W.TableCellProperties(new W.TableCellWidth { Width = width, Type = W.TableWidthUnitValues.Dxa }),
                    CellParagraph(anchor)))));
            anchor.InsertBeforeSelf(table);
            if (anchor.ParagraphProperties?.SectionProperties == null && anchor.NextSibling() is W.Paragraph)
                anchor.Remove();
            else
                anchor.Elements().Where(e => !(e is W.ParagraphProperties)).ToList().ForEach(e => e.Remove());
            return new Table(_document, table);
        }

        private int TextWidth()
        {
            var section = _document.Body.Elements<W.SectionProperties>().LastOrDefault();
            var size = section?.GetFirstChild<W.PageSize>();
            var margin = section?.GetFirstChild<W.PageMargin>();
            // Without a page size and both margins on the body's last section, this stub takes a
            // fixed width, where Word uses the document's page setup.
            if (size?.Width == null || margin?.Left == null || margin.Right == null)
                return 9072;
            return (int)(size.Width.Value - margin.Left.Value - margin.Right.Value);
        }

        private static T Border<T>() where T : W.BorderType, new()
        {
            return new T { Val = W.BorderValues.Single, Size = 4, Space = 0, Color = "auto" };
        }

        // the cells' paragraphs are formatted like the paragraph the table replaces
        private static W.Paragraph CellParagraph(W.Paragraph anchor)
        {
            var paragraph = new W.Paragraph();
            if (anchor.ParagraphProperties == null)
                return paragraph;
            var properties = (W.ParagraphProperties)anchor.ParagraphProperties.CloneNode(true);
            properties.SectionProperties?.Remove();
            paragraph.Append(properties);
            return paragraph;
        }
    }

    public class Table
    {
        private readonly DocumentClass _document;
        private readonly W.Table _table;

        internal Table(DocumentClass document, W.Table table)
        {
            _document = document;
            _table = table;
        }

        public Range Range => new Range(_document, _table);

        public Rows Rows => new Rows(_document, _table);

        public Borders Borders => new BordersClass(_table.GetFirstChild<W.TableProperties>().TableBorders);

        /// <summary>
        /// A row or column outside the table raises ArgumentOutOfRangeException from ElementAt
        /// here; Word raises a COMException for a missing member.
        /// </summary>
        public Cell Cell(int Row, int Column) => new CellClass(_document, _table.Elements<W.TableRow>().ElementAt(Row - 1).Elements<W.TableCell>().ElementAt(Column - 1));
    }

    public class Rows
    {
        private readonly DocumentClass _document;
        private readonly W.Table _table;

        internal Rows(DocumentClass document, W.Table table)
        {
            _document = document;
            _table = table;
        }

        public Row this[int Index] => new Row(_document, _table.Elements<W.TableRow>().ElementAt(Index - 1));
    }

    public class Row
    {
        private readonly DocumentClass _document;
        private readonly W.TableRow _row;

        internal Row(DocumentClass document, W.TableRow row)
        {
            _document = document;
            _row = row;
        }

        public Range Range => new Range(_document, _row);

        public Cells Cells => new CellsClass(_document, _row);
    }

    internal sealed class CellsClass : Cells
    {
        private readonly DocumentClass _document;
        private readonly W.TableRow _row;

        internal CellsClass(DocumentClass document, W.TableRow row)
        {
            _document = document;
            _row = row;
        }

        public WdCellVerticalAlignment VerticalAlignment
        {
            get
            {
                var alignment = _row.GetFirstChild<W.TableCell>().TableCellProperties?.TableCellVerticalAlignment?.Val?.Value;
                return alignment == W.TableVerticalAlignmentValues.Center ? WdCellVerticalAlignment.wdCellAlignVerticalCenter
                    : alignment == W.TableVerticalAlignmentValues.Bottom ? WdCellVerticalAlignment.wdCellAlignVerticalBottom
                    : WdCellVerticalAlignment.wdCellAlignVerticalTop;
            }
            set
            {
                var alignment = value == WdCellVerticalAlignment.wdCellAlignVerticalCenter ? W.TableVerticalAlignmentValues.Center
                    : value == WdCellVerticalAlignment.wdCellAlignVerticalBottom ? W.TableVerticalAlignmentValues.Bottom
                    : W.TableVerticalAlignmentValues.Top;
                foreach (var cell in _row.Elements<W.TableCell>())
                    (cell.TableCellProperties ?? (cell.TableCellProperties = new W.TableCellProperties())).TableCellVerticalAlignment = new W.TableCellVerticalAlignment { Val = alignment };
            }
        }

        public Cell this[int Index] => new CellClass(_document, _row.Elements<W.TableCell>().ElementAt(Index - 1));

        public IEnumerator GetEnumerator() => _row.Elements<W.TableCell>().Select(c => new CellClass(_document, c)).ToList().GetEnumerator();
    }

    internal sealed class CellClass : Cell
    {
        private readonly DocumentClass _document;
        private readonly W.TableCell _cell;

        internal CellClass(DocumentClass document, W.TableCell cell)
        {
            _document = document;
            _cell = cell;
        }

        public Range Range => new Range(_document, _cell);

        // Cells of one row, this one to MergeTo, become one spanning their columns; it keeps the paragraphs that hold text.
        public void Merge(Cell MergeTo)
        {
            var other = ((CellClass)MergeTo)._cell;
            // Word's Cell.Merge also joins cells of different rows into one; this stub throws for
            // them.
            if (other.Parent != _cell.Parent)
                throw new NotSupportedException("Only cells of one row are merged.");
            var cells = _cell.Parent.Elements<W.TableCell>().ToList();
            int from = cells.IndexOf(_cell), to = cells.IndexOf(other);
            var merged = cells.Skip(Math.Min(from, to)).Take(Math.Abs(to - from) + 1).ToList();
            var paragraphs = merged.SelectMany(c => c.Elements<W.Paragraph>()).ToList();
            var kept = paragraphs.Where(p => Range.TextOf(p).Length > 0).DefaultIfEmpty(paragraphs[0]).ToList();
            paragraphs.ForEach(p => p.Remove());
            merged[0].Append(kept);
            var properties = merged[0].TableCellProperties ?? (merged[0].TableCellProperties = new W.TableCellProperties());
            properties.GridSpan = new W.GridSpan { Val = merged.Sum(c => c.TableCellProperties?.GridSpan?.Val?.Value ?? 1) };
            properties.TableCellWidth = new W.TableCellWidth { Width = merged.Sum(c => int.Parse(c.TableCellProperties?.TableCellWidth?.Width?.Value ?? "0")).ToString(), Type = W.TableWidthUnitValues.Dxa };
            merged.Skip(1).ToList().ForEach(c => c.Remove());
        }
    }

    internal sealed class BordersClass : Borders
    {
        private readonly W.TableBorders _borders;

        internal BordersClass(W.TableBorders borders)
        {
            _borders = borders;
        }

        // the outside borders
        public bool Shadow
        {
            get => _borders.TopBorder?.Shadow?.Value == true;
            set
            {
                foreach (var border in new W.BorderType[] { _borders.TopBorder, _borders.LeftBorder, _borders.BottomBorder, _borders.RightBorder })
                    border.Shadow = value;
            }
        }

        /// <summary>
        /// Enumerates the Open XML border elements, not Border objects as Word's Borders collection
        /// does.
        /// </summary>
        public IEnumerator GetEnumerator() => _borders.Elements<W.BorderType>().ToList().GetEnumerator();
    }
}
