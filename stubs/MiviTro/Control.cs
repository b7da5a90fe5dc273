// Stands in for the MiviTro CAD engine: the drawing view control and the document component.
// The control draws its active document's active layout through the layout's vdRender on GDI+; a click answers a waiting
// point/figure prompt (or picks figures into the grip selection), Escape cancels, dragging pans in pan mode or with the
// middle button, the wheel zooms, a double-click on a figure raises FigureDoubleClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.Components
{
    /// <summary>A document without a view (for opening, changing and saving drawings in the background).</summary>
    public class vdDocumentComponent : Component
    {
        public vdDocumentComponent() { }
        public vdDocument Document { get; } = new vdDocument();
    }
}

namespace MiviTro.Professional.Control
{
    public delegate void DrawOverAllEventHandler(object sender, vdRender render, ref bool cancel);
    public delegate void AfterNewDocumentEventHandler(object sender);
    public delegate void AfterOpenDocumentEventHandler(object sender);
    public delegate void ActionLayoutActivatedEventHandler(object sender, vdLayout deactivated, vdLayout activated);
    /// <summary>sender is the modified object (a layout whose view changed, the layouts collection...).</summary>
    public delegate void AfterModifyObjectEventHandler(object sender, string propertyname);
    public delegate void FigureDoubleClickEventHandler(object sender, vdFigure figure, gPoint point);

    public class MiviTroBaseControl : UserControl
    {
        private vdDocument document;
        private bool panMode;
        private Point? dragFrom;

        public MiviTroBaseControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
        }

        public event DrawOverAllEventHandler DrawOverAll;
        public event AfterNewDocumentEventHandler AfterNewDocument;
        public event AfterOpenDocumentEventHandler AfterOpenDocument;
        public event ActionLayoutActivatedEventHandler ActionLayoutActivated;
        public event AfterModifyObjectEventHandler AfterModifyObject;
        /// <summary>A double-click on a figure of the active layout.</summary>
        public event FigureDoubleClickEventHandler FigureDoubleClick;

        /// <summary>True keeps drawing files dropped on the view from being opened.</summary>
        [DefaultValue(false)]
        public bool DisableVdrawDxf { get; set; }

        /// <summary>True lets a click pick figures into the document's grip selection.</summary>
        [DefaultValue(true)]
        public bool EnableAutoGripOn { get; set; } = true;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public vdDocument ActiveDocument
        {
            get { EnsureDocument(); return document; }
        }

        /// <summary>Gives the control a new empty document if it has none.</summary>
        public void EnsureDocument()
        {
            if (document != null) return;
            document = new vdDocument();
            document.EnsureDefaults();
            document.ActionControl = this;
            document.RedrawRequested += () => { if (!IsDisposed) Invalidate(); };
            document.ObjectModified += (s, p) => AfterModifyObject?.Invoke(s, p);
            document.LayoutActivated += (a, b) => { SyncRenderSize(); ActionLayoutActivated?.Invoke(this, a, b); };
            document.DocumentOpened += () =>
            {
                SyncRenderSize();
                document.Model.ZoomExtents();
                foreach (vdLayout l in document.LayOuts) l.ZoomExtents();
                AfterOpenDocument?.Invoke(this);
            };
            document.DocumentNew += () => { SyncRenderSize(); AfterNewDocument?.Invoke(this); };
            SyncRenderSize();
        }

        public void ReFresh() { Invalidate(); Update(); }

        private void SyncRenderSize()
        {
            if (document == null) return;
            int w = Math.Max(1, ClientSize.Width), h = Math.Max(1, ClientSize.Height);
            foreach (var l in new[] { document.Model }) { l.Render.Width = w; l.Render.Height = h; }
            foreach (vdLayout l in document.LayOuts) { l.Render.Width = w; l.Render.Height = h; }
        }

        protected override void OnResize(EventArgs e)
        {
            SyncRenderSize();
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var doc = ActiveDocument;
            var lay = doc.ActiveLayOut;
            var r = lay.Render;
            SyncRenderSize();
            r.graphics = e.Graphics;
            r.BkColor = lay.IsModel ? doc.Palette.Background : Color.Gray;
            r.ForeColor = doc.Palette.Forground;
            r.Display = vdRender.DisplayMode.Screen;
            r.Init();
            r.Clear(r.BkColor);
            try
            {
                lay.DrawContent(r);
                DrawGrips(doc, r);
                if (doc.ShowUCSAxis) DrawAxis(r);
                r.EndDraw();
                bool cancel = false;
                DrawOverAll?.Invoke(this, r, ref cancel);
            }
            finally
            {
                r.EndDraw();
                r.UnLock();
                r.ForeColor = doc.Palette.Forground;
                r.graphics = null;
            }
            base.OnPaint(e);
        }

