// Stand-in for the rich text editor control library: the editor control. It only shows its
// document's text and scrolls it with a vertical scroll bar of its own; no editing or formatting.
using Infragistics.Documents.RichText;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Editors")]

namespace Infragistics.Controls.Editors
{
    /// <summary>
    /// Shows the text of its document's body paragraphs, wrapped to its width, beside a vertical
    /// scroll bar. The shown text's vertical offset follows the bar's Value whenever it changes,
    /// however it was set.
    /// </summary>
    public class XamRichTextEditor : ContentControl
    {
        private readonly Canvas viewport = new Canvas { ClipToBounds = true, Background = Brushes.White };
        private readonly TextBlock text = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly ScrollBar verticalScrollBar = new ScrollBar { Orientation = Orientation.Vertical, Maximum = 0 };
        private RichTextDocument document;

        /// <summary>
        /// Lays out the text area and the scroll bar; the scroll bar is the only one in the
        /// editor's visual tree.
        /// </summary>
        public XamRichTextEditor()
        {
            viewport.Children.Add(text);
            Grid layout = new Grid();
            layout.ColumnDefinitions.Add(new ColumnDefinition());
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(verticalScrollBar, 1);
            layout.Children.Add(viewport);
            layout.Children.Add(verticalScrollBar);
            Content = layout;
            viewport.SizeChanged += Viewport_SizeChanged;
            text.SizeChanged += Text_SizeChanged;
            verticalScrollBar.ValueChanged += VerticalScrollBar_ValueChanged;
        }

        /// <summary>
        /// The document shown. Paragraphs added to its body later are shown as well.
        /// </summary>
        public RichTextDocument Document
        {
            get
            {
                return document;
            }
            set
            {
                if (document != null)
                {
                    document.RootNode.Body.ChildNodes.CollectionChanged -= Body_CollectionChanged;
                }
                document = value;
                if (document != null)
                {
                    document.RootNode.Body.ChildNodes.CollectionChanged += Body_CollectionChanged;
                }
                ShowText();
            }
        }

        private void Body_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ShowText();
        }

        /// <summary>
        /// Shows the body's paragraphs one below the other.
        /// </summary>
        private void ShowText()
        {
            text.Text = document == null
                ? string.Empty
                : string.Join(Environment.NewLine, document.RootNode.Body.ChildNodes.Select(paragraph => paragraph.Text));
        }

        private void Viewport_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            text.Width = viewport.ActualWidth;
            UpdateScrollBar();
        }

        private void Text_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateScrollBar();
        }

        /// <summary>
        /// Sets the bar's range to how far the text overflows the visible area, its thumb to how
        /// much is visible and its small step to one text line. A smaller Maximum coerces Value,
        /// which moves the text through ValueChanged.
        /// </summary>
        private void UpdateScrollBar()
        {
            verticalScrollBar.ViewportSize = viewport.ActualHeight;
            verticalScrollBar.LargeChange = viewport.ActualHeight;
            verticalScrollBar.SmallChange = text.FontSize * text.FontFamily.LineSpacing;
            verticalScrollBar.Maximum = Math.Max(0, text.ActualHeight - viewport.ActualHeight);
        }

        /// <summary>
        /// Moves the text up by the bar's Value.
        /// </summary>
        private void VerticalScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Canvas.SetTop(text, -verticalScrollBar.Value);
        }
    }
}
