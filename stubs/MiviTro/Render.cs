// Stands in for the MiviTro CAD engine: the render (a view onto a layout drawn with GDI+).
// A render shows the rectangle of drawing units centred on ViewCenter, ViewSize units high, in a Width x Height pixel area.
// View coordinates are drawing (world) coordinates: the stand-in draws plan views only.
using System;
using System.Collections.Generic;
using System.Drawing;
using SmoothingMode = System.Drawing.Drawing2D.SmoothingMode;
using InterpolationMode = System.Drawing.Drawing2D.InterpolationMode;
using PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode;
using CompositingQuality = System.Drawing.Drawing2D.CompositingQuality;
using Matrix = MiviTro.Geometry.Matrix;
using MiviTro.Geometry;

namespace MiviTro.Render
{
    public class RenderSelect
    {
        public enum SelectingMode { All, AllVisible }
    }

    /// <summary>A pen colour with an alpha (0..255).</summary>
    public class vdGdiPenStyle
    {
        internal Color Color { get; }
        internal int Alpha { get; }
        public vdGdiPenStyle(Color color, int alpha) { Color = color; Alpha = alpha; }
    }

    /// <summary>The visible rectangle of a render, in view coordinates.</summary>
    public class vdClipBounds
    {
        public double Xmin, Ymin, Xmax, Ymax;
        public bool Contains(gPoint p) => p.x >= Xmin && p.x <= Xmax && p.y >= Ymin && p.y <= Ymax;
        public Box ToBox() => new Box(new gPoint(Xmin, Ymin), new gPoint(Xmax, Ymax));
    }

    /// <summary>A font for text drawn by a render. Text units: one unit is the font's em height, baseline at y = 0.</summary>
    public class grTextStyle
    {
        private const float RefSize = 100f;
        private static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        private static readonly Graphics measureGraphics = Graphics.FromImage(measureBitmap);
        private string fontFile = "Arial";
        private FontFamily family;

        public grTextStyle() { }
        public grTextStyle(string fontName) { FontFile = fontName; }

        /// <summary>The font family name.</summary>
        public string FontFile
        {
            get => fontFile;
            set { fontFile = string.IsNullOrEmpty(value) ? "Arial" : value; family = null; }
        }

        internal FontFamily Family
        {
            get
            {
                if (family == null)
                {
                    string name = System.IO.Path.GetFileNameWithoutExtension(fontFile);
                    try { family = new FontFamily(name); }
                    catch (Exception) { family = FontFamily.GenericSansSerif; }
                }
                return family;
            }
        }

        /// <summary>Height of the ascent in text units.</summary>
        public double Ascent
        {
            get
            {
                var f = Family;
                return f.GetCellAscent(FontStyle.Regular) / (double)f.GetEmHeight(FontStyle.Regular);
            }
        }

        /// <summary>Offset from the top-left corner of a line of text to its baseline.</summary>
        public double TopLeftOffsetY => -Ascent;

        internal Font CreateFont(bool bold) => new Font(Family, RefSize, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);

        internal double MeasureWidth(string s, bool bold)
        {
            if (string.IsNullOrEmpty(s)) return 0;
            lock (measureGraphics)
            {
                using (var font = CreateFont(bold))
                    return measureGraphics.MeasureString(s, font, PointF.Empty, StringFormat.GenericTypographic).Width / RefSize;
            }
        }

        /// <summary>The box of the text in text units (left of baseline at the origin, top at Ascent).</summary>
        public Box GetBaseTextBox(string s) => GetBaseTextBox(s, null);

        public Box GetBaseTextBox(string s, double? widthFactor)
        {
            double w = MeasureWidth(s, false) * (widthFactor ?? 1.0);
            return new Box(new gPoint(0, 0), new gPoint(w, Ascent));
        }

        internal static float Ref => RefSize;
    }

    /// <summary>A view of drawing units onto pixels, drawing on a GDI+ Graphics.</summary>
    public class vdRender
    {
        public enum DisplayMode { Screen = 0, PrinterPreview = 1, PrinterActive = 2 }

        private class PenState { public Color Color; public double Width; public float[] Dashes; }

        private readonly List<Matrix> matrices = new List<Matrix>();
        private readonly List<PenState> pens = new List<PenState>();
        private gPoint viewCenter = new gPoint(0, 0);
        private double viewSize = 10;

        public vdRender() { }

        /// <summary>Raised when ViewCenter or ViewSize change (argument: the property name).</summary>
        internal event Action<string> ViewChanged;

