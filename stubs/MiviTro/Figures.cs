// Stands in for the MiviTro CAD engine: the figures (rectangles, texts, attributes, inserts, polylines, circles).
using System;
using System.Collections.Generic;
using System.Drawing;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdFigures
{
    /// <summary>An axis-aligned rectangle from InsertionPoint (lower left), Width wide and Height high.</summary>
    public class vdRect : vdFigure
    {
        private gPoint insertionPoint = new gPoint(0, 0);
        private double width, height;

        public vdRect() { }
        public vdRect(vdDocument doc) { SetUnRegisterDocument(doc); }

        public gPoint InsertionPoint { get => insertionPoint; set { insertionPoint = value ?? new gPoint(); Modified(); } }
        public double Width { get => width; set { width = value; Modified(); } }
        public double Height { get => height; set { height = value; Modified(); } }

        internal List<gPoint> Corners => new List<gPoint> {
            new gPoint(insertionPoint.x, insertionPoint.y), new gPoint(insertionPoint.x + width, insertionPoint.y),
            new gPoint(insertionPoint.x + width, insertionPoint.y + height), new gPoint(insertionPoint.x, insertionPoint.y + height) };

        public override Box BoundingBox { get { var b = new Box(); Corners.ForEach(b.AddPoint); return b; } }

        public override void Draw(vdRender render)
        {
            PushPen(render);
            render.DrawPolyline(Corners, true);
            render.PopPenstyle();
        }

        public override Vertexes GetGripPoints() { var v = new Vertexes(); Corners.ForEach(v.Add); return v; }

        internal override void CopyParts() { insertionPoint = new gPoint(insertionPoint); }

        internal override void Transformby(Matrix m)
        {
            var b = new Box(Corners[0], Corners[2]);
            b.TransformBy(m);
            insertionPoint = new gPoint(b.Left, b.Bottom);
            width = b.Width; height = b.Height;
        }

        internal override bool HitTest(gPoint p, double tolerance) => Geo.NearPolyline(Corners, true, p, tolerance) || BoundingBox.Contains(p);
    }

    /// <summary>A line of text. Height is the height of the capitals; the anchor is InsertionPoint (Fit: from InsertionPoint to AlignmentPoint).</summary>
    public class vdText : vdFigure
    {
        private gPoint insertionPoint = new gPoint(0, 0);
        private string textString = "";
        private double height = 1.0;

        public vdText() { }
        public vdText(vdDocument doc) { SetUnRegisterDocument(doc); }

        public gPoint InsertionPoint { get => insertionPoint; set { insertionPoint = value ?? new gPoint(); Modified(); } }
        public gPoint AlignmentPoint { get; set; }
        public double Height { get => height; set { height = value; Modified(); } }
        public double WidthFactor { get; set; } = 1.0;
        public vdTextstyle Style { get; set; }
        public VdConstHorJust HorJustify { get; set; } = VdConstHorJust.VdTextHorLeft;
        public VdConstVerJust VerJustify { get; set; } = VdConstVerJust.VdTextVerBaseLine;
        public bool Bold { get; set; }
        public string TextString { get => textString; set { textString = value ?? ""; Modified(); } }
        internal double Rotation { get; set; }

        /// <summary>The text shown in the drawing.</summary>
        internal virtual string DisplayText => textString;

        public override void setDocumentDefaults()
        {
            base.setDocumentDefaults();
            if (Document == null) return;
            Style = Document.ActiveTextStyle;
            if (Style != null && Style.Height > 0) height = Style.Height;
        }

        internal grTextStyle Gr => Style?.GrStyle ?? vdDocument.DefaultGrStyle;

        /// <summary>Text units (em 1, baseline at 0) to drawing units.</summary>
        internal Matrix TextMatrix()
        {
            var gr = Gr;
            double s = height / Math.Max(1e-9, gr.Ascent);
            double w0 = gr.MeasureWidth(DisplayText, Bold);
            double wf = WidthFactor <= 0 ? 1 : WidthFactor;
            if (Style != null && Style.WidthFactor > 0) wf *= Style.WidthFactor;
            var m = new Matrix();
            double rot = Rotation;
            gPoint anchor = insertionPoint;
            double dx = 0;
            if (HorJustify == VdConstHorJust.VdTextAlignHFit && AlignmentPoint != null && w0 > 0)
            {
                double len = insertionPoint.Distance2D(AlignmentPoint);
                if (len > 0) { wf = len / (w0 * s); rot = Math.Atan2(AlignmentPoint.y - insertionPoint.y, AlignmentPoint.x - insertionPoint.x); }
            }
            else if (HorJustify == VdConstHorJust.VdTextHorCenter) dx = -w0 * s * wf / 2;
            else if (HorJustify == VdConstHorJust.VdTextHorRight) dx = -w0 * s * wf;
            double dy = 0;
            if (VerJustify == VdConstVerJust.vdAlignTop) dy = -height;
            else if (VerJustify == VdConstVerJust.vdAlignBottom) dy = height * 0.25;
            m.ScaleMatrix(s * wf, s, 1);
            m.TranslateMatrix(dx, dy, 0);
            m.RotateZMatrix(rot);
            m.TranslateMatrix(anchor.x, anchor.y, 0);
            return m;
        }

        public override Box BoundingBox
        {
            get
            {
                var gr = Gr;
                var b = new Box(new gPoint(0, 0), new gPoint(gr.MeasureWidth(DisplayText, Bold), gr.Ascent));
                b.TransformBy(TextMatrix());
                return b;
            }
        }

        public override void Draw(vdRender render)
        {
            if (string.IsNullOrEmpty(DisplayText)) return;
            render.PushMatrix(TextMatrix());
            PushPen(render);
            render.DrawString(Gr, null, DisplayText, Bold);
            render.PopPenstyle();
            render.PopMatrix();
        }

        public override Vertexes GetGripPoints() { var v = new Vertexes(); v.Add(new gPoint(insertionPoint)); return v; }

        internal override void CopyParts()
        {
            insertionPoint = new gPoint(insertionPoint);
            if (AlignmentPoint != null) AlignmentPoint = new gPoint(AlignmentPoint);
        }

        internal override void MoveResources(vdDocument doc)
        {
            base.MoveResources(doc);
            if (Style != null) Style = doc.TextStyles.FindName(Style.Name) ?? doc.TextStyles.Add(Style.Name, Style);
        }

        internal override void Transformby(Matrix m)
        {
            double f = Scale(m);
            insertionPoint = m.Transform(insertionPoint);
            if (AlignmentPoint != null) AlignmentPoint = m.Transform(AlignmentPoint);
            height *= f;
            var d = m.Transform(new gPoint(1, 0)) - m.Transform(new gPoint(0, 0));
            Rotation += Math.Atan2(d.y, d.x);
        }
    }

    /// <summary>An attribute definition: a tag with a default value; the drawing shows the tag.</summary>
    public class vdAttribDef : vdText
    {
        public vdAttribDef() { }
        public string TagString { get; set; } = "";
        public string ValueString { get; set; } = "";
        public bool InVisibleMode { get; set; }
        public bool IsLockedPosition { get; set; }
        internal override string DisplayText => TagString;
    }

    /// <summary>An attribute of an insert: a tag and its value; the drawing shows the value unless invisible.</summary>
    public class vdAttrib : vdText
    {
        private string valueString = "";
        public vdAttrib() { }
        public string TagString { get; set; } = "";
        public string ValueString { get => valueString; set { if (valueString != (value ?? "")) { valueString = value ?? ""; Modified(); } } }
        public bool InVisibleMode { get; set; }
        internal override string DisplayText => valueString;
        internal override bool IsVisible => !InVisibleMode && base.IsVisible;
    }

    /// <summary>A reference to a block, placed at InsertionPoint, with its attributes (in drawing coordinates).</summary>
    public class vdInsert : vdFigure
    {
        private gPoint insertionPoint = new gPoint(0, 0);
        private vdBlock block;

        public vdInsert() { Attributes = new vdAttribs(); }

        public vdBlock Block { get => block; set { block = value; Modified(); } }
        public gPoint InsertionPoint { get => insertionPoint; set { insertionPoint = value ?? new gPoint(); Modified(); } }
        internal double Xscale { get; set; } = 1;
        internal double Yscale { get; set; } = 1;
        internal double Rotation { get; set; }
        public vdAttribs Attributes { get; private set; }

        /// <summary>Block coordinates to drawing coordinates.</summary>
        internal Matrix BlockMatrix()
        {
            var m = new Matrix();
            var o = block?.Origin ?? new gPoint();
            m.TranslateMatrix(-o.x, -o.y, 0);
            m.ScaleMatrix(Xscale, Yscale, 1);
            m.RotateZMatrix(Rotation);
            m.TranslateMatrix(insertionPoint.x, insertionPoint.y, 0);
            return m;
        }

        /// <summary>Gives the insert one attribute per attribute definition of its block, at its place in the drawing.</summary>
        public void CreateDefaultAttributes()
        {
            if (block == null) return;
            var m = BlockMatrix();
            foreach (vdFigure f in block.Entities)
            {
                if (!(f is vdAttribDef def) || Attributes.FindTag(def.TagString) != null) continue;
                var a = new vdAttrib { TagString = def.TagString, ValueString = def.ValueString, InVisibleMode = def.InVisibleMode };
                a.SetUnRegisterDocument(Document);
                a.Layer = def.Layer; a.PenColor = def.PenColor.Copy(); a.Style = def.Style; a.Height = def.Height;
                a.HorJustify = def.HorJustify; a.VerJustify = def.VerJustify; a.WidthFactor = def.WidthFactor; a.Bold = def.Bold;
                a.InsertionPoint = new gPoint(def.InsertionPoint);
                if (def.AlignmentPoint != null) a.AlignmentPoint = new gPoint(def.AlignmentPoint);
                a.Transformby(m);
                Attributes.AddItem(a);
            }
        }

        public override Box BoundingBox
        {
            get
            {
                var b = new Box();
                if (block != null)
                    foreach (vdFigure f in block.Entities)
                    {
                        if (f is vdAttribDef) continue;
                        var fb = new Box(f.BoundingBox);
                        fb.TransformBy(BlockMatrix());
                        b.AddBox(fb);
                    }
                foreach (vdAttrib a in Attributes) if (a.IsVisible && !string.IsNullOrEmpty(a.ValueString)) b.AddBox(a.BoundingBox);
                if (b.IsEmpty) b.AddPoint(insertionPoint);
                return b;
            }
        }

        public override void Draw(vdRender render)
        {
            if (block != null)
            {
                var saved = render.ByBlockColor;
                render.ByBlockColor = DrawColor(render);
                render.PushMatrix(BlockMatrix());
                foreach (vdFigure f in block.Entities)
                    if (!(f is vdAttribDef) && f.IsVisible) f.Draw(render);
                render.PopMatrix();
                render.ByBlockColor = saved;
            }
            foreach (vdAttrib a in Attributes) if (a.IsVisible) a.Draw(render);
        }

        public override Vertexes GetGripPoints() { var v = new Vertexes(); v.Add(new gPoint(insertionPoint)); return v; }

        /// <summary>Puts the block's figures (attribute definitions included) in the insert's place; the insert is removed.</summary>
        public override vdEntities Explode()
        {
            if (block == null) return null;
            var result = new vdEntities();
            var m = BlockMatrix();
            foreach (vdFigure f in block.Entities)
            {
                var c = (vdFigure)f.Clone(Document);
                c.Transformby(m);
                if (c.PenColor.IsByBlock) c.PenColor = PenColor.Copy();
                if (c.Layer == null || c.Layer.Name == "0") c.Layer = Layer;
                result.AddItem(c);
            }
            var owner = Owner;
            if (owner != null)
            {
                int at = owner.IndexOf(this);
                owner.RemoveItem(this);
                foreach (vdFigure c in result) owner.InsertAt(at++, c);
            }
            Deleted = true;
            Modified();
            return result;
        }

        internal override void CopyParts()
        {
            insertionPoint = new gPoint(insertionPoint);
            var old = Attributes;
            Attributes = new vdAttribs();
            foreach (vdAttrib a in old) Attributes.AddItem((vdAttrib)a.Clone(Document));
        }

        internal override void MoveResources(vdDocument doc)
        {
            base.MoveResources(doc);
            foreach (vdAttrib a in Attributes) { a.Document = doc; a.MoveResources(doc); }
            if (block != null) block = doc.Blocks.CopyFrom(block);
        }

        internal override void Transformby(Matrix m)
        {
            insertionPoint = m.Transform(insertionPoint);
            var sc = m.Properties.Scales;
            Xscale *= sc.x; Yscale *= sc.y;
            var d = m.Transform(new gPoint(1, 0)) - m.Transform(new gPoint(0, 0));
            Rotation += Math.Atan2(d.y, d.x);
            foreach (vdAttrib a in Attributes) a.Transformby(m);
        }
    }

    /// <summary>A polyline through its vertexes.</summary>
    public class vdPolyline : vdFigure
    {
        private Vertexes vertexList = new Vertexes();
        public vdPolyline() { }
        public Vertexes VertexList { get => vertexList; set { vertexList = value ?? new Vertexes(); Modified(); } }
        internal bool Closed { get; set; }

        public override Box BoundingBox { get { var b = new Box(); foreach (var p in vertexList) b.AddPoint(p); return b; } }

        public override void Draw(vdRender render)
        {
            PushPen(render);
            render.DrawPolyline(new List<gPoint>(vertexList), Closed);
            render.PopPenstyle();
        }

        public override Vertexes GetGripPoints() { var v = new Vertexes(); foreach (var p in vertexList) v.Add(new gPoint(p)); return v; }

        internal override void CopyParts() { var v = new Vertexes(); foreach (var p in vertexList) v.Add(new gPoint(p)); vertexList = v; }

        internal override void Transformby(Matrix m) { var v = new Vertexes(); foreach (var p in vertexList) v.Add(m.Transform(p)); vertexList = v; }

        internal override bool HitTest(gPoint p, double tolerance) => Geo.NearPolyline(new List<gPoint>(vertexList), Closed, p, tolerance);
    }

    /// <summary>A circle, filled when its hatch properties say so.</summary>
    public class vdCircle : vdFigure
    {
        private gPoint center = new gPoint(0, 0);
        private double radius;
        public vdCircle() { }
        public gPoint Center { get => center; set { center = value ?? new gPoint(); Modified(); } }
        public double Radius { get => radius; set { radius = value; Modified(); } }
        public vdHatchProperties HatchProperties { get; set; }

        public override Box BoundingBox => new Box(new gPoint(center.x - radius, center.y - radius), new gPoint(center.x + radius, center.y + radius));

        public override void Draw(vdRender render)
        {
            Color? fill = null;
            if (HatchProperties != null && HatchProperties.FillMode == VdConstFill.VdFillModeSolid)
                fill = HatchProperties.FillColor.Resolve(Layer, render);
            PushPen(render);
            render.DrawCircle(center, radius, fill);
            render.PopPenstyle();
        }

        public override Vertexes GetGripPoints() { var v = new Vertexes(); v.Add(new gPoint(center)); return v; }

        internal override void CopyParts()
        {
            center = new gPoint(center);
            if (HatchProperties != null) HatchProperties = new vdHatchProperties(HatchProperties.FillMode) { FillColor = HatchProperties.FillColor.Copy() };
        }

        internal override void Transformby(Matrix m) { center = m.Transform(center); radius *= Scale(m); }

        internal override bool HitTest(gPoint p, double tolerance)
        {
            double d = p.Distance2D(center);
            return d <= radius + tolerance && (HatchProperties != null || d >= radius - tolerance);
        }
    }

    /// <summary>A window in a paper layout onto the model; the stand-in draws its frame.</summary>
    public class vdViewport : vdFigure
    {
        private readonly GDIPlusRender render = new GDIPlusRender(null);
        internal gPoint Center { get; set; } = new gPoint(0, 0);
        internal double Width { get; set; }
        internal double Height { get; set; }
        public vdViewport() { }
        public vdRender Render => render;
        public override Box BoundingBox => new Box(new gPoint(Center.x - Width / 2, Center.y - Height / 2), new gPoint(Center.x + Width / 2, Center.y + Height / 2));
        public override void Draw(vdRender r)
        {
            var b = BoundingBox;
            PushPen(r);
            r.DrawPolyline(new List<gPoint> { b.Min, new gPoint(b.Right, b.Bottom), b.Max, new gPoint(b.Left, b.Top) }, true);
            r.PopPenstyle();
        }
        internal override void CopyParts() { Center = new gPoint(Center); }
        internal override void Transformby(Matrix m) { Center = m.Transform(Center); Width *= Scale(m); Height *= Scale(m); }
    }

    internal static class Geo
    {
        public static double SegmentDistance(gPoint p, gPoint a, gPoint b)
        {
            double dx = b.x - a.x, dy = b.y - a.y, l2 = dx * dx + dy * dy;
            double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.x - a.x) * dx + (p.y - a.y) * dy) / l2));
            return p.Distance2D(new gPoint(a.x + t * dx, a.y + t * dy));
        }

        public static bool NearPolyline(IList<gPoint> pts, bool closed, gPoint p, double tol)
        {
            for (int i = 0; i + 1 < pts.Count; i++) if (SegmentDistance(p, pts[i], pts[i + 1]) <= tol) return true;
            return closed && pts.Count > 2 && SegmentDistance(p, pts[pts.Count - 1], pts[0]) <= tol;
        }
    }
}