        private static void DrawGrips(vdDocument doc, vdRender r)
        {
            var grips = doc.Selections.FindName("VDGRIPSET");
            if (grips == null || grips.Count == 0) return;
            r.PushPenstyle(doc.GlobalRenderProperties.GripColor, 0, new float[] { 3, 3 });
            foreach (vdFigure f in grips)
            {
                var b = f.BoundingBox;
                if (b.IsEmpty) continue;
                r.DrawPolyline(new[] { b.Min, new gPoint(b.Right, b.Bottom), b.Max, new gPoint(b.Left, b.Top) }, true);
            }
            r.PopPenstyle();
        }

        private void DrawAxis(vdRender r)
        {
            double len = 30 * r.PixelSize;
            r.PushPenstyle(Color.Red, 0);
            r.DrawLine(this, new gPoint(0, 0), new gPoint(len, 0));
            r.PopPenstyle();
            r.PushPenstyle(Color.Lime, 0);
            r.DrawLine(this, new gPoint(0, 0), new gPoint(0, len));
            r.PopPenstyle();
        }

        private gPoint ToWorld(Point p) => ActiveDocument.ActiveRender.PixelToView(p.X, p.Y);
        private double Tolerance => ActiveDocument.GlobalRenderProperties.PickSize * ActiveDocument.ActiveRender.PixelSize;

        /// <summary>Dragging with the left button pans until Escape or a right click.</summary>
        internal void StartPan() { panMode = true; Cursor = Cursors.Hand; }
        private void EndPan() { panMode = false; dragFrom = null; Cursor = Cursors.Default; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            var doc = ActiveDocument;
            if (e.Button == MouseButtons.Middle || (panMode && e.Button == MouseButtons.Left)) dragFrom = e.Location;
            else if (e.Button == MouseButtons.Right && panMode) EndPan();
            else if (e.Button == MouseButtons.Left && doc.ActionUtility.WantsPick) doc.ActionUtility.PostPoint(ToWorld(e.Location), Tolerance);
            else if (e.Button == MouseButtons.Left && EnableAutoGripOn && !doc.ActionUtility.IsWaiting)
            {
                var grips = doc.GetGripSelection();
                var f = doc.ActiveLayOut.Pick(ToWorld(e.Location), Tolerance);
                if (f == null) grips.RemoveAll();
                else if (!grips.Remove(f)) grips.AddItem(f, true, vdCollections.vdSelection.AddItemCheck.Nochecking);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragFrom.HasValue)
            {
                double ps = ActiveDocument.ActiveRender.PixelSize;
                int dx = e.X - dragFrom.Value.X, dy = e.Y - dragFrom.Value.Y;
                dragFrom = e.Location;
                ActiveDocument.ScrollActiveActionRenderView(-dx * ps, dy * ps, true);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragFrom = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            var r = ActiveDocument.ActiveRender;
            var at = ToWorld(e.Location);
            double f = e.Delta > 0 ? 1.2 : 1 / 1.2;
            r.ViewCenter = at + (r.ViewCenter - at) * (1 / f);
            r.ViewSize = r.ViewSize / f;
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !ActiveDocument.ActionUtility.IsWaiting)
            {
                var p = ToWorld(e.Location);
                var f = ActiveDocument.ActiveLayOut.Pick(p, Tolerance);
                if (f != null) FigureDoubleClick?.Invoke(this, f, p);
            }
            base.OnMouseDoubleClick(e);
        }

        protected override bool IsInputKey(Keys keyData) => keyData == Keys.Escape || base.IsInputKey(keyData);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                var doc = ActiveDocument;
                if (doc.ActionUtility.IsWaiting) doc.ActionUtility.CancelUserInput();
                else if (panMode) EndPan();
                else { doc.GetGripSelection().RemoveAll(); Invalidate(); }
            }
            base.OnKeyDown(e);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            e.Effect = !DisableVdrawDxf && e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            base.OnDragEnter(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            if (!DisableVdrawDxf && e.Data.GetData(DataFormats.FileDrop) is string[] files && files.Length > 0) ActiveDocument.Open(files[0]);
            base.OnDragDrop(e);
        }
    }
}
