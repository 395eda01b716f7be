/*
 * Fills the editor xrte1 with one long paragraph of placeholder text when the window is built,
 * then turns vertical finger drags over it into stepwise changes of a ScrollBar found inside it.
 * The constructor creates a RichTextDocument, attaches it to xrte1 and adds a single ParagraphNode
 * holding the text. The two touch handlers share the prevPos field as their only state.
 * Xrte1_PreviewTouchDown clears it when a finger lands. Xrte1_TouchMove compares each new Y with
 * it, moves the scroll bar one SmallChange in the matching direction and stores the new Y. The
 * reset must come before a gesture's first move, or that move is compared with a stale point.
 */
using Infragistics.Controls.Editors;
using Infragistics.Documents.RichText;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace XRTE_scroll_on_touch
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// double.MinValue marks "no touch seen yet" in this gesture. A real touch position would
        /// not reach it, so the first TouchMove can be told apart from later ones.
        /// </summary>
        double prevPos = double.MinValue;

        /// <summary>
        /// Builds the editor's content once, when the window is created. prevPos already holds
        /// double.MinValue from its field initializer, which C# runs before this body, so the very
        /// first gesture also starts with no earlier point.
        /// </summary>
        public MainWindow()
        {
            // Must stay first. It loads the window's XAML and assigns the named field xrte1, which
            // is still null before this call, so every later line that uses xrte1 depends on it.
            InitializeComponent();
            // Giving xrte1 a new document means the content shown is whatever this constructor
            // puts into xrteDoc, not anything the editor held before.
            RichTextDocument xrteDoc = new RichTextDocument();
            xrte1.Document = xrteDoc;
            // All of the text goes into this one paragraph node. This code does not split the
            // blank lines in the string into separate ParagraphNode objects.
            ParagraphNode xrteParagraph = new ParagraphNode();
            // A verbatim string because of the @ prefix, so the line breaks and blank lines typed
            // in the source are part of the value. It begins with a line break right after the
            // opening quote.
            string bodyText = @"

Lorem ipsum dolor sit amet, consectetur adipiscing elit.Cras lobortis consectetur odio, et semper lorem scelerisque eget.Vivamus nec ante vitae dui molestie molestie.Cras ac est a tellus pellentesque placerat.Aliquam aliquam fermentum est, ut faucibus tellus auctor nec.Nullam at pulvinar tortor.Mauris mauris nisi, euismod in orci vel, vestibulum lobortis arcu.Cras vehicula tristique justo, non sollicitudin turpis tristique ac.Quisque sed efficitur nisl.Quisque viverra nibh et mi sollicitudin varius.Proin suscipit est libero, eget pretium enim maximus quis.

Morbi massa velit, interdum eget quam in, pulvinar tincidunt dui.In cursus vitae lorem in pharetra.Donec pellentesque dignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittisdignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ull arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ulldignissim imperdiet.Vivamus dapibus sagittis arcu, quis semper erat scelerisque eu.Duis et auctor enim, commodo viverra eros.Aenean aliquet consequat mi sit amet faucibus.Morbi convallis, quam non mattis mattis, ligula lacus commodo elit, eget eleifend magna nisl vitae lacus.Nunc mauris nunc, malesuada feugiat rutrum vitae, malesuada in augue.Cras varius nisl eget arcu vehicula scelerisque.Vestibulum at lacinia turpis, a venenatis purus.Nullam molestie sollicitudin mauris in accumsan.Integer justo justo, imperdiet non bibendum nec, consectetur nec sapien.Donec porta neque et consequat molestie.Suspendisse condimentum sollicitudin orci quis rutrum.Nulla congue eget nunc vel aliquam.Suspendisse magna enim, gravida nec fringilla in, vehicula eu massa.

Cras gravida luctus ultrices.Donec aliquet augue ac dolor sodales posuere.Cras commodo, nisi non tempor vehicula, lacus diam porttitor ipsum, sed tempor enim erat id eros.Curabitur ante tellus, consequat eget erat ac, posuere facilisis diam.Aliquam quis turpis a massa rhoncus sollicitudin.Suspendisse sed eros arcu.Aliquam in iaculis nulla, ornare dapibus velit.Integer sodales quam vitae ipsum aliquam, vel eleifend felis lobortis.Ut mattis ligula sapien, eget sagittis neque malesuada eget.

Nullam pharetra augue lacinia justo ullamcorper ullamcorper.Mauris eget mauris rutrum, ultrices neque vel, bibendum lectus.Duis vel eleifend elit.In ut leo elit.Nunc laoreet justo vel risus condimentum consequat.Donec vel blandit sapien.Fusce non placerat lectus.Sed nec ipsum id mauris lobortis luctus.Donec lobortis convallis cursus.Pellentesque habitant morbi tristique senectus et netus et malesuada fames ac turpis egestas.Quisque pharetra hendrerit risus sed suscipit.

Nam sapien mauris, hendrerit ac dictum vitae, gravida at nisi.Duis vitae urna ipsum.Fusce vulputate, lectus ut sollicitudin rutrum, leo diam feugiat dui, in consectetur diam odio ac purus.Fusce vitae leo at quam semper eleifend eu et ante.Nulla facilisi.Nulla sagittis mi porta tempus cursus.Morbi iaculis viverra justo sodales posuere.Etiam porttitor ex sit amet diam eleifend, non placerat nunc venenatis.Duis vestibulum nulla nisi, vulputate mattis ligula gravida ut. ";
            // The paragraph is filled while it is still detached. The next line then places it in
            // the document's body.
            xrteParagraph.SetText(bodyText);
            // Appends the paragraph at the end of the body's ChildNodes, after any nodes the new
            // document's body already holds, so this text is the last block in the document.
            xrteDoc.RootNode.Body.ChildNodes.Add(xrteParagraph);
        }

        /// <summary>
        /// Has an empty body, so mouse movement changes no state here. prevPos and the scroll bar
        /// are changed only by the two touch handlers.
        /// </summary>
        private void Xrte1_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Starts each touch gesture afresh, so its first TouchMove only records the position
        /// instead of being compared with the last point of the gesture before.
        /// </summary>
        private void Xrte1_PreviewTouchDown(object sender, TouchEventArgs e)
        {
            // PreviewTouchDown is a tunnelling event, so WPF raises it on xrte1 before the element
            // under the finger receives TouchDown. The reset therefore happens even when that
            // inner element handles TouchDown itself. prevPos is one field for every finger. A
            // second finger landing resets it, and after that, moves from both fingers are
            // compared with whichever Y was stored last.
            prevPos = double.MinValue;
        }

        /// <summary>
        /// Runs for each reported movement of a touch over xrte1. The scroll bar is looked up again
        /// on every call and the touch position is read relative to it. Then, unless this is the
        /// gesture's first move, only the sign of the Y difference from prevPos picks the direction
        /// of one step.
        /// </summary>
        private void Xrte1_TouchMove(object sender, TouchEventArgs e)
        {
            // Asks the library helper for a descendant of xrte1 of type ScrollBar, and the as cast
            // yields a ScrollBar or null. The code uses whichever ScrollBar this call returns and
            // does not look at its Orientation. The search is repeated on every TouchMove rather
            // than kept in a field.
            ScrollBar verticalScrollBar = Infragistics.Windows.Utilities.GetDescendantFromType(xrte1, typeof(ScrollBar), true) as ScrollBar;
            // Only Position.Y is read from this point, so sideways movement never scrolls. A
            // diagonal drag scrolls by its vertical part alone.
            TouchPoint pos = e.GetTouchPoint(verticalScrollBar);
            // The touch point is measured relative to the scroll bar, not the editor, so its Y is
            // negative while the finger is above the scroll bar's top edge. The branches below
            // test that sign, and both step the same way for the same finger direction.
            if (prevPos == double.MinValue)
            {
                // On the first touch move of a gesture there is no earlier point to compare
                // with. The position is only recorded, and no scrolling happens.
                prevPos = pos.Position.Y;
            }
            else
            {
                // Both branches move the scroll bar by exactly one SmallChange per TouchMove
                // event with vertical movement, however far the finger travelled. The finger's
                // speed changes only how often a step happens, not its size. Moving up raises
                // Value and moving down lowers it, on either side of the scroll bar's top edge.
                if (pos.Position.Y < 0)
                {
                    // Above the top edge (Y < 0), moving up raises Value. For example, prevPos
                    // -8 and a new Y of -20 gives +SmallChange. An equal Y changes nothing.
                    if (pos.Position.Y < prevPos)
                    {
                        // ScrollBar derives from RangeBase, which coerces Value into the range
                        // from Minimum to Maximum, so a step near the end is cut short. For
                        // example, with Maximum 100, Value 99.5 and SmallChange 1, Value becomes
                        // 100, and further upward moves leave it there.
                        verticalScrollBar.Value += verticalScrollBar.SmallChange;
                    }
                    else if (pos.Position.Y > prevPos)
                    {
                        // The same coercion applies at the lower end. With Minimum 0, Value 0.4
                        // and SmallChange 1, Value becomes 0 rather than -0.6.
                        verticalScrollBar.Value -= verticalScrollBar.SmallChange;
                    }
                }
                else
                {
                    // This branch also takes a Y of exactly 0. Crossing the top edge gives the
                    // same result as staying on one side. With prevPos -5 and a new Y of 3, the
                    // move lands here, and since 3 > -5, Value drops by SmallChange, just as a
                    // downward move inside the Y < 0 branch would.
                    if (pos.Position.Y > prevPos)
                        verticalScrollBar.Value -= verticalScrollBar.SmallChange;
                    else if (pos.Position.Y < prevPos)
                    {
                        // Neither branch runs when Y equals prevPos, so a touch that reports no
                        // vertical movement does not scroll.
                        verticalScrollBar.Value += verticalScrollBar.SmallChange;
                    }
                }
            }
            // The last seen Y is always stored, on every path. Each event is compared with the one
            // just before it, not with where the gesture started. Xrte1_PreviewTouchDown sets
            // prevPos back to double.MinValue, so a new gesture starts afresh.
            prevPos = pos.Position.Y;
        }
    }
}
