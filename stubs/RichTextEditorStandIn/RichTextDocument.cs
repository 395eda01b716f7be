// Stand-in for the rich text editor control library: the document model, with only the members
// that the program calls and the editor reads.
using System.Collections.ObjectModel;

namespace Infragistics.Documents.RichText
{
    /// <summary>
    /// A document that the editor shows. Its paragraphs lie in RootNode.Body.ChildNodes.
    /// </summary>
    public class RichTextDocument
    {
        /// <summary>
        /// The top node of the document, created with it.
        /// </summary>
        public RootNode RootNode { get; } = new RootNode();
    }

    /// <summary>
    /// The top node of a document, holding its body.
    /// </summary>
    public class RootNode
    {
        /// <summary>
        /// The document's body, created with it.
        /// </summary>
        public BodyNode Body { get; } = new BodyNode();
    }

    /// <summary>
    /// The body of a document.
    /// </summary>
    public class BodyNode
    {
        /// <summary>
        /// The body's paragraphs in order. The collection tells of every change, so an editor
        /// showing the document can show paragraphs added after it was given the document.
        /// </summary>
        public ObservableCollection<ParagraphNode> ChildNodes { get; } = new ObservableCollection<ParagraphNode>();
    }

    /// <summary>
    /// A paragraph holding plain text.
    /// </summary>
    public class ParagraphNode
    {
        /// <summary>
        /// The paragraph's text, exactly as it was given to SetText.
        /// </summary>
        internal string Text { get; private set; } = string.Empty;

        /// <summary>
        /// Replaces the paragraph's text. Line breaks in the text are kept as they are.
        /// </summary>
        public void SetText(string text)
        {
            Text = text;
        }
    }
}