        public Graphics graphics { get; set; }
        public int Width { get; set; } = 800;
        public int Height { get; set; } = 600;
        public Color BkColor { get; set; } = Color.Black;
        internal Color ForeColor { get; set; } = Color.White;
        /// <summary>The colour of the insert being drawn, for figures coloured "by block".</summary>
        internal Color? ByBlockColor { get; set; }
        public DisplayMode Display { get; set; }
        public bool IsLock { get; private set; }
        public Box DrawingExtents { get; set; } = new Box();

        public gPoint ViewCenter
        {
            get => new gPoint(viewCenter);
            set { viewCenter = new gPoint(value); ViewChanged?.Invoke("ViewCenter"); }
        }

        /// <summary>Height of the view in drawing units.</summary>
        public double ViewSize
        {
            get => viewSize;
            set { if (value > 0 && !double.IsInfinity(value) && !double.IsNaN(value)) { viewSize = value; ViewChanged?.Invoke("ViewSize"); } }
        }

        /// <summary>Drawing units per pixel.</summary>
        public double PixelSize => viewSize / Math.Max(1, Height);

        public float DpiY => graphics != null ? graphics.DpiY : 96f;

        public vdClipBounds ClipBounds
        {
            get
            {
                double hw = Width * PixelSize / 2, hh = Height * PixelSize / 2;
                return new vdClipBounds { Xmin = viewCenter.x - hw, Xmax = viewCenter.x + hw, Ymin = viewCenter.y - hh, Ymax = viewCenter.y + hh };
            }
        }

        /// <summary>The transformation from the coordinates being drawn to view coordinates.</summary>
        public Matrix CurrentMatrix => matrices.Count == 0 ? new Matrix() : new Matrix(matrices[matrices.Count - 1]);

        public Matrix View2PixelMatrix
        {
            get
            {
                var m = new Matrix();
                m.TranslateMatrix(-viewCenter.x, -viewCenter.y, 0);
                m.ScaleMatrix(1 / PixelSize, -1 / PixelSize, 1);
                m.TranslateMatrix(Width / 2.0, Height / 2.0, 0);
                return m;
            }
        }

        public Matrix View2Worldmatrix => new Matrix();

        public static void PrepareGraphicsHighSpeed(Graphics g)
        {
            if (g == null) return;
            g.SmoothingMode = SmoothingMode.HighSpeed;
            g.InterpolationMode = InterpolationMode.Low;
            g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            g.CompositingQuality = CompositingQuality.HighSpeed;
        }

        public void UpdateProperties() { }
        public void Lock() { IsLock = true; }
        internal void UnLock() { IsLock = false; }
        public void Init() { matrices.Clear(); pens.Clear(); }
        public void StartDraw(bool clear) { if (clear && graphics != null && BkColor != Color.Empty) graphics.Clear(BkColor); }
        public void Clear(Color color) { graphics?.Clear(color); }
        public void EndDraw() { matrices.Clear(); pens.Clear(); }
        public void Refresh() { graphics?.Flush(); }
        public void Destroy(bool disposeGraphics) { if (disposeGraphics) graphics?.Dispose(); graphics = null; }

        public void PushMatrix(Matrix m) { matrices.Add(m * CurrentMatrix); }
        public void PushToViewMatrix() { matrices.Add(new Matrix()); }
        public void PopMatrix() { if (matrices.Count > 0) matrices.RemoveAt(matrices.Count - 1); }

        public void PushPenstyle(Color color, double width) { pens.Add(new PenState { Color = color, Width = width }); }
        public void PushPenstyle(vdGdiPenStyle style) { pens.Add(new PenState { Color = Color.FromArgb(Math.Max(0, Math.Min(255, style.Alpha)), style.Color) }); }
        internal void PushPenstyle(Color color, double width, float[] dashes) { pens.Add(new PenState { Color = color, Width = width, Dashes = dashes }); }
        public void PopPenstyle() { if (pens.Count > 0) pens.RemoveAt(pens.Count - 1); }

        private PenState CurrentPen => pens.Count > 0 ? pens[pens.Count - 1] : new PenState { Color = ForeColor };

        private Matrix ToPixel => CurrentMatrix * View2PixelMatrix;

        internal PointF ToPixelPoint(gPoint p)
        {
            var q = ToPixel.Transform(p);
            return new PointF((float)q.x, (float)q.y);
        }

        /// <summary>Converts a pixel position to view (drawing) coordinates.</summary>
        internal gPoint PixelToView(int px, int py) => View2PixelMatrix.GetInvertion().Transform(new gPoint(px, py));

