/*
 * Opens a small hand-written drawing in an 800×600 form hosting the scrollable view, then drives
 * the view through its own child controls and checks the result on the document's render. It
 * covers painting, scrolling, zooming, layout tabs and the ruler. Non-public children and
 * protected handlers are reached by reflection, so the tests depend on field names such as
 * "vScroll1", "ucLayouts" and "mRullerBitmap". Each test gets a fresh form and temp file from the
 * constructor, and Dispose removes them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MiviTro.Professional.vdObjects;
using wcControls;
using Xunit;

namespace AldaVio.Tests.ScrollableControl
{
    /// <summary>
    /// 017: the scrollable drawing view (wcScrollableControl with vScroll, ucLayouts and wcRuler) in a form, showing a
    /// drawing file written by hand, driven through its own buttons, scroll bars and tabs.
    /// </summary>
    public class ScrollableControlTests : IDisposable
    {
        /// <summary>
        /// A model layout holding a 100×50 rectangle and a text, plus a paper layout "Sheet1". The
        /// later checks use that 100-unit width and the two layout names.
        /// </summary>
        private const string Drawing =
            "<MiviTroDrawing version=\"1\">" +
            "<Layout Name=\"Model\"><Rect Insertion=\"0,0\" Width=\"100\" Height=\"50\" Color=\"1\"/>" +
            "<Text Insertion=\"5,40\" Text=\"By hand\" Height=\"4\"/></Layout>" +
            "<Layout Name=\"Sheet1\" PaperWidth=\"297\" PaperHeight=\"210\"><Rect Insertion=\"10,10\" Width=\"277\" Height=\"190\"/></Layout>" +
            "</MiviTroDrawing>";

        /// <summary>
        /// A name from a new Guid, so runs never share a file; Dispose deletes it.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "sc_" + Guid.NewGuid().ToString("N") + ".dwg");
        private readonly Form form;
        private readonly wcScrollableControl sc;
        private readonly vdDocument doc;

        public ScrollableControlTests()
        {
            File.WriteAllText(file, Drawing);
            form = new Form { Width = 800, Height = 600 };
            sc = new wcScrollableControl { Dock = DockStyle.Fill };
            form.Show();
            form.Controls.Add(sc);
            // Lets pending layout and handle messages run, so the view exists and is sized before
            // its document is read and opened.
            Application.DoEvents();
            doc = sc.BaseControl.ActiveDocument;
            Assert.True(doc.Open(file));
            // Pumps again so the opened drawing is laid out and painted before the test inspects
            // pixels or view values.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            File.Delete(file);
        }

        /// <summary>
        /// Reads a non-public instance field of the control by name. A wrong name makes GetField
        /// return null, so the call fails with a NullReferenceException rather than returning a
        /// default.
        /// </summary>
        private T Private<T>(string name)
        {
            return (T)typeof(wcScrollableControl).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sc);
        }

        private vScroll VScroll => Private<vScroll>("vScroll1");
        private ucLayouts Layouts => Private<ucLayouts>("ucLayouts");

        /// <summary>
        /// Calls the protected OnScroll with old value bar.Value and new value bar.Value + 1. This
        /// fires the bar's scroll handlers without any mouse input or real movement of the bar.
        /// </summary>
        private static void Scroll(ScrollBarBase bar, ScrollEventType type)
        {
            typeof(ScrollBarBase).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(bar, new object[] { new ScrollEventArgs(type, bar.Value, bar.Value + 1) });
        }

        /// <summary>
        /// Compares ToArgb values, because a pixel read back is an unnamed Color and would not
        /// Equals a named one such as Color.Red.
        /// </summary>
        private static int Count(Bitmap bmp, Rectangle area, Color color)
        {
            int n = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void ShowsTheDrawingAndScrollsZoomsSwitchesLayoutsAndShowsTheRuler()
        {
            var view = sc.BaseControl;
            using (var bmp = new Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(bmp, new Rectangle(0, 0, view.Width, view.Height));
                // More than 200 red pixels in the whole view shows the drawing was actually
                // painted, not just a blank background.
                Assert.True(Count(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), Color.Red) > 200);
            }
            // The drawing view must lie left of the vertical bar and above the layout strip, never
            // under either one.
            Assert.True(view.Right <= VScroll.Left && view.Bottom <= Layouts.Top);

            var render = doc.ActiveRender;
            var center = render.ViewCenter;
            Scroll(VScroll.vScrollBar1, ScrollEventType.SmallIncrement);
            // A small increment on the vertical bar moves the view down the drawing, lowering y
            // while x stays put.
            Assert.True(render.ViewCenter.y < center.y);
            Assert.Equal(center.x, render.ViewCenter.x, 9);
            Scroll(Layouts.hScrollBar1, ScrollEventType.SmallDecrement);
            Assert.True(render.ViewCenter.x < center.x);

            double size = render.ViewSize;
            VScroll.sbPlus.PerformClick();
            // Each zoom button scales ViewSize by a fixed factor. With size 100, plus gives
            // 100/1.2 ≈ 83.33, and minus then gives 83.33/0.8 ≈ 104.17.
            Assert.Equal(size / 1.2, render.ViewSize, 9);
            VScroll.sbMinus.PerformClick();
            Assert.Equal(size / 1.2 / 0.8, render.ViewSize, 9);
            VScroll.sb4.PerformClick();
            Assert.Equal(size, render.ViewSize, 9);
            // sb4 restores the starting size and centres x on 50, the middle of the 100-wide
            // rectangle.
            Assert.Equal(50.0, render.ViewCenter.x, 9);

            XtraTabControl tabs = Layouts.xtraTabControl1;
            Assert.Equal(new[] { "Model", "Sheet1" }, tabs.TabPages.Select(p => p.Text));
            tabs.SelectedTabPage = tabs.TabPages[1];
            Assert.Equal("Sheet1", doc.ActiveLayOut.Name);
            tabs.SelectedTabPage = tabs.TabPages[0];
            // Switching back to the first tab must make the model itself active, the same
            // instance, not a copy.
            Assert.Same(doc.Model, doc.ActiveLayOut);

            VScroll.sb3.PerformClick();
            Assert.True(sc.RulerObject.Visible);
            // With the ruler shown, the view moves right and down by the ruler's thickness.
            Assert.Equal(new Point(sc.RulerObject.Width, sc.RulerObject.Width), view.Location);
            view.Refresh();
            Bitmap ruler = Private<Bitmap>("mRullerBitmap");
            // Refresh redraws the ruler bitmap. Then more than 50 foreground pixels in a 300-pixel
            // strip just past the corner show tick marks were drawn.
            Assert.True(Count(ruler, new Rectangle(sc.RulerObject.Width, 0, 300, sc.RulerObject.Width), doc.Palette.Forground) > 50);
        }

        /// <summary>Drags the thumb of the bar's WinForms bar by the given pixels, through its own mouse handlers.</summary>
        private static void DragThumb(ScrollBarBase bar, int pixels)
        {
            // Single throws unless the wrapper holds exactly one WinForms ScrollBar.
            ScrollBar inner = bar.Controls.OfType<ScrollBar>().Single();
            // ThumbPos is a non-public property of the inner bar giving the thumb's rectangle in
            // bar coordinates.
            Rectangle thumb = (Rectangle)typeof(ScrollBar).GetProperty("ThumbPos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(inner);
            Point from = new Point(thumb.Left + thumb.Width / 2, thumb.Top + thumb.Height / 2);
            // Moves along the bar's own axis: X for a horizontal bar, Y otherwise.
            Point to = inner is System.Windows.Forms.HScrollBar ? new Point(from.X + pixels, from.Y) : new Point(from.X, from.Y + pixels);
            foreach (var step in new[] { Tuple.Create("OnMouseDown", from), Tuple.Create("OnMouseMove", to), Tuple.Create("OnMouseUp", to) })
                typeof(Control).GetMethod(step.Item1, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(inner, new object[] { new MouseEventArgs(MouseButtons.Left, 1, step.Item2.X, step.Item2.Y, 0) });
            // Lets the scroll messages raised by the drag reach the view before the caller reads
            // it.
            Application.DoEvents();
        }

        [Fact]
        public void DraggingAThumbEitherWayScrollsTheViewThatWay()
        {
            var render = doc.ActiveRender;
            VScroll.sbMinus.PerformClick();   // zoomed out: room for each thumb to move both ways
            Application.DoEvents();
            foreach (int way in new[] { 1, -1 })
            {
                var center = render.ViewCenter;
                DragThumb(Layouts.hScrollBar1, 10 * way);
                // Dragging right by 10 pixels must raise x, and dragging left must lower it. Only
                // the sign is checked, not the distance.
                Assert.Equal(way, Math.Sign(render.ViewCenter.x - center.x));
                center = render.ViewCenter;
                DragThumb(VScroll.vScrollBar1, 10 * way);
                Assert.Equal(-way, Math.Sign(render.ViewCenter.y - center.y));   // down the bar is down the drawing
            }
        }

        [Fact]
        public void ALayoutAddedToTheDocumentGetsATab()
        {
            doc.LayOuts.Add("Sheet2");
            // Asserted with no message pumping, so the tab must appear as soon as the layout
            // collection changes.
            Assert.Equal(new[] { "Model", "Sheet1", "Sheet2" }, Layouts.xtraTabControl1.TabPages.Select(p => p.Text));
        }
    }
}
