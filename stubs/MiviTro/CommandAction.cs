// Stands in for the MiviTro CAD engine: the document's commands (write block, scale, move, zoom, pan, regen, copy, print).
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdObjects
{
    public class vdCommandAction
    {
        private readonly vdDocument doc;
        internal vdCommandAction(vdDocument doc) { this.doc = doc; }

        /// <summary>Writes the block as a new drawing file whose origin is insPoint (in block coordinates).</summary>
        public bool CmdWriteBlock(string blockName, gPoint insPoint, string fileName)
        {
            var block = doc.Blocks.FindName(blockName);
            if (block == null) return false;
            return WriteFigures(block.Entities, insPoint, fileName);
        }

        /// <summary>Writes the selected figures as a new drawing file whose origin is insPoint.</summary>
        public bool CmdWriteBlock(vdSelection selection, gPoint insPoint, string fileName)
        {
            if (selection == null) return false;
            return WriteFigures(selection, insPoint, fileName);
        }

        private bool WriteFigures(System.Collections.Generic.IEnumerable<vdFigure> figures, gPoint origin, string fileName)
        {
            var target = new vdDocument();
            target.EnsureDefaults();
            var m = new Matrix();
            if (origin != null) m.TranslateMatrix(-origin.x, -origin.y, 0);
            foreach (var f in figures)
            {
                var c = (vdFigure)f.Clone(target);
                c.Transformby(m);
                target.Model.Entities.AddItem(c);
            }
            target.Model.ZoomExtents();
            return target.SaveAs(fileName);
        }

        /// <summary>Scales the selected figures about basePoint.</summary>
        public bool CmdScale(vdSelection selection, gPoint basePoint, double factor)
        {
            var m = new Matrix();
            m.TranslateMatrix(-basePoint.x, -basePoint.y, 0);
            m.ScaleMatrix(factor, factor, factor);
            m.TranslateMatrix(basePoint.x, basePoint.y, 0);
            return Transform(selection, m);
        }

        /// <summary>Moves the selected figures by the offset from -> to.</summary>
        public bool CmdMove(vdSelection selection, gPoint from, gPoint to)
        {
            var m = new Matrix();
            m.TranslateMatrix(to.x - from.x, to.y - from.y, 0);
            return Transform(selection, m);
        }

        private bool Transform(vdSelection selection, Matrix m)
        {
            if (selection == null) return false;
            foreach (vdFigure f in selection) f.Transformby(m);
            doc.IsModified = true;
            doc.Invalidate();
            return true;
        }

        /// <summary>Zooms the active view: "E" extents, "S" by the factor in a (bigger than 1 zooms in), "W" to the window a-b.</summary>
        public bool Zoom(string mode, object a, object b)
        {
            var lay = doc.ActiveLayOut;
            switch ((mode ?? "").ToUpperInvariant())
            {
                case "E":
                    lay.ZoomExtents();
                    return true;
                case "S":
                    double f = Convert.ToDouble(a ?? 1.0, System.Globalization.CultureInfo.InvariantCulture);
                    if (f <= 0) return false;
                    lay.Render.ViewSize = lay.Render.ViewSize / f;
                    return true;
                case "W":
                    if (a is gPoint p1 && b is gPoint p2) { vdLayout.ZoomWindow(lay.Render, new Box(p1, p2)); return true; }
                    return false;
            }
            return false;
        }

        /// <summary>Starts panning: dragging in the view moves the drawing until Escape or a right click.</summary>
        public bool Pan()
        {
            if (doc.ActionControl is Control.MiviTroBaseControl c) { c.StartPan(); return true; }
            return false;
        }

        /// <summary>Redraws every view of the document.</summary>
        public void RegenAll() { doc.Invalidate(); }

        /// <summary>Puts the selected figures on the clipboard as drawing XML text.</summary>
        public bool CmdClipCopy(vdSelection selection)
        {
            if (selection == null || selection.Count == 0) return false;
            string xml = Serialize.vdXmlDrawing.FiguresToXml(doc, selection);
            try { Clipboard.SetText(xml); return true; }
            catch (Exception) { return false; }
        }

        /// <summary>Shows the print dialog and prints the active layout (documentName names the print job; printerName is chosen if installed).</summary>
        public bool CmdPrintDialog(string documentName, string printerName)
        {
            using (var pd = new PrintDocument())
            using (var dlg = new PrintDialog())
            {
                pd.DocumentName = string.IsNullOrEmpty(documentName) ? doc.FileName : documentName;
                try
                {
                    foreach (string p in PrinterSettings.InstalledPrinters)
                        if (string.Equals(p, printerName, StringComparison.OrdinalIgnoreCase)) pd.PrinterSettings.PrinterName = p;
                }
                catch (Exception) { }
                pd.PrintPage += (s, e) =>
                {
                    var r = e.MarginBounds;
                    e.Graphics.TranslateTransform(r.Left, r.Top);
                    doc.ActiveLayOut.RenderToGraphics(e.Graphics, doc.ActiveLayOut.IsModel ? null : doc.ActiveLayOut.Printer.WhitePaperDU(), r.Width, r.Height,
                        System.Drawing.Color.White, System.Drawing.Color.Black);
                };
                dlg.Document = pd;
                dlg.UseEXDialog = true;
                if (dlg.ShowDialog(doc.ActionControl?.FindForm()) != DialogResult.OK) return false;
                try { pd.Print(); return true; }
                catch (Exception) { return false; }
            }
        }
    }
}