        private Pen MakePen()
        {
            var s = CurrentPen;
            float w = s.Width <= 0 ? 1f : (float)Math.Min(1000, Math.Max(1, s.Width * CurrentMatrix.Properties.Scales.x / PixelSize));
            var pen = new Pen(s.Color, w);
            if (s.Dashes != null && s.Dashes.Length > 1) pen.DashPattern = s.Dashes;
            return pen;
        }

        public void DrawLine(object sender, gPoint p1, gPoint p2)
        {
            if (graphics == null) return;
            using (var pen = MakePen())
                Safe(() => graphics.DrawLine(pen, ToPixelPoint(p1), ToPixelPoint(p2)));
        }

        internal void DrawPolyline(IList<gPoint> points, bool closed)
        {
            if (graphics == null || points.Count < 2) return;
            var pts = new PointF[points.Count];
            for (int i = 0; i < pts.Length; i++) pts[i] = ToPixelPoint(points[i]);
            using (var pen = MakePen())
                Safe(() => { if (closed) graphics.DrawPolygon(pen, pts); else graphics.DrawLines(pen, pts); });
        }

        internal void DrawCircle(gPoint center, double radius, Color? fill)
        {
            if (graphics == null) return;
            var c = ToPixelPoint(center);
            var e = ToPixelPoint(new gPoint(center.x + radius, center.y, center.z));
            float r = (float)Math.Sqrt((e.X - c.X) * (e.X - c.X) + (e.Y - c.Y) * (e.Y - c.Y));
            if (fill.HasValue)
                using (var b = new SolidBrush(fill.Value)) Safe(() => graphics.FillEllipse(b, c.X - r, c.Y - r, 2 * r, 2 * r));
            using (var pen = MakePen()) Safe(() => graphics.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r));
        }

        /// <summary>Fills the box with the current pen colour.</summary>
        public void DrawSolidBoundBox(object sender, Box box)
        {
            if (graphics == null || box == null || box.IsEmpty) return;
            var pts = new[] { ToPixelPoint(new gPoint(box.Left, box.Bottom)), ToPixelPoint(new gPoint(box.Right, box.Bottom)),
                              ToPixelPoint(new gPoint(box.Right, box.Top)), ToPixelPoint(new gPoint(box.Left, box.Top)) };
            using (var b = new SolidBrush(CurrentPen.Color)) Safe(() => graphics.FillPolygon(b, pts));
        }

        /// <summary>Draws a string in text units (baseline at the origin, em height 1) under the current matrix.</summary>
        public void DrawString(object sender, grTextStyle style, double? widthFactor, string s, Box box)
        {
            DrawString(style, widthFactor, s, false);
        }

        internal void DrawString(grTextStyle style, double? widthFactor, string s, bool bold)
        {
            if (graphics == null || string.IsNullOrEmpty(s) || style == null) return;
            float refSize = grTextStyle.Ref;
            // GDI string coordinates (y down, baseline at refSize * ascent) -> text units -> current -> pixels
            var m = new Matrix();
            m.ScaleMatrix(1 / refSize, -1 / refSize, 1);
            m.TranslateMatrix(0, style.Ascent, 0);
            m.ScaleMatrix(widthFactor ?? 1.0, 1, 1);
            m = m * ToPixel;
            var gm = new System.Drawing.Drawing2D.Matrix((float)m.a[0, 0], (float)m.a[0, 1], (float)m.a[1, 0], (float)m.a[1, 1], (float)m.a[3, 0], (float)m.a[3, 1]);
            var old = graphics.Transform;
            try
            {
                graphics.MultiplyTransform(gm);
                using (var font = style.CreateFont(bold))
                using (var b = new SolidBrush(CurrentPen.Color))
                    graphics.DrawString(s, font, b, 0, 0, StringFormat.GenericTypographic);
            }
            catch (Exception) { }
            finally { graphics.Transform = old; }
        }

        private static void Safe(Action a)
        {
            try { a(); } catch (OverflowException) { } catch (ArgumentException) { } catch (OutOfMemoryException) { }
        }
    }

    /// <summary>The GDI+ render.</summary>
    public class GDIPlusRender : vdRender
    {
        public GDIPlusRender(vdRender parent)
        {
            if (parent != null)
            {
                Width = parent.Width; Height = parent.Height; BkColor = parent.BkColor; ForeColor = parent.ForeColor;
                ViewCenter = parent.ViewCenter; ViewSize = parent.ViewSize;
            }
        }
    }
}
