/*
 * Wraps a drawing control with a vertical scroll panel, a bottom strip holding layout tabs and a
 * horizontal scroll bar, and an optional ruler painted along the left and top edges. Event wiring
 * happens when the drawing control loads. From then on, document events (new, open, layout
 * activation, view centre or size changes, added layouts) feed into UpdateScrollExtends and the
 * tab list, while scroll bar moves and button clicks go the other way into the document's view.
 * The freezescrollchange flag is shared by the scroll handlers and UpdateScrollExtends: while a
 * user scroll is being applied, any recomputation of the bar ranges returns at once. The ruler is
 * rendered into a cached bitmap the size of this control and copied to the screen after each
 * redraw, with a translucent band following the mouse.
 */
using System;
using System.Drawing;
using MiviTro.Geometry;
using MiviTro.Professional.Control;
using System.Windows.Forms;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.ActionUtility;
using MiviTro.Render;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace wcControls
{
    public partial class wcScrollableControl : XtraUserControl
    {
        /// <summary>
        /// Only builds the designer layout; none of the handlers below are attached until
        /// miviTroBaseControl1_Load runs.
        /// </summary>
        public wcScrollableControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Detaches the control, tab, scroll and button handlers that miviTroBaseControl1_Load
        /// attaches.
        /// </summary>
        ~wcScrollableControl()
        {
            BaseControl.AfterModifyObject -= vDBaseControl_AfterModifyObject;
            BaseControl.AfterNewDocument -= vDBaseControl_AfterNewDocument;
            BaseControl.AfterOpenDocument -= vDBaseControl_AfterOpenDocument;
            BaseControl.ActionLayoutActivated -= vDBaseControl_ActionLayoutActivated;

            ucLayouts.xtraTabControl1.SelectedPageChanged -= this.xtraTabControl1_SelectedPageChanged;

            LookAndFeel.StyleChanged -= LookAndFeel_StyleChanged;
            ucLayouts.hScrollBar1.Scroll -= hScrollBar1_Scroll;
            vScroll1.vScrollBar1.Scroll -= vScrollBar_Scroll;
            vScroll1.sb1.Click -= sb1_Click;
            vScroll1.sb2.Click -= sb2_Click;
            vScroll1.sb3.Click -= sb3_Click;
            vScroll1.sb4.Click -= sb4_Click;
            vScroll1.sbMinus.Click -= sbMinus_Click;
            vScroll1.sbPlus.Click -= sbPlus_Click;

            BaseControl.MouseMove -= this.BaseControl_MouseMove;
            BaseControl.DrawOverAll -= this.BaseControl_DrawOverAll;
        }

        /// <summary>
        /// Runs when the drawing control loads: attaches every handler, makes sure a document
        /// exists, sizes the scroll bars, then creates the ruler and colours it.
        /// </summary>
        private void miviTroBaseControl1_Load(object sender, EventArgs e)
        {

            BaseControl.AfterModifyObject += vDBaseControl_AfterModifyObject;
            BaseControl.AfterNewDocument += vDBaseControl_AfterNewDocument;
            BaseControl.AfterOpenDocument += vDBaseControl_AfterOpenDocument;
            BaseControl.ActionLayoutActivated += vDBaseControl_ActionLayoutActivated;

            // AddTabPages detaches this handler while it rebuilds the tabs and reattaches it
            // afterwards.
            ucLayouts.xtraTabControl1.SelectedPageChanged += this.xtraTabControl1_SelectedPageChanged;

            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;

            ucLayouts.hScrollBar1.Scroll += hScrollBar1_Scroll;
            vScroll1.vScrollBar1.Scroll += vScrollBar_Scroll;

            vScroll1.sb1.Click += sb1_Click;
            vScroll1.sb2.Click += sb2_Click;
            vScroll1.sb3.Click += sb3_Click;
            vScroll1.sb4.Click += sb4_Click;

            vScroll1.sbMinus.Click += sbMinus_Click;
            vScroll1.sbPlus.Click += sbPlus_Click;

            // Must come before any ActiveDocument access below, including the one inside
            // UpdateScrollExtends.
            BaseControl.EnsureDocument();
            // This subscription belongs to the document instance present at load time and rebuilds
            // the tabs when a layout is added to it.
            BaseControl.ActiveDocument.OnAfterAddItem += new vdDocument.AfterAddItemEventHandler(ActiveDocument_OnAfterAddItem);
            UpdateScrollExtends();

            rulerObject = new wcRuler(this);
            if (rulerObject != null)
            {
                // Hands the drawing control to the ruler.
                rulerObject.SelectControl(BaseControl);
            }

            BaseControl.MouseMove += this.BaseControl_MouseMove;
            BaseControl.DrawOverAll += this.BaseControl_DrawOverAll;
            // SetRuleLookandFeel dereferences rulerObject, so it has to follow the ruler's
            // creation.
            SetRuleLookandFeel();
        }

        /// <summary>
        /// Zooms the active document by a factor of 1.2 through its command action; sbMinus_Click
        /// makes the same call with 0.8.
        /// </summary>
        private void sbPlus_Click(object sender, EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Zoom("s", 1.2, null);
        }

        private void sbMinus_Click(object sender, EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Zoom("s", 0.8, null);
        }

        /// <summary>
        /// Starts the document's interactive pan command.
        /// </summary>
        private void sb1_Click(object sender, EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Pan();
        }

        /// <summary>
        /// Makes the Zoom call with the "E" option, then forces a full redraw; sbExtents_Click has
        /// the same body.
        /// </summary>
        private void sb4_Click(object sender, EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Zoom("E", null, null);
            BaseControl.ActiveDocument.Redraw(true);
        }

        /// <summary>
        /// Toggles the ruler and reapplies its palette colours; sb1to1_Click has the same body.
        /// </summary>
        private void sb3_Click(object sender, EventArgs e)
        {
            RulerObject.Visible = !RulerObject.Visible;
            SetRuleLookandFeel();
        }

        private void sb2_Click(object sender, EventArgs e)
        {
            gPoint p = ActionMagnifier.getUserMagnifierPoint(BaseControl.ActiveDocument, 3, 210, 16);
        }

        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            SetRuleLookandFeel();
        }


        /// <summary>
        /// Paints the ruler after each redraw. The cached bitmap is rebuilt whenever it is missing
        /// or its size differs from this control's. Resizing from 661x360 to 800x400 disposes the
        /// old bitmap and creates an 800x400 one. The ruler is drawn into the bitmap, which is then
        /// copied onto a fresh Graphics of this control.
        /// </summary>
        private void BaseControl_DrawOverAll(object sender, vdRender render, ref bool cancel)
        {
            // A hidden ruler, or one of zero width, paints nothing and keeps its cached bitmap.
            if (rulerObject != null && rulerObject.Visible && rulerObject.Width != 0)
            {
                Graphics graph;
                if (mRullerBitmap == null || mRullerGraphics == null || mRullerBitmap.Width != this.Width || mRullerBitmap.Height != this.Height)
                {
                    // Frees the old Graphics and bitmap before they are replaced.
                    DisposeRulerResources();

                    mRullerBitmap = new Bitmap(this.Width, this.Height);
                    mRullerGraphics = Graphics.FromImage(mRullerBitmap);

                    vdRender.PrepareGraphicsHighSpeed(mRullerGraphics);
                }
                rulerObject.DrawRuler(mRullerGraphics);

                // A new Graphics is created on every call and disposed at the end of this block.
                graph = this.CreateGraphics();
                vdRender.PrepareGraphicsHighSpeed(graph);
                rulerObject.Refresh(graph, mRullerBitmap);
                // Passes false because Refresh has just copied the bitmap.
                DrawRulerMousePos(graph, false);
                graph.Dispose();
            }
        }

        /// <summary>
        /// Decides by mouse logic whether the cursor band is redrawn. Under Normal it is drawn only
        /// while no button is held. Under OnlyOnMouseDownNative it is drawn only while exactly the
        /// left button is held. Under any other mode it is drawn on every move.
        /// </summary>
        private void BaseControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (!(((vdDocument.MouseLogic == vdDocument.MouseLogicEnum.Normal) && (e.Button != MouseButtons.None))
                   || ((vdDocument.MouseLogic == vdDocument.MouseLogicEnum.OnlyOnMouseDownNative) && ((e.Button != MouseButtons.Left)))))
            {
                // A null Graphics makes DrawRulerMousePos create its own and recopy the bitmap,
                // which erases the previous band.
                DrawRulerMousePos(null, true);
            }
        }

        /// <summary>
        /// Only added layouts matter here: the tab list is rebuilt and the selection resynced to
        /// the active layout.
        /// </summary>
        private void ActiveDocument_OnAfterAddItem(object obj)
        {
            if (obj is vdLayout)
            {
                AddTabPages();
                SetCurrentTab();
            }
        }

        /// <summary>
        /// A null page falls back to the model. Otherwise the layout is looked up by the tab's
        /// text, so tab texts must equal layout names. Colours are reapplied only in that second
        /// branch.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == null)
            {
                BaseControl.ActiveDocument.ActiveLayOut = BaseControl.ActiveDocument.Model;
            }
            else
            {
                BaseControl.ActiveDocument.ActiveLayOut = BaseControl.ActiveDocument.LayOuts.FindName(e.Page.Text);
                SetRuleLookandFeel();
            }
        }

        /// <summary>
        /// The flag is held during the scroll, so any UpdateScrollExtends set off by the view
        /// change returns at once and the bar keeps the user's position.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            freezescrollchange = true;
            scroll(sender, e);
            freezescrollchange = false;
        }

        private void vDBaseControl_ActionLayoutActivated(object sender, vdLayout deactivated, vdLayout activated)
        {
            UpdateScrollExtends();
        }

        /// <summary>
        /// An opened document gets fresh extents, a rebuilt tab list and a matching selected tab.
        /// </summary>
        private void vDBaseControl_AfterOpenDocument(object sender)
        {
            UpdateScrollExtends();
            AddTabPages();
            SetCurrentTab();
        }

        /// <summary>
        /// A new document only resizes the scroll bars and reselects the tab; the tab list is not
        /// rebuilt here.
        /// </summary>
        private void vDBaseControl_AfterNewDocument(object sender)
        {
            UpdateScrollExtends();
            SetCurrentTab();
        }

        /// <summary>
        /// Two separate reactions. A ViewCenter or ViewSize change recomputes the bars only if the
        /// sender's Render is the same object as the document's ActiveRender; changes to other
        /// layouts or viewports are ignored. A change reported by the layouts collection rebuilds
        /// the tabs.
        /// </summary>
        private void vDBaseControl_AfterModifyObject(object sender, string propertyname)
        {
            if (!string.IsNullOrEmpty(propertyname))
            {
                if ((propertyname == "ViewCenter") || (propertyname == "ViewSize"))
                {
                    if (sender == null)
                        return;
                    if ((sender is vdLayout && object.ReferenceEquals(BaseControl.ActiveDocument.ActiveRender, ((vdLayout)sender).Render)) || (sender is vdViewport && object.ReferenceEquals(BaseControl.ActiveDocument.ActiveRender, ((vdViewport)sender).Render)))
                        UpdateScrollExtends();
                }
            }

            if (sender is vdLayouts)
            {
                AddTabPages();
            }

        }

        /// <summary>
        /// Turns a scroll event into a pan of exactly one SmallChange in pixels, converted to
        /// drawing units through PixelSize. With SmallChange 50 and PixelSize 0.02, each step moves
        /// the view by 1 unit. The bar's own Value is not set here; it follows when
        /// UpdateScrollExtends next runs.
        /// </summary>
        private void scroll(object sender, ScrollEventArgs e)
        {
            ScrollBarBase sc = sender as ScrollBarBase;
            if (sc == null)
                return;
            if (sender == null)
                return;
            BaseControl.Focus();
            int diff = 0;
            Console.WriteLine(e.NewValue.ToString() + "      " + sc.Value.ToString());
            // Large and small steps both move by SmallChange. A thumb drag moves one step toward
            // NewValue.
            switch (e.Type)
            {
                case ScrollEventType.LargeDecrement:
                    diff = -sc.SmallChange;
                    break;
                case ScrollEventType.SmallDecrement:
                    diff = -sc.SmallChange;
                    break;
                case ScrollEventType.LargeIncrement:
                    diff = sc.SmallChange;
                    break;
                case ScrollEventType.SmallIncrement:
                    diff = sc.SmallChange;
                    break;
                case ScrollEventType.ThumbTrack:
                    if (e.NewValue < sc.Value)
                        diff = -sc.SmallChange;
                    else
                        diff = sc.SmallChange;
                    break;
                // Any other event type resets NewValue to OldValue, so the bar does not move and
                // no pan happens.
                default:
                    e.NewValue = e.OldValue;
                    return;
            }
            // diff is zero only when SmallChange is zero, for example on a bar whose range has
            // never been set.
            if (diff == 0)
                return;
            // Bars are told apart by Name: only "vScrollBar1" scrolls vertically, with the offset
            // negated; any other bar pans horizontally.
            if (sc.Name == "vScrollBar1")
            {
                BaseControl.ActiveDocument.ScrollActiveActionRenderView(0.0, BaseControl.ActiveDocument.ActiveActionRender.PixelSize * diff * -1.0, false);
            }
            else
            {
                BaseControl.ActiveDocument.ScrollActiveActionRenderView(BaseControl.ActiveDocument.ActiveActionRender.PixelSize * diff, 0.0, false);
            }
        }




        /// <summary>
        /// Sets both bars from two boxes: the visible area (the render's clip bounds) and the
        /// drawing extents. On each axis the larger box sets the range and the smaller one sets the
        /// page size and the position.
        /// </summary>
        public void UpdateScrollExtends()
        {
            // Returns at once while a scroll is under way or redraw is disabled; the flag also
            // blocks calls set off by its own setters.
            if (freezescrollchange)
                return;

            if (BaseControl.ActiveDocument.DisableRedraw)
                return;
            freezescrollchange = true;

            BaseControl.ActiveDocument.ActiveRender.UpdateProperties();
            MiviTro.Geometry.Box baseBox = new MiviTro.Geometry.Box(new MiviTro.Geometry.gPoint(BaseControl.ActiveDocument.ActiveRender.ClipBounds.Xmin, BaseControl.ActiveDocument.ActiveRender.ClipBounds.Ymin), new MiviTro.Geometry.gPoint(BaseControl.ActiveDocument.ActiveRender.ClipBounds.Xmax, BaseControl.ActiveDocument.ActiveRender.ClipBounds.Ymax));

            // Side effect: the render's DrawingExtents is overwritten with the entities' bounding
            // box.
            BaseControl.ActiveDocument.ActiveRender.DrawingExtents = BaseControl.ActiveDocument.ActionLayout.Entities.GetBoundingBox(true, false);
            MiviTro.Geometry.Box boundRect = new MiviTro.Geometry.Box(this.BaseControl.ActiveDocument.ActiveRender.DrawingExtents);
            // An empty drawing falls back to the layout's Limits, so the bars still have a range.
            if (boundRect.IsEmpty)
                boundRect = new MiviTro.Geometry.Box(BaseControl.ActiveDocument.ActionLayout.Limits);
            // Brings the extents into the render's current space so they can be compared with
            // baseBox.
            boundRect.TransformBy(BaseControl.ActiveDocument.ActiveRender.CurrentMatrix);

            //MAX MIN X
            double LowerBound;
            double UpperBound;
            double curleft;
            double pagesize;
            double smallchange;

            MiviTro.Geometry.Box b1;
            MiviTro.Geometry.Box b2;

            // When the drawing is narrower than the view, the roles swap: the view becomes the
            // outer box b1 and the drawing the inner box b2.
            bool reversescroll = false;
            if (boundRect.Width > baseBox.Width)
            {
                reversescroll = false;
                b1 = new MiviTro.Geometry.Box(boundRect);
                b2 = new MiviTro.Geometry.Box(baseBox);
            }
            else
            {
                reversescroll = true;
                b2 = new MiviTro.Geometry.Box(boundRect);
                b1 = new MiviTro.Geometry.Box(baseBox);
            }

            b1.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);
            b2.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);
            LowerBound = Math.Min(b1.Left, b2.Left);
            UpperBound = Math.Max(b1.Right, b2.Right);
            // Example: b1 spans 0..1000 pixels and b2 spans 200..500. Range is 0..1000, page 300,
            // small change 75, and position 200. A width below 4 pixels is raised to 4.
            pagesize = Math.Max(4, b2.Width);
            smallchange = (pagesize / 4);
            if (reversescroll)
            {
                // With the roles swapped, the position mirrors the drawing within the view. Using
                // the numbers above, it is 0 + (1000 - 500) = 500.
                curleft = (double)LowerBound + (UpperBound - b2.Right);
            }
            else
            {
                curleft = b2.Left;
            }

            // Keeps the position within the range.
            curleft = Math.Max(LowerBound, curleft);
            curleft = Math.Min(UpperBound, curleft);

            // The bar is updated only when both bounds fit in an int and the range spans at most
            // 65536 pages; otherwise it keeps its previous settings.
            if ((LowerBound > int.MinValue) && (UpperBound < int.MaxValue) && ((UpperBound - LowerBound) / pagesize <= 65536))
            {
                // A setter that rejects its value raises an exception. It is discarded, and the
                // remaining settings in the block are skipped.
                try
                {
                    ucLayouts.hScrollBar1.Minimum = (int)LowerBound;
                    ucLayouts.hScrollBar1.Maximum = (int)UpperBound;
                    ucLayouts.hScrollBar1.LargeChange = (int)pagesize;
                    ucLayouts.hScrollBar1.SmallChange = (int)smallchange;
                    ucLayouts.hScrollBar1.Value = (int)curleft;
                }
                catch
                {
                }
            }


            //MAX MIN Y
            if (boundRect.Height > baseBox.Height)
            {
                reversescroll = false;
                b1 = new MiviTro.Geometry.Box(boundRect);
                b2 = new MiviTro.Geometry.Box(baseBox);
            }
            else
            {
                reversescroll = true;
                b2 = new MiviTro.Geometry.Box(boundRect);
                b1 = new MiviTro.Geometry.Box(baseBox);
            }

            b1.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);
            b2.TransformBy(BaseControl.ActiveDocument.ActiveRender.View2PixelMatrix);
            // The vertical axis repeats the same steps, using Bottom as the lower bound and Top as
            // the upper.
            LowerBound = Math.Min(b1.Bottom, b2.Bottom);
            UpperBound = Math.Max(b1.Top, b2.Top);
            pagesize = Math.Max(4, b2.Height);
            smallchange = (pagesize / 4);
            if (reversescroll)
            {
                curleft = (double)LowerBound + (UpperBound - b2.Top);
            }
            else
            {
                curleft = b2.Bottom;
            }

            curleft = Math.Max(LowerBound, curleft);
            curleft = Math.Min(UpperBound, curleft);

            // The vertical bar allows up to 1048576 pages, against 65536 for the horizontal one.
            if ((LowerBound > int.MinValue) && (UpperBound < int.MaxValue) && ((UpperBound - LowerBound) / pagesize <= 1048576))
            {
                try
                {
                    vScroll1.vScrollBar1.Minimum = (int)LowerBound;
                    vScroll1.vScrollBar1.Maximum = (int)UpperBound;
                    vScroll1.vScrollBar1.LargeChange = (int)pagesize;
                    vScroll1.vScrollBar1.SmallChange = (int)smallchange;
                    vScroll1.vScrollBar1.Value = (int)curleft;
                }
                catch
                {
                }
            }

            freezescrollchange = false;

        }

        /// <summary>
        /// Mirrors hScrollBar1_Scroll for the vertical bar.
        /// </summary>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            freezescrollchange = true;
            scroll(sender, e);
            freezescrollchange = false;
        }

        /// <summary>
        /// Same body as sb4_Click.
        /// </summary>
        private void sbExtents_Click(object sender, System.EventArgs e)
        {
            BaseControl.ActiveDocument.CommandAction.Zoom("E", null, null);
            BaseControl.ActiveDocument.Redraw(true);
        }

        /// <summary>
        /// Same body as sb3_Click.
        /// </summary>
        private void sb1to1_Click(object sender, System.EventArgs e)
        {
            RulerObject.Visible = !RulerObject.Visible;
            SetRuleLookandFeel();
        }


        /// <summary>
        /// Rebuilds the tabs: a "Model" tab with image 0, then one tab per layout with image 1,
        /// where j tracks each new tab's index. Two layouts give three tabs, the last two with
        /// image 1. The page-change handler is detached meanwhile, so Clear and Add do not switch
        /// the active layout. The selection is not restored here.
        /// </summary>
        public void AddTabPages()
        {
            // Does nothing while the tab control is still loading.
            if (ucLayouts.xtraTabControl1.IsLoading)
                return;
            ucLayouts.xtraTabControl1.SelectedPageChanged -= this.xtraTabControl1_SelectedPageChanged;
            ucLayouts.xtraTabControl1.TabPages.Clear();
            ucLayouts.xtraTabControl1.TabPages.Add("Model");
            ucLayouts.xtraTabControl1.TabPages[0].ImageIndex = 0;
            int j = 1;
            foreach (vdLayout lay in BaseControl.ActiveDocument.LayOuts)
            {
                ucLayouts.xtraTabControl1.TabPages.Add(lay.Name);
                ucLayouts.xtraTabControl1.TabPages[j++].ImageIndex = 1;
            }
            ucLayouts.xtraTabControl1.SelectedPageChanged += this.xtraTabControl1_SelectedPageChanged;
        }

        /// <summary>
        /// Compares names case-insensitively. With several matches the last one is selected; with
        /// none, the selection is left unchanged.
        /// </summary>
        public void SetCurrentTab()
        {
            foreach (XtraTabPage tb in ucLayouts.xtraTabControl1.TabPages)
                if (tb.Text.ToLower() == BaseControl.ActiveDocument.ActiveLayOut.Name.ToLower())
                {
                    ucLayouts.xtraTabControl1.SelectedTabPage = tb;
                }
        }

        /// <summary>
        /// ResizeBaseControl reads this flag to decide whether the tab strip's height is
        /// subtracted.
        /// </summary>
        public bool ShowLayoutTabs
        {
            get
            {
                return ucLayouts.Visible;
            }
            set
            {
                ucLayouts.Visible = value;
            }
        }

        /// <summary>
        /// ResizeBaseControl reads this flag to decide whether the scroll panel's width is
        /// subtracted.
        /// </summary>
        public bool ShowVerticalScrollbar
        {
            get
            {
                return vScroll1.Visible;
            }
            set
            {
                vScroll1.Visible = value;
            }
        }

        #region Ruler

        /// <summary>
        /// The ruler's off-screen bitmap and its Graphics, sized to this control and rebuilt by
        /// BaseControl_DrawOverAll.
        /// </summary>
        private Bitmap mRullerBitmap;
        private Graphics mRullerGraphics;
        /// <summary>
        /// Disposes the Graphics before the bitmap it draws on, and nulls both so the next paint
        /// recreates them.
        /// </summary>
        private void DisposeRulerResources()
        {
            if (mRullerGraphics != null)
            {
                mRullerGraphics.Dispose();
            }
            mRullerGraphics = null;

            if (mRullerBitmap != null)
            {
                mRullerBitmap.Dispose();
            }
            mRullerBitmap = null;
        }


        /// <summary>
        /// Draws translucent bands in both ruler strips at the cursor. It returns early unless the
        /// ruler is visible and non-zero in width, a document exists, and the cached bitmap matches
        /// this control's size. The cursor colour must also be neither empty nor transparent, and
        /// must differ from the background in ARGB.
        /// </summary>
        private void DrawRulerMousePos(Graphics graph, bool refreshruler)
        {
            if ((rulerObject == null || !(rulerObject.Visible && rulerObject.Width != 0 && BaseControl.ActiveDocument != null && mRullerBitmap != null && mRullerGraphics != null && mRullerBitmap.Width == this.Width && mRullerBitmap.Height == this.Height && !rulerObject.CursorColor.Equals(Color.Empty) && !rulerObject.CursorColor.Equals(Color.Transparent) && !(rulerObject.CursorColor.ToArgb() == rulerObject.BackColor.ToArgb()))))
                return;
            Graphics graph1 = graph;
            if (graph == null)
            {
                graph1 = this.CreateGraphics();
                vdRender.PrepareGraphicsHighSpeed(graph1);
            }
            if (refreshruler)
            {
                // Recopying the bitmap first erases the band drawn at the previous cursor
                // position.
                rulerObject.Refresh(graph1, mRullerBitmap);
            }

            Point pos = this.PointToClient(Cursor.Position);
            // Both bands are centred on the cursor. With PanelWidth 10 and the cursor at
            // (300,120), the left band covers y 115..125 and the top band x 295..305.
            Point p1 = new Point(0, pos.Y - rulerObject.PanelWidth / 2);
            Point p2 = new Point(pos.X - rulerObject.PanelWidth / 2, 0);
            Rectangle r1 = new Rectangle(p1, new Size(rulerObject.Width, rulerObject.PanelWidth));
            Rectangle r2 = new Rectangle(p2, new Size(rulerObject.PanelWidth, rulerObject.Width));
            // The outline uses the text colour at full alpha and the fill uses the cursor colour
            // at alpha 128.
            Pen p = new Pen(Color.FromArgb(255, rulerObject.TextColor));
            SolidBrush sb = new SolidBrush(Color.FromArgb(128, rulerObject.CursorColor));
            graph1.FillRectangle(sb, r1);
            graph1.FillRectangle(sb, r2);
            graph1.DrawRectangle(p, r1);
            graph1.DrawRectangle(p, r2);
            // Disposes only the Graphics this method created.
            if (graph == null)
            {
                graph1.Dispose();
            }
        }


        /// <summary>
        /// Fits the drawing control into the space left by the visible scroll panel and tab strip,
        /// then shifts it right and down by the ruler width. With a 661x360 client, a 29-wide
        /// panel, a 29-high strip and a 20-pixel ruler, it becomes 612x311 at (20,20).
        /// </summary>
        internal void ResizeBaseControl()
        {
            int w = ClientSize.Width - (vScroll1.Visible ? vScroll1.Width : 0);
            int h = ClientSize.Height - (ucLayouts.Visible ? ucLayouts.Height : 0);
            int widthruler = 0;
            if ((!(rulerObject == null)) && rulerObject.Visible)
            {
                widthruler = rulerObject.Width;
            }
            this.BaseControl.Width = w - widthruler;

            this.BaseControl.Height = h - widthruler;
            this.BaseControl.Location = new System.Drawing.Point(widthruler, widthruler);
        }

        private void wcScrollableControl_Resize(object sender, EventArgs e)
        {
            ResizeBaseControl();
        }

        private void wcScrollableControl_StyleChanged(object sender, EventArgs e)
        {
            if (rulerObject != null)
            {
                SetRuleLookandFeel();
            }
        }

        /// <summary>
        /// Needs both rulerObject and an active document; colours come from the document palette.
        /// </summary>
        public void SetRuleLookandFeel()
        {

            rulerObject.BackColor = BaseControl.ActiveDocument.Palette.Background;
            rulerObject.TextColor = BaseControl.ActiveDocument.Palette.Forground;
        }


        #endregion

    }
}
