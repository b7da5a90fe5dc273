// Stands in for the MiviTro CAD engine and its DWG converter (vdxFcnv): drawings are saved and opened in the stand-in's
// own plain XML format, whatever the file name's extension (.dwg, .vdml, ...).
//
// THE DRAWING FILE FORMAT (UTF-8 XML; every element and attribute is optional unless marked *):
//   <MiviTroDrawing version="1">                                          * root
//     <FileProperties Title="..." Subject="..." SaveImagePreview="true|false">
//       <Preview>base64 PNG</Preview>                                      only when SaveImagePreview
//     </FileProperties>
//     <Settings PointStyleMode="0" PointStyleSize="0" Background="0,0,0" Foreground="255,255,255" ActiveLayout="Model"/>
//     <LineTypes>  <LineType Name="HIDDEN2"* Description="" Dashes="3 2"/>  </LineTypes>   dashes in pixels
//     <Layers>     <Layer Name="0"* Color="7" Frozen="false" LineType="CONTINUOUS"/>  </Layers>
//     <TextStyles> <TextStyle Name="Standard"* Font="Arial" Height="0" WidthFactor="1"/>  </TextStyles>
//     <Blocks>     <Block Name="TB"* Origin="0,0" IsXref="false"> figures </Block>  </Blocks>
//     <Layout Name="Model"> figures </Layout>                              the layout named Model is the model space
//     <Layout Name="Sheet1"* PaperWidth="297" PaperHeight="210" LandScape="true" Numerator="1" Denumerator="1"> figures </Layout>
//   Every Layout may carry its view: ViewCenter="x,y" ViewSize="h" (drawing units shown from bottom to top).
//   Figures (common attributes: Handle="hex" Layer="0" Color="ByLayer|ByBlock|index|R,G,B" LineType="" PenWidth="0";
//   children <XData Name="..." Value="..."/> hold extended data):
//     <Rect Insertion="x,y" Width="w" Height="h"/>                          lower-left corner, width, height
//     <Polyline Vertexes="x,y;x,y;..." Closed="false"/>
//     <Circle Center="x,y" Radius="r" Fill="Solid" FillColor="ByLayer"/>   Fill omitted = not filled
//     <Text Insertion="x,y" Text="..." Height="1" Style="Standard" HorJust="Left|Center|Right|Fit" VerJust="Base|Bottom|Top"
//           Alignment="x,y" WidthFactor="1" Bold="false" Rotation="0"/>   Height = capital height; Rotation in degrees
//     <AttribDef Tag="SYSNAME" Value="default" Invisible="false" Locked="false" + the Text attributes/>
//     <Insert Block="TB"* Insertion="x,y" XScale="1" YScale="1" Rotation="0">
//       <Attrib Tag="SYSNAME" Value="..." Invisible="false" + the Text attributes/>   in drawing coordinates
//     </Insert>
//   Numbers use a dot for decimals; points are "x,y" (a third ",z" is allowed). Unknown elements are skipped.
// Example:  <MiviTroDrawing><Layout Name="Model"><Rect Insertion="0,0" Width="10" Height="5"/>
//           <Text Insertion="1,1" Text="Hello" Height="0.5"/></Layout></MiviTroDrawing>
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Serialize
{
    internal static class vdXmlDrawing
    {
        private static readonly CultureInfo C = CultureInfo.InvariantCulture;

        // ---------------- writing ----------------

        public static bool Save(vdDocument doc, string fileName)
        {
            try
            {
                doc.RaiseProgress(0, "Saving " + fileName);
                var x = ToXml(doc);
                using (var fs = File.Create(fileName)) x.Save(fs);
                doc.FileName = fileName;
                doc.IsModified = false;
                doc.RaiseProgress(100, "Saved " + fileName);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>The figures as the XML text of a drawing holding them in its model (their blocks, layers and styles included).</summary>
        public static string FiguresToXml(vdDocument source, IEnumerable<vdFigure> figures)
        {
            var tmp = new vdDocument();
            tmp.EnsureDefaults();
            foreach (var f in figures) tmp.Model.Entities.AddItem((vdFigure)f.Clone(tmp));
            return ToXml(tmp).ToString();
        }

        private static XDocument ToXml(vdDocument doc)
        {
            var root = new XElement("MiviTroDrawing", new XAttribute("version", "1"));
            var fp = new XElement("FileProperties", new XAttribute("Title", doc.FileProperties.Title ?? ""),
                new XAttribute("Subject", doc.FileProperties.Subject ?? ""), new XAttribute("SaveImagePreview", doc.FileProperties.SaveImagePreview));
            if (doc.FileProperties.SaveImagePreview && doc.FileProperties.PreviewPng != null)
                fp.Add(new XElement("Preview", Convert.ToBase64String(doc.FileProperties.PreviewPng)));
            root.Add(fp);
            root.Add(new XElement("Settings", new XAttribute("PointStyleMode", doc.PointStyleMode), new XAttribute("PointStyleSize", N(doc.PointStyleSize)),
                new XAttribute("Background", ColorText(doc.Palette.Background)), new XAttribute("Foreground", ColorText(doc.Palette.Forground)),
                new XAttribute("ActiveLayout", doc.ActiveLayOut.Name)));
            root.Add(new XElement("LineTypes", doc.LineTypes.Select(l => new XElement("LineType", new XAttribute("Name", l.Name), new XAttribute("Description", l.Description ?? ""),
                new XAttribute("Dashes", l.DashPixels == null ? "" : string.Join(" ", l.DashPixels.Select(d => d.ToString(C))))))));
            root.Add(new XElement("Layers", doc.Layers.Select(l => Opt(new XElement("Layer", new XAttribute("Name", l.Name), new XAttribute("Color", l.PenColor.ToString()),
                new XAttribute("Frozen", l.Frozen)), "LineType", l.LineType?.Name))));
            root.Add(new XElement("TextStyles", doc.TextStyles.Select(t => new XElement("TextStyle", new XAttribute("Name", t.Name), new XAttribute("Font", t.FontFile ?? "Arial"),
                new XAttribute("Height", N(t.Height)), new XAttribute("WidthFactor", N(t.WidthFactor))))));
            root.Add(new XElement("Blocks", doc.Blocks.Select(b => new XElement("Block", new XAttribute("Name", b.Name), new XAttribute("Origin", P(b.Origin)),
                new XAttribute("IsXref", b.IsXref), b.Entities.Where(f => !f.Deleted).Select(FigureXml)))));
            foreach (var lay in new[] { doc.Model }.Concat(doc.LayOuts))
            {
                var e = new XElement("Layout", new XAttribute("Name", lay.Name),
                    new XAttribute("ViewCenter", P(lay.Render.ViewCenter)), new XAttribute("ViewSize", N(lay.Render.ViewSize)));
                if (!lay.IsModel)
                    e.Add(new XAttribute("PaperWidth", lay.Printer.paperSize.Width), new XAttribute("PaperHeight", lay.Printer.paperSize.Height),
                        new XAttribute("LandScape", lay.Printer.LandScape), new XAttribute("Numerator", N(lay.Printer.PrintScale.Numerator)),
                        new XAttribute("Denumerator", N(lay.Printer.PrintScale.Denumerator)));
                e.Add(lay.Entities.Where(f => !f.Deleted).Select(FigureXml));
                root.Add(e);
            }
            return new XDocument(new XDeclaration("1.0", "utf-8", null), root);
        }

        private static XElement FigureXml(vdFigure f)
        {
            XElement e;
            switch (f)
            {
                case vdRect r:
                    e = new XElement("Rect", new XAttribute("Insertion", P(r.InsertionPoint)), new XAttribute("Width", N(r.Width)), new XAttribute("Height", N(r.Height)));
                    break;
                case vdPolyline pl:
                    e = new XElement("Polyline", new XAttribute("Vertexes", string.Join(";", pl.VertexList.Select(P))), new XAttribute("Closed", pl.Closed));
                    break;
                case vdCircle c:
                    e = new XElement("Circle", new XAttribute("Center", P(c.Center)), new XAttribute("Radius", N(c.Radius)));
                    if (c.HatchProperties != null && c.HatchProperties.FillMode == VdConstFill.VdFillModeSolid)
                        e.Add(new XAttribute("Fill", "Solid"), new XAttribute("FillColor", c.HatchProperties.FillColor.ToString()));
                    break;
                case vdAttribDef ad:
                    e = TextXml(new XElement("AttribDef", new XAttribute("Tag", ad.TagString ?? ""), new XAttribute("Value", ad.ValueString ?? ""),
                        new XAttribute("Invisible", ad.InVisibleMode), new XAttribute("Locked", ad.IsLockedPosition)), ad);
                    break;
                case vdAttrib at:
                    e = AttribXml(at);
                    break;
                case vdText t:
                    e = TextXml(new XElement("Text", new XAttribute("Text", t.TextString ?? "")), t);
                    break;
                case vdInsert ins:
                    e = new XElement("Insert", new XAttribute("Block", ins.Block?.Name ?? ""), new XAttribute("Insertion", P(ins.InsertionPoint)),
                        new XAttribute("XScale", N(ins.Xscale)), new XAttribute("YScale", N(ins.Yscale)), new XAttribute("Rotation", N(ins.Rotation * 180 / Math.PI)),
                        ins.Attributes.Select(AttribXml));
                    break;
                case vdViewport vp:
                    e = new XElement("Viewport", new XAttribute("Center", P(vp.Center)), new XAttribute("Width", N(vp.Width)), new XAttribute("Height", N(vp.Height)));
                    break;
                default:
                    return null;
            }
            CommonXml(e, f);
            return e;
        }

        private static XElement AttribXml(vdAttrib a)
        {
            var e = TextXml(new XElement("Attrib", new XAttribute("Tag", a.TagString ?? ""), new XAttribute("Value", a.ValueString ?? ""),
                new XAttribute("Invisible", a.InVisibleMode)), a);
            CommonXml(e, a);
            return e;
        }

        private static XElement TextXml(XElement e, vdText t)
        {
            e.Add(new XAttribute("Insertion", P(t.InsertionPoint)), new XAttribute("Height", N(t.Height)), new XAttribute("WidthFactor", N(t.WidthFactor)),
                new XAttribute("HorJust", HorText(t.HorJustify)), new XAttribute("VerJust", VerText(t.VerJustify)), new XAttribute("Bold", t.Bold),
                new XAttribute("Rotation", N(t.Rotation * 180 / Math.PI)));
            Opt(e, "Style", t.Style?.Name);
            if (t.AlignmentPoint != null) e.Add(new XAttribute("Alignment", P(t.AlignmentPoint)));
            return e;
        }

        private static void CommonXml(XElement e, vdFigure f)
        {
            if (f.Handle.Value != 0) e.Add(new XAttribute("Handle", f.Handle.ToStringValue()));
            Opt(e, "Layer", f.Layer?.Name);
            e.Add(new XAttribute("Color", f.PenColor.ToString()));
            Opt(e, "LineType", f.LineType?.Name);
            if (f.PenWidth != 0) e.Add(new XAttribute("PenWidth", N(f.PenWidth)));
            foreach (var xp in f.XProperties)
                e.Add(new XElement("XData", new XAttribute("Name", xp.Name ?? ""), new XAttribute("Value", Convert.ToString(xp.PropValue, C) ?? "")));
        }

        private static XElement Opt(XElement e, string name, string value)
        {
            if (!string.IsNullOrEmpty(value)) e.Add(new XAttribute(name, value));
            return e;
        }

        private static string N(double d) => d.ToString("R", C);
        private static string P(gPoint p) => p == null ? "0,0" : N(p.x) + "," + N(p.y) + (p.z != 0 ? "," + N(p.z) : "");
        private static string ColorText(Color c) => new vdColor(c).ToString();

        private static string HorText(VdConstHorJust h) =>
            h == VdConstHorJust.VdTextHorCenter ? "Center" : h == VdConstHorJust.VdTextHorRight ? "Right" : h == VdConstHorJust.VdTextAlignHFit ? "Fit" : "Left";
        private static string VerText(VdConstVerJust v) =>
            v == VdConstVerJust.vdAlignTop ? "Top" : v == VdConstVerJust.vdAlignBottom ? "Bottom" : "Base";

        // ---------------- reading ----------------

        public static bool Load(vdDocument doc, string fileName)
        {
            XDocument x;
            try { using (var fs = File.OpenRead(fileName)) x = XDocument.Load(fs); }
            catch (Exception) { return false; }
            var root = x.Root;
            if (root == null || root.Name.LocalName != "MiviTroDrawing") return false;
            doc.RaiseProgress(0, "Opening " + fileName);
            doc.Clear();
            try
            {
                Read(doc, root);
            }
            catch (Exception)
            {
                doc.Clear();
                doc.EnsureDefaults();
                return false;
            }
            doc.FileName = fileName;
            doc.IsModified = false;
            doc.RaiseProgress(100, "Opened " + fileName);
            return true;
        }

        private static void Read(vdDocument doc, XElement root)
        {
            var fp = root.Element("FileProperties");
            if (fp != null)
            {
                doc.FileProperties.Title = S(fp, "Title") ?? "";
                doc.FileProperties.Subject = S(fp, "Subject") ?? "";
                doc.FileProperties.SaveImagePreview = B(fp, "SaveImagePreview", false);
                var pv = fp.Element("Preview");
                if (pv != null && !string.IsNullOrWhiteSpace(pv.Value)) doc.FileProperties.PreviewPng = Convert.FromBase64String(pv.Value.Trim());
            }
            var st = root.Element("Settings");
            if (st != null)
            {
                doc.PointStyleMode = (int)D(st, "PointStyleMode", 0);
                doc.PointStyleSize = D(st, "PointStyleSize", 0);
                var c = new vdColor();
                if (c.FromString(S(st, "Background"))) doc.Palette.Background = c.SystemColor;
                if (c.FromString(S(st, "Foreground"))) doc.Palette.Forground = c.SystemColor;
            }
            foreach (var e in Children(root, "LineTypes", "LineType"))
            {
                var lt = doc.LineTypes.Add(S(e, "Name"));
                lt.Description = S(e, "Description");
                var dashes = S(e, "Dashes");
                lt.DashPixels = string.IsNullOrWhiteSpace(dashes) ? null
                    : dashes.Split(new[] { ' ', ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(d => float.Parse(d, C)).ToArray();
            }
            foreach (var e in Children(root, "Layers", "Layer"))
            {
                var l = doc.Layers.Add(S(e, "Name"));
                var c = new vdColor();
                if (c.FromString(S(e, "Color"))) l.PenColor = c;
                l.Frozen = B(e, "Frozen", false);
                if (S(e, "LineType") != null) l.LineType = doc.LineTypes.FindName(S(e, "LineType")) ?? doc.LineTypes.Add(S(e, "LineType"));
            }
            foreach (var e in Children(root, "TextStyles", "TextStyle"))
            {
                var t = doc.TextStyles.Add(S(e, "Name"));
                t.FontFile = S(e, "Font") ?? "Arial";
                t.Height = D(e, "Height", 0);
                t.WidthFactor = D(e, "WidthFactor", 1);
            }
            doc.EnsureDefaults();
            var blocks = Children(root, "Blocks", "Block").ToList();
            foreach (var e in blocks)
            {
                var b = doc.Blocks.Add(S(e, "Name"));
                b.Origin = Pt(e, "Origin") ?? new gPoint(0, 0);
                b.IsXref = B(e, "IsXref", false);
            }
            foreach (var e in blocks)
                ReadFigures(doc, e, doc.Blocks.FindName(S(e, "Name")).Entities);
            foreach (var e in root.Elements("Layout"))
            {
                string name = S(e, "Name") ?? "Model";
                var lay = string.Equals(name, "Model", StringComparison.OrdinalIgnoreCase) ? doc.Model : doc.LayOuts.FindName(name);
                if (lay == null) { lay = new vdLayout { Name = name }; doc.LayOuts.AddExisting(lay); }
                if (!lay.IsModel)
                {
                    lay.Printer.paperSize = new Rectangle(0, 0, (int)D(e, "PaperWidth", 297), (int)D(e, "PaperHeight", 210));
                    lay.Printer.LandScape = B(e, "LandScape", true);
                    lay.Printer.PrintScale.Numerator = D(e, "Numerator", 1);
                    lay.Printer.PrintScale.Denumerator = D(e, "Denumerator", 1);
                }
                ReadFigures(doc, e, lay.Entities);
                var vc = Pt(e, "ViewCenter");
                double vs = D(e, "ViewSize", 0);
                if (vc != null && vs > 0) { lay.Render.ViewCenter = vc; lay.Render.ViewSize = vs; }
                else lay.ZoomExtents();
            }
            var active = st == null ? null : S(st, "ActiveLayout");
            doc.ActiveLayOut = active == null ? doc.Model : (doc.LayOuts.FindName(active) ?? doc.Model);
        }

        private static IEnumerable<XElement> Children(XElement root, string group, string item)
            => root.Elements(group).SelectMany(g => g.Elements(item)).Where(e => !string.IsNullOrEmpty(S(e, "Name")));

        private static void ReadFigures(vdDocument doc, XElement parent, vdEntities target)
        {
            foreach (var e in parent.Elements())
            {
                var f = ReadFigure(doc, e);
                if (f != null) target.AddItem(f);
            }
        }

        private static vdFigure ReadFigure(vdDocument doc, XElement e)
        {
            vdFigure f;
            switch (e.Name.LocalName)
            {
                case "Rect":
                    var r = new vdRect(doc) { InsertionPoint = Pt(e, "Insertion") ?? new gPoint(), Width = D(e, "Width", 0), Height = D(e, "Height", 0) };
                    f = r;
                    break;
                case "Polyline":
                    var pl = new vdPolyline { Closed = B(e, "Closed", false) };
                    var v = new Vertexes();
                    foreach (var s in (S(e, "Vertexes") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var p = MiviTro.Professional.Utilities.vdParse.Point(s.Trim());
                        if (p != null) v.Add(p);
                    }
                    pl.VertexList = v;
                    f = pl;
                    break;
                case "Circle":
                    var c = new vdCircle { Center = Pt(e, "Center") ?? new gPoint(), Radius = D(e, "Radius", 0) };
                    if (string.Equals(S(e, "Fill"), "Solid", StringComparison.OrdinalIgnoreCase))
                    {
                        c.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
                        c.HatchProperties.FillColor.FromString(S(e, "FillColor") ?? "ByLayer");
                    }
                    f = c;
                    break;
                case "Text":
                    var t = new vdText(doc) { TextString = S(e, "Text") ?? e.Value };
                    ReadText(doc, e, t);
                    f = t;
                    break;
                case "AttribDef":
                    var ad = new vdAttribDef { TagString = S(e, "Tag") ?? "", ValueString = S(e, "Value") ?? "", InVisibleMode = B(e, "Invisible", false), IsLockedPosition = B(e, "Locked", false) };
                    ReadText(doc, e, ad);
                    f = ad;
                    break;
                case "Attrib":
                    f = ReadAttrib(doc, e);
                    break;
                case "Insert":
                    var ins = new vdInsert { InsertionPoint = Pt(e, "Insertion") ?? new gPoint(), Xscale = D(e, "XScale", 1), Yscale = D(e, "YScale", 1), Rotation = D(e, "Rotation", 0) * Math.PI / 180 };
                    ins.Block = doc.Blocks.FindName(S(e, "Block") ?? "") ?? doc.Blocks.Add(S(e, "Block") ?? "");
                    foreach (var a in e.Elements("Attrib")) ins.Attributes.AddItem(ReadAttrib(doc, a));
                    f = ins;
                    break;
                case "Viewport":
                    f = new vdViewport { Center = Pt(e, "Center") ?? new gPoint(), Width = D(e, "Width", 0), Height = D(e, "Height", 0) };
                    break;
                default:
                    return null;
            }
            ReadCommon(doc, e, f);
            return f;
        }

        private static vdAttrib ReadAttrib(vdDocument doc, XElement e)
        {
            var a = new vdAttrib { TagString = S(e, "Tag") ?? "", ValueString = S(e, "Value") ?? "", InVisibleMode = B(e, "Invisible", false) };
            ReadText(doc, e, a);
            ReadCommon(doc, e, a);
            return a;
        }

        private static void ReadText(vdDocument doc, XElement e, vdText t)
        {
            t.SetUnRegisterDocument(doc);
            t.InsertionPoint = Pt(e, "Insertion") ?? new gPoint();
            t.AlignmentPoint = Pt(e, "Alignment");
            var style = S(e, "Style");
            t.Style = style == null ? doc.ActiveTextStyle : (doc.TextStyles.FindName(style) ?? doc.TextStyles.Add(style));
            t.Height = D(e, "Height", t.Style != null && t.Style.Height > 0 ? t.Style.Height : 1);
            t.WidthFactor = D(e, "WidthFactor", 1);
            t.Bold = B(e, "Bold", false);
            t.Rotation = D(e, "Rotation", 0) * Math.PI / 180;
            switch ((S(e, "HorJust") ?? "Left").ToLowerInvariant())
            {
                case "center": t.HorJustify = VdConstHorJust.VdTextHorCenter; break;
                case "right": t.HorJustify = VdConstHorJust.VdTextHorRight; break;
                case "fit": t.HorJustify = VdConstHorJust.VdTextAlignHFit; break;
                default: t.HorJustify = VdConstHorJust.VdTextHorLeft; break;
            }
            switch ((S(e, "VerJust") ?? "Base").ToLowerInvariant())
            {
                case "top": t.VerJustify = VdConstVerJust.vdAlignTop; break;
                case "bottom": t.VerJustify = VdConstVerJust.vdAlignBottom; break;
                default: t.VerJustify = VdConstVerJust.VdTextVerBaseLine; break;
            }
        }

        private static void ReadCommon(vdDocument doc, XElement e, vdFigure f)
        {
            f.SetUnRegisterDocument(doc);
            var h = S(e, "Handle");
            if (h != null && ulong.TryParse(h, NumberStyles.HexNumber, C, out ulong hv) && hv != 0) { f.Handle = new vdHandle(hv); doc.SeenHandle(hv); }
            var layer = S(e, "Layer");
            f.Layer = layer == null ? doc.Layers.FindName("0") : (doc.Layers.FindName(layer) ?? doc.Layers.Add(layer));
            var c = new vdColor { ByLayer = true };
            c.FromString(S(e, "Color"));
            f.PenColor = c;
            var lt = S(e, "LineType");
            if (lt != null) f.LineType = doc.LineTypes.FindName(lt) ?? doc.LineTypes.Add(lt);
            f.PenWidth = D(e, "PenWidth", 0);
            foreach (var xd in e.Elements("XData"))
                f.XProperties.Add(S(xd, "Name") ?? "").PropValue = S(xd, "Value");
        }

        private static string S(XElement e, string name) => e.Attribute(name)?.Value;
        private static double D(XElement e, string name, double def)
            => double.TryParse(S(e, name), NumberStyles.Float, C, out double d) ? d : def;
        private static bool B(XElement e, string name, bool def) => bool.TryParse(S(e, name), out bool b) ? b : def;
        private static gPoint Pt(XElement e, string name) { var s = S(e, name); return s == null ? null : MiviTro.Professional.Utilities.vdParse.Point(s); }
    }
}

namespace vdxFcnv
{
    using MiviTro.Professional.vdObjects;

    /// <summary>Stands in for the DWG converter: reads and writes the stand-in's XML drawing format under the given name.</summary>
    public static class ConversionUtilities
    {
        public static bool OpenDwg(vdDocument doc, string fileName) => doc != null && doc.Open(fileName);
        public static bool SaveDwg(vdDocument doc, string fileName) => doc != null && doc.SaveAs(fileName);
    }
}
