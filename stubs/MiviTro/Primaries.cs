// Stands in for the MiviTro CAD engine: the primary objects (figures' base, blocks, layers, text styles, line types, layouts).
using System;
using System.Collections.Generic;
using System.Drawing;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;

namespace MiviTro.Professional.vdInterfaces
{
    /// <summary>Something a render can draw.</summary>
    public interface IvdDrawable
    {
        void Draw(vdRender render);
    }
}

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>The handle of an object: a number unique in its document.</summary>
    public class vdHandle
    {
        public ulong Value { get; internal set; }
        internal vdHandle(ulong value) { Value = value; }
        public string ToStringValue() => Value.ToString("X");
    }

    /// <summary>Extended data attached to an object (name and value).</summary>
    public class vdXProperty
    {
        public string Name { get; set; }
        public object PropValue { get; set; }
    }

    public class vdXProperties : IEnumerable<vdXProperty>
    {
        private readonly List<vdXProperty> items = new List<vdXProperty>();
        public int Count => items.Count;
        public vdXProperty FindName(string name) => items.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        public vdXProperty Add(string name)
        {
            var p = FindName(name);
            if (p == null) { p = new vdXProperty { Name = name }; items.Add(p); }
            return p;
        }
        public bool RemoveItem(vdXProperty p) => items.Remove(p);
        public IEnumerator<vdXProperty> GetEnumerator() => items.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => items.GetEnumerator();
        internal void CopyFrom(vdXProperties other) { foreach (var p in other.items) items.Add(new vdXProperty { Name = p.Name, PropValue = p.PropValue }); }
    }

    /// <summary>Base of every object of a document.</summary>
    public abstract class vdPrimary
    {
        public vdDocument Document { get; internal set; }
        public vdHandle Handle { get; internal set; } = new vdHandle(0);
        public bool Deleted { get; set; }
        public vdXProperties XProperties { get; private set; } = new vdXProperties();

        internal void CopyXPropertiesFrom(vdPrimary src) { XProperties = new vdXProperties(); XProperties.CopyFrom(src.XProperties); }

        /// <summary>Attaches the object to a document without adding it anywhere.</summary>
        public void SetUnRegisterDocument(vdDocument doc) { Document = doc; }

        internal void Register(vdDocument doc)
        {
            if (doc == null) return;
            Document = doc;
            if (Handle.Value == 0) Handle = new vdHandle(doc.NextHandle());
        }

        protected void Modified() { if (Document != null) Document.IsModified = true; }
    }

    /// <summary>Base of every drawable entity.</summary>
    public abstract class vdFigure : vdPrimary, vdInterfaces.IvdDrawable
    {
        private vdLayer layer;
        private vdColor penColor = new vdColor { ByLayer = true };
        private double penWidth;

        internal vdEntities Owner { get; set; }

        public vdLayer Layer { get => layer; set { layer = value; Modified(); } }
        public vdColor PenColor { get => penColor; set { penColor = value ?? new vdColor(); Modified(); } }
        public double PenWidth { get => penWidth; set { penWidth = value; Modified(); } }
        public vdLineType LineType { get; set; }

        /// <summary>Sets layer, colour, line type (and for text, the style) from the document's current settings.</summary>
        public virtual void setDocumentDefaults()
        {
            if (Document == null) return;
            Document.EnsureDefaults();
            layer = Document.ActiveLayer;
            penColor = new vdColor { ByLayer = true };
            LineType = null;
        }

        /// <summary>Asks the views of the document to draw again.</summary>
        public void Invalidate() { Document?.Invalidate(); }

        /// <summary>Recomputes the figure after a change; the document counts as modified.</summary>
        public void Update() { Modified(); }

        public abstract Box BoundingBox { get; }

        public abstract void Draw(vdRender render);

        /// <summary>Breaks the figure into its parts, put in its place. Only inserts break up; other figures stay and null is returned.</summary>
        public virtual vdEntities Explode() => null;

        /// <summary>A copy of the figure attached to the given document (not added to any layout).</summary>
        public object Clone(vdDocument doc)
        {
            var c = (vdFigure)MemberwiseClone();
            c.Document = doc;
            c.Owner = null;
            c.Handle = new vdHandle(0);
            c.penColor = penColor.Copy();
            c.CopyXPropertiesFrom(this);
            c.CopyParts();
            if (doc != null && doc != Document) c.MoveResources(doc);
            return c;
        }

        /// <summary>Deep-copies the figure's own mutable parts after MemberwiseClone.</summary>
        internal abstract void CopyParts();

        /// <summary>Points the figure's layer, style, line type and block at the same-named ones of another document (made there if missing).</summary>
        internal virtual void MoveResources(vdDocument doc)
        {
            doc.EnsureDefaults();
            if (layer != null) layer = doc.Layers.FindName(layer.Name) ?? doc.Layers.Add(layer.Name, layer);
            if (LineType != null) LineType = doc.LineTypes.FindName(LineType.Name) ?? doc.LineTypes.Add(LineType.Name, LineType);
        }

        public virtual Vertexes GetGripPoints() { var v = new Vertexes(); v.Add(BoundingBox.MidPoint); return v; }

        /// <summary>Applies a transformation to the figure's geometry.</summary>
        internal abstract void Transformby(Matrix m);

        internal virtual bool IsVisible => layer == null || !layer.Frozen;

        /// <summary>True if p lies on or inside the figure within the tolerance.</summary>
        internal virtual bool HitTest(gPoint p, double tolerance)
        {
            var b = new Box(BoundingBox);
            b.AddWidth(tolerance);
            return b.Contains(p);
        }

        /// <summary>The pen colour the figure draws with.</summary>
        internal Color DrawColor(vdRender render) => PenColor.Resolve(layer, render);

        internal void PushPen(vdRender render)
        {
            var lt = LineType ?? layer?.LineType;
            render.PushPenstyle(DrawColor(render), PenWidth, lt?.DashPixels);
        }

        internal static double Scale(Matrix m) => m.Properties.Scales.x;
    }

    /// <summary>A layer.</summary>
    public class vdLayer : vdPrimary
    {
        public string Name { get; set; }
        public vdColor PenColor { get; set; } = new vdColor(7);
        internal bool Frozen { get; set; }
        public vdLineType LineType { get; set; }
        public vdLayer() { }
    }

    /// <summary>A text style.</summary>
    public class vdTextstyle : vdPrimary
    {
        public string Name { get; set; }
        public string FontFile { get; set; } = "Arial";
        public double Height { get; set; }
        public double WidthFactor { get; set; } = 1.0;
        public vdTextstyle() { }
        private grTextStyle gr;
        internal grTextStyle GrStyle { get { if (gr == null || gr.FontFile != (FontFile ?? "Arial")) gr = new grTextStyle(FontFile); return gr; } }
    }

    /// <summary>A line type: its dash pattern, in pixels (dash, gap, ...); empty for a continuous line.</summary>
    public class vdLineType : vdPrimary
    {
        public string Name { get; set; }
        public string Description { get; set; }
        internal float[] DashPixels { get; set; }
    }

    /// <summary>A block definition.</summary>
    public class vdBlock : vdPrimary
    {
        public string Name { get; set; }
        public bool IsXref { get; set; }
        public vdEntities Entities { get; }
        internal gPoint Origin { get; set; } = new gPoint(0, 0);
        public vdBlock() { Entities = new vdEntities(this); }
    }

    /// <summary>The scale of a printout: Numerator drawing units on paper per Denumerator units in the drawing.</summary>
    public class vdPrintScale
    {
        public double Numerator { get; set; } = 1;
        public double Denumerator { get; set; } = 1;
    }

    /// <summary>Printer settings of a layout; paper sizes are millimetres.</summary>
    public class vdPrint
    {
        public bool LandScape { get; set; } = true;
        public Rectangle paperSize { get; set; } = new Rectangle(0, 0, 297, 210);
        public vdPrintScale PrintScale { get; } = new vdPrintScale();

        /// <summary>The white paper in drawing units (lower left at the origin).</summary>
        public Box WhitePaperDU()
        {
            double w = paperSize.Width, h = paperSize.Height;
            if (LandScape != (w >= h)) { var t = w; w = h; h = t; }
            double f = PrintScale.Numerator == 0 ? 1 : PrintScale.Denumerator / PrintScale.Numerator;
            return new Box(new gPoint(0, 0), new gPoint(w * f, h * f));
        }
    }

    /// <summary>A layout: the model space or a paper space, with its entities and its own view.</summary>
    public class vdLayout : vdPrimary
    {
        private readonly GDIPlusRender render = new GDIPlusRender(null);

        public vdLayout()
        {
            Entities = new vdEntities(this);
            render.ViewChanged += prop => Document?.RaiseViewChanged(this, prop);
        }

        public string Name { get; set; }
        public bool IsModel { get; internal set; }
        public vdEntities Entities { get; }
        public vdRender Render => render;
        public vdPrint Printer { get; } = new vdPrint();

        /// <summary>The drawing limits: the paper for a paper layout, an A-size sheet for the model.</summary>
        public Box Limits => IsModel ? new Box(new gPoint(0, 0), new gPoint(12, 9)) : Printer.WhitePaperDU();

        public vdActionUtility ActionUtility => Document?.ActionUtility;

        /// <summary>Makes the layout's view show all its entities (a paper layout: and its paper; an empty model: its limits).</summary>
        public void ZoomExtents()
        {
            var b = Entities.GetBoundingBox(true, false);
            if (b.IsEmpty || !IsModel) b.AddBox(Limits);
            ZoomWindow(render, b);
        }

        internal static void ZoomWindow(vdRender r, Box b)
        {
            double w = Math.Max(b.Width, 1e-6), h = Math.Max(b.Height, 1e-6);
            double aspect = r.Width / (double)Math.Max(1, r.Height);
            r.ViewCenter = b.MidPoint;
            r.ViewSize = Math.Max(h, w / aspect) * 1.05;
        }

        /// <summary>Draws the layout into a graphics of the given size, showing the box (or all entities when the box is null).</summary>
        public void RenderToGraphics(Graphics g, Box box, int width, int height)
        {
            RenderToGraphics(g, box, width, height, Document?.Palette.Background ?? Color.Black, Document?.Palette.Forground ?? Color.White);
        }

        internal void RenderToGraphics(Graphics g, Box box, int width, int height, Color background, Color foreground)
        {
            var r = new GDIPlusRender(null) { graphics = g, Width = width, Height = height, BkColor = background, ForeColor = foreground };
            var b = box;
            if (b == null || b.IsEmpty) { b = Entities.GetBoundingBox(true, false); if (b.IsEmpty || !IsModel) b.AddBox(Limits); }
            ZoomWindow(r, b);
            r.Init();
            r.StartDraw(true);
            DrawContent(r);
            r.EndDraw();
        }

        /// <summary>Draws the paper (for a paper layout) and every visible entity.</summary>
        internal void DrawContent(vdRender r)
        {
            if (!IsModel)
            {
                r.PushPenstyle(Color.White, 0);
                r.DrawSolidBoundBox(this, Printer.WhitePaperDU());
                r.PopPenstyle();
                r.ForeColor = Color.Black;
            }
            foreach (vdFigure f in Entities)
                if (f.IsVisible) f.Draw(r);
        }

        /// <summary>The topmost figure at p, or null.</summary>
        internal vdFigure Pick(gPoint p, double tolerance)
        {
            for (int i = Entities.Count - 1; i >= 0; i--)
            {
                var f = Entities[i];
                if (f.IsVisible && f.HitTest(p, tolerance)) return f;
            }
            return null;
        }
    }
}
