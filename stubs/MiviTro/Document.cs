// Stands in for the MiviTro CAD engine: the document and its settings objects (colours, palette, hatch, filter, file properties).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MiviTro.Generics;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdObjects
{
    public delegate void ProgressEventHandler(object sender, long percent, string jobDescription);

    /// <summary>Raised when a document shows a prompt in the command line (see vdActionUtility for the hook).</summary>
    public delegate void PromptEventHandler(vdDocument sender, string prompt);

    /// <summary>A colour: by layer, by block, an index of the palette, or a true colour.</summary>
    public class vdColor
    {
        private enum Mode { ByLayer, ByBlock, Index, True }
        private Mode mode = Mode.ByLayer;
        private int index = 7;
        private Color color = Color.White;

        public vdColor() { }
        public vdColor(Color c) { FromSystemColor(c); }
        internal vdColor(int colorIndex) { ColorIndex = colorIndex; }

        public vdPalette Palette { get; set; }

        /// <summary>The palette index: 0 = by block, 256 = by layer, -1 for a true colour.</summary>
        public int ColorIndex
        {
            get => mode == Mode.ByBlock ? 0 : mode == Mode.ByLayer ? 256 : mode == Mode.Index ? index : -1;
            set
            {
                if (value <= 0) mode = Mode.ByBlock;
                else if (value >= 256) mode = Mode.ByLayer;
                else { mode = Mode.Index; index = value; }
            }
        }

        public bool ByLayer { get => mode == Mode.ByLayer; set { if (value) mode = Mode.ByLayer; else if (mode == Mode.ByLayer) { mode = Mode.Index; index = 7; } } }
        internal bool IsByBlock => mode == Mode.ByBlock;

        public Color SystemColor
        {
            get
            {
                var pal = Palette ?? vdPalette.Default;
                if (mode == Mode.True) return color;
                if (mode == Mode.Index) return index == 7 ? pal.Forground : pal[index];
                return pal.Forground;
            }
            set => FromSystemColor(value);
        }

        public void FromSystemColor(Color c) { mode = Mode.True; color = c; }

        /// <summary>Reads "ByLayer", "ByBlock", an index ("1".."255"), "R,G,B", "A,R,G,B", "#RRGGBB" or a colour name.</summary>
        public bool FromString(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return false;
            s = s.Trim();
            if (s.Equals("ByLayer", StringComparison.OrdinalIgnoreCase)) { mode = Mode.ByLayer; return true; }
            if (s.Equals("ByBlock", StringComparison.OrdinalIgnoreCase)) { mode = Mode.ByBlock; return true; }
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) { ColorIndex = i; return true; }
            var parts = s.Split(',');
            try
            {
                if (parts.Length == 3) { FromSystemColor(Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]))); return true; }
                if (parts.Length == 4) { FromSystemColor(Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]), int.Parse(parts[3]))); return true; }
                if (s.StartsWith("#")) { FromSystemColor(ColorTranslator.FromHtml(s)); return true; }
                var named = Color.FromName(s);
                if (named.IsKnownColor) { FromSystemColor(named); return true; }
            }
            catch (Exception) { }
            return false;
        }

        public override string ToString()
        {
            switch (mode)
            {
                case Mode.ByLayer: return "ByLayer";
                case Mode.ByBlock: return "ByBlock";
                case Mode.Index: return index.ToString(CultureInfo.InvariantCulture);
                default: return color.A == 255 ? string.Format("{0},{1},{2}", color.R, color.G, color.B) : string.Format("{0},{1},{2},{3}", color.A, color.R, color.G, color.B);
            }
        }

        internal vdColor Copy() => new vdColor { mode = mode, index = index, color = color, Palette = Palette };

        /// <summary>The colour to draw with, given the figure's layer and the render.</summary>
        internal Color Resolve(vdLayer layer, vdRender render)
        {
            switch (mode)
            {
                case Mode.ByLayer: return layer != null && layer.PenColor != null && !layer.PenColor.ByLayer ? layer.PenColor.Resolve(null, render) : render.ForeColor;
                case Mode.ByBlock: return render.ByBlockColor ?? render.ForeColor;
                case Mode.Index: return index == 7 ? render.ForeColor : (Palette ?? vdPalette.Default)[index];
                default: return color;
            }
        }
    }

    /// <summary>The palette: background and foreground colours and the 255 indexed colours.</summary>
    public class vdPalette
    {
        internal static readonly vdPalette Default = new vdPalette();
        private static readonly Color[] basic = { Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White, Color.Gray, Color.LightGray };

        public vdPalette() { }
        public Color Background { get; set; } = Color.Black;
        public Color Forground { get; set; } = Color.White;

        public Color this[int index]
        {
            get
            {
                if (index >= 0 && index < basic.Length) return basic[index];
                if (index >= 250) { int g = 51 + (index - 250) * 40; return Color.FromArgb(g, g, g); }
                // 10..249: 24 hues, 10 shades each
                double hue = (index / 10 - 1) * 15.0, shade = index % 10;
                double v = 1.0 - (shade / 2) * 0.2, sat = shade % 2 == 0 ? 1.0 : 0.5;
                return FromHsv(hue, sat, Math.Max(0.2, v));
            }
        }

        private static Color FromHsv(double h, double s, double v)
        {
            int hi = (int)(h / 60) % 6; double f = h / 60 - Math.Floor(h / 60);
            int V = (int)(v * 255), p = (int)(v * (1 - s) * 255), q = (int)(v * (1 - f * s) * 255), t = (int)(v * (1 - (1 - f) * s) * 255);
            switch (hi) { case 0: return Color.FromArgb(V, t, p); case 1: return Color.FromArgb(q, V, p); case 2: return Color.FromArgb(p, V, t); case 3: return Color.FromArgb(p, q, V); case 4: return Color.FromArgb(t, p, V); default: return Color.FromArgb(V, p, q); }
        }
    }

    /// <summary>How a closed figure is filled.</summary>
    public class vdHatchProperties
    {
        public vdHatchProperties(VdConstFill fillMode) { FillMode = fillMode; }
        internal VdConstFill FillMode { get; set; }
        public vdColor FillColor { get; set; } = new vdColor { ByLayer = true };
    }

    /// <summary>A filter by figure type name (e.g. "vdInsert").</summary>
    public class vdFilterObject
    {
        public vdFilterObject() { }
        /// <summary>Kept for callers; the stand-in selects top-level figures only.</summary>
        public bool NestedObjects { get; set; }
        public vdArray<string> Types { get; } = new vdArray<string>();

        internal bool Accepts(vdFigure f)
        {
            if (Types.Count == 0) return true;
            foreach (var t in Types) if (string.Equals(t, f.GetType().Name, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }
    }

    /// <summary>Title, subject and preview image saved with a drawing.</summary>
    public class vdFileProperties
    {
        public bool SaveImagePreview { get; set; }
        public string Title { get; set; } = "";
        public string Subject { get; set; } = "";
        internal byte[] PreviewPng { get; set; }

        public void SetPreviewImage(Image image)
        {
            if (image == null) { PreviewPng = null; return; }
            using (var ms = new System.IO.MemoryStream()) { image.Save(ms, System.Drawing.Imaging.ImageFormat.Png); PreviewPng = ms.ToArray(); }
        }
    }

    /// <summary>Colours and sizes of the cursor, grips and picking in the views.</summary>
    public class vdRenderGlobalProperties
    {
        public Color CursorAxisColor { get; set; } = Color.White;
        public Color CursorPickColor { get; set; } = Color.White;
        public Color RubberBandColor { get; set; } = Color.White;
        public Color ReferenceCrossColor { get; set; } = Color.White;
        public Color GripColor { get; set; } = Color.Blue;
        public Color OsnapColor { get; set; } = Color.Yellow;
        /// <summary>Half size of the pick box in pixels.</summary>
        public int PickSize { get; set; } = 5;
        public int AxisSize { get; set; } = 10;
        public int GripSize { get; set; } = 7;
    }

    /// <summary>A drawing: model and paper layouts, blocks, tables, selections, and its views' settings.</summary>
    public class vdDocument
    {
        public enum MouseLogicEnum { Normal, OnlyOnMouseDownNative }
        public delegate void AfterAddItemEventHandler(object obj);

        internal static readonly grTextStyle DefaultGrStyle = new grTextStyle("Arial");

        private vdLayout activeLayout;
        private ulong lastHandle;
        private string promptText = "";

        public vdDocument()
        {
            Layers = new vdLayers { Document = this };
            TextStyles = new vdTextstyles { Document = this };
            LineTypes = new vdLineTypes { Document = this };
            Blocks = new vdBlocks { Document = this };
            LayOuts = new vdLayouts { Document = this };
            Selections = new vdSelections { Document = this };
            Model = new vdLayout { Name = "Model", IsModel = true };
            Model.Register(this);
            activeLayout = Model;
            CommandAction = new vdCommandAction(this);
            ActionUtility = new vdActionUtility(this);
        }

        public static MouseLogicEnum MouseLogic { get; set; } = MouseLogicEnum.Normal;

        public vdLayers Layers { get; }
        public vdTextstyles TextStyles { get; }
        public vdLineTypes LineTypes { get; }
        public vdBlocks Blocks { get; }
        public vdLayouts LayOuts { get; }
        public vdSelections Selections { get; }
        public vdLayout Model { get; private set; }
        public vdPalette Palette { get; private set; } = new vdPalette();
        public vdRenderGlobalProperties GlobalRenderProperties { get; } = new vdRenderGlobalProperties();
        public vdFileProperties FileProperties { get; private set; } = new vdFileProperties();
        public vdCommandAction CommandAction { get; }
        public vdActionUtility ActionUtility { get; }

        public string FileName { get; set; } = "";
        public bool IsModified { get; set; }
        public int PointStyleMode { get; set; }
        public double PointStyleSize { get; set; }
        public bool ShowUCSAxis { get; set; } = true;
        public bool DisableRedraw { get; set; }
        public Matrix World2UserMatrix => new Matrix();

        /// <summary>The control showing this document (null for a document without a view).</summary>
        public System.Windows.Forms.Control ActionControl { get; internal set; }

        internal vdLayer ActiveLayer { get; set; }
        internal vdTextstyle ActiveTextStyle { get; set; }

        public vdLayout ActiveLayOut
        {
            get => activeLayout;
            set
            {
                var next = value ?? Model;
                if (next == activeLayout) return;
                var prev = activeLayout;
                activeLayout = next;
                LayoutActivated?.Invoke(prev, next);
                Invalidate();
            }
        }

        /// <summary>The layout user actions work in (the active layout).</summary>
        public vdLayout ActionLayout => activeLayout;
        public vdRender ActiveRender => activeLayout.Render;
        public vdRender ActiveActionRender => activeLayout.Render;

        public event ProgressEventHandler OnProgress;
        public event AfterAddItemEventHandler OnAfterAddItem;

        // ---- views' hooks (the MiviTroBaseControl subscribes these) ----
        internal event Action RedrawRequested;
        internal event Action<object, string> ObjectModified;
        internal event Action<vdLayout, vdLayout> LayoutActivated;
        internal event Action DocumentOpened;
        internal event Action DocumentNew;

        internal ulong NextHandle() => ++lastHandle;
        internal void SeenHandle(ulong h) { if (h > lastHandle) lastHandle = h; }
        internal void RaiseAfterAddItem(object o) { OnAfterAddItem?.Invoke(o); }
        internal void RaiseModify(object sender, string property) { ObjectModified?.Invoke(sender, property); }
        internal void RaiseViewChanged(vdLayout layout, string property) { ObjectModified?.Invoke(layout, property); Invalidate(); }
        internal void RaiseProgress(long percent, string job) { OnProgress?.Invoke(this, percent, job); }

        // ---- the command line prompt hook ----

        /// <summary>Raised by Prompt: the command line shows the text (an empty text clears it).</summary>
        public static event PromptEventHandler PromptChanged;

        /// <summary>The document whose ActionUtility is waiting for the user's input, or null.</summary>
        public static vdDocument WaitingDocument { get; internal set; }

        /// <summary>The prompt last shown.</summary>
        internal string PromptText => promptText;

        /// <summary>Shows a prompt in the command line.</summary>
        public void Prompt(string text)
        {
            promptText = text ?? "";
            PromptChanged?.Invoke(this, promptText);
        }

        // ---- document operations ----

        /// <summary>Adds the default layer "0", text style "Standard" and the usual line types where missing.</summary>
        public void EnsureDefaults()
        {
            if (Layers.FindName("0") == null) Layers.Add("0");
            if (TextStyles.FindName("Standard") == null) TextStyles.Add("Standard");
            foreach (var lt in new[] { ("CONTINUOUS", (float[])null), ("HIDDEN", new float[] { 6, 3 }), ("HIDDEN2", new float[] { 3, 2 }),
                                       ("DASHED", new float[] { 10, 4 }), ("CENTER", new float[] { 14, 3, 3, 3 }), ("DOT", new float[] { 1, 3 }) })
                if (LineTypes.FindName(lt.Item1) == null) LineTypes.Add(lt.Item1).DashPixels = lt.Item2;
            if (ActiveLayer == null) ActiveLayer = Layers.FindName("0");
            if (ActiveTextStyle == null) ActiveTextStyle = TextStyles.FindName("Standard");
        }

        /// <summary>Empties the document (a new drawing with the defaults).</summary>
        public void New()
        {
            Clear();
            EnsureDefaults();
            IsModified = false;
            DocumentNew?.Invoke();
            Invalidate();
        }

        internal void Clear()
        {
            ActionUtility.PostLine(null);
            Layers.Clear(); TextStyles.Clear(); LineTypes.Clear(); Blocks.Clear(); LayOuts.Clear();
            ActiveLayer = null; ActiveTextStyle = null;
            Model = new vdLayout { Name = "Model", IsModel = true };
            Model.Register(this);
            activeLayout = Model;
            FileProperties = new vdFileProperties();
            FileName = "";
            GetGripSelection().RemoveAll();
        }

        /// <summary>Reads a drawing file (the stand-in's XML format) into this document.</summary>
        public bool Open(string fileName)
        {
            if (!Serialize.vdXmlDrawing.Load(this, fileName)) return false;
            DocumentOpened?.Invoke();
            Invalidate();
            return true;
        }

        /// <summary>Writes the document to the file in the stand-in's XML format and takes that file name.</summary>
        public bool SaveAs(string fileName) => Serialize.vdXmlDrawing.Save(this, fileName);

        /// <summary>Asks the views to draw again.</summary>
        public void Invalidate() { if (!DisableRedraw) RedrawRequested?.Invoke(); }
        public void Redraw(bool immediately) { Invalidate(); if (immediately) ActionControl?.Update(); }

        /// <summary>The figures picked in the view.</summary>
        public vdSelection GetGripSelection() => Selections.FindName("VDGRIPSET") ?? Selections.Add("VDGRIPSET");

        /// <summary>Moves the view of the active layout by dx, dy drawing units.</summary>
        public void ScrollActiveActionRenderView(double dx, double dy, bool redraw)
        {
            ActiveActionRender.ViewCenter = ActiveActionRender.ViewCenter + new gPoint(dx, dy);
        }
    }
}
