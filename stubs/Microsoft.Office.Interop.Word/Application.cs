// Replaces Microsoft.Office.Interop.Word's Application, Documents and Selection (Word's COM automation server, Windows only):
// the members the services call, working on .docx packages in memory through DocumentFormat.OpenXml.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("00020970-0000-0000-C000-000000000046")]
    public interface _Application
    {
        Application Application { get; }
        Documents Documents { get; }
        Selection Selection { get; }
        void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private readonly DocumentsClass _documents;
        private readonly Selection _selection;

        /// <summary>
        /// Unlike Word's Application, creating one starts no Word process: documents live only in
        /// this object's memory.
        /// </summary>
        public ApplicationClass()
        {
            _documents = new DocumentsClass(this);
            _selection = new Selection(_documents);
        }

        public Application Application => this;

        public Documents Documents => _documents;

        public Selection Selection => _selection;

        /// <summary>
        /// SaveChanges is ignored, unlike Word, where it can save or prompt for each open document.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // open documents are closed without saving; what was saved with SaveAs stays
            _documents.CloseAll();
        }
    }

    internal sealed class DocumentsClass : Documents
    {
        private readonly ApplicationClass _application;
        private readonly List<DocumentClass> _open = new List<DocumentClass>();

        internal DocumentsClass(ApplicationClass application)
        {
            _application = application;
        }

        internal DocumentClass Active => _open.Last();

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // Only Template is used. With no template, the document is a bare package with one
            // empty paragraph, not one based on Word's Normal template.
            _open.Add(new DocumentClass(_application, Template as string, true));
            return Active;
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Only FileName is used. Only Open XML packages load here, whereas Word also converts
            // .doc, .rtf and other formats.
            _open.Add(new DocumentClass(_application, (string)FileName, false));
            return Active;
        }

        public IEnumerator GetEnumerator() => _open.ToList().GetEnumerator();

        internal void Remove(DocumentClass document) => _open.Remove(document);

        internal void CloseAll()
        {
            _open.ForEach(d => d.Close());
            _open.Clear();
        }
    }

    public class Selection
    {
        private readonly DocumentsClass _documents;
        private FieldClass _field;
        private W.Run _insertionPoint;

        internal Selection(DocumentsClass documents)
        {
            _documents = documents;
        }

        internal void Select(FieldClass field)
        {
            _field = field;
            _insertionPoint = null;
        }

        // The typed text takes the place of the selected field; without a selection it goes in at the insertion point,
        // which is the start of the document until something is typed.
        public void TypeText(string Text)
        {
            if (_field != null)
                _insertionPoint = _field.Replace(Text);
            else if (_insertionPoint != null)
                _insertionPoint = _insertionPoint.InsertAfterSelf(Range.NewRun(_insertionPoint.RunProperties, Text));
            else
            {
                var paragraph = _documents.Active.Body.Descendants<W.Paragraph>().First();
                _insertionPoint = paragraph.InsertAfter(Range.NewRun(null, Text), paragraph.ParagraphProperties);
            }
            _field = null;
        }
    }
}
