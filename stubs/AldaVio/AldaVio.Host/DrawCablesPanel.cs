// Stands in for the AldaVio application: the draw-cables tool panel (cable settings, terminal filters, drawing
// cables and placing terminals in the active drawing).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using AldaVio.Translation;

namespace AldaVio
{
    public class ucDrawCables : UserControl
    {
        private readonly Workspace workSpace;
        private int cableCount;

        public TextBox txtPtoTFilter;
        public TextBox txtTtoPFilter;

        public ucDrawCables(Workspace ws)
        {
            workSpace = ws;
            CableDrawInfo = new DrawCableInfo();
            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = CableDrawInfo, ToolbarVisible = false };
            PromptEventHandler refresh = (d, p) => grid.Refresh();   // 005 asks each setting by a prompt: show the answered values
            vdDocument.PromptChanged += refresh;
            Disposed += (s, e) => vdDocument.PromptChanged -= refresh;
            txtPtoTFilter = new TextBox { Dock = DockStyle.Top };
            txtTtoPFilter = new TextBox { Dock = DockStyle.Top };
            Button draw = new Button { Text = xlate.TR("Draw Cable"), Dock = DockStyle.Top };
            draw.Click += (s, e) => StartCableDraw();
            Controls.Add(grid);
            Controls.Add(txtTtoPFilter);
            Controls.Add(new Label { Text = xlate.TR("Terminal to panel filter"), Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(txtPtoTFilter);
            Controls.Add(new Label { Text = xlate.TR("Panel to terminal filter"), Dock = DockStyle.Top, AutoSize = true });
            Controls.Add(draw);
        }

        public DrawCableInfo CableDrawInfo { get; private set; }

        /// <summary>
        /// Draws a cable in the active drawing: the user picks the start and the end (manual: each corner until an
        /// empty answer); automatic cables run orthogonally through the middle. The cable is labelled.
        /// </summary>
        public void StartCableDraw()
        {
            vdDocument doc = workSpace.ActiveDrawing;
            if (doc == null)
                return;
            List<gPoint> points = new List<gPoint>();
            gPoint p;
            doc.Prompt(xlate.TR("Cable start point:"));
            if (doc.ActionUtility.getUserPoint(out p) != StatusCode.Done)
            {
                doc.Prompt("");
                return;
            }
            points.Add(p);
            while (true)
            {
                doc.Prompt(CableDrawInfo.ManualDraw ? xlate.TR("Next point (Enter to end):") : xlate.TR("Cable end point:"));
                if (doc.ActionUtility.getUserPoint(out p) != StatusCode.Done)
                    break;
                points.Add(p);
                if (!CableDrawInfo.ManualDraw)
                    break;
            }
            doc.Prompt("");
            if (points.Count < 2)
                return;
            if (!CableDrawInfo.ManualDraw)
            {
                gPoint a = points[0], b = points[1];
                double midX = (a.x + b.x) / 2;
                points = new List<gPoint> { a, new gPoint(midX, a.y), new gPoint(midX, b.y), b };
            }
            cableCount++;
            AddCable(doc, points, "C" + cableCount);
        }

        public void PlaceTerminalOnLeft(string fullPath)
        {
            PlaceTerminal(fullPath, -CableDrawInfo.SrcTerminalOffset / 100.0);
        }

        public void PlaceTerminalOnTheRight(string fullPath)
        {
            PlaceTerminal(fullPath, CableDrawInfo.DestTerminalOffset / 100.0);
        }

        /// <summary>
        /// Asks for the cable end and places the terminal block (read from its file) offset horizontally from it, with
        /// a wire between them.
        /// </summary>
        private void PlaceTerminal(string fullPath, double offset)
        {
            vdDocument doc = workSpace.ActiveDrawing;
            if (doc == null)
                return;
            gPoint p;
            doc.Prompt(xlate.TR("Cable end for the terminal:"));
            StatusCode sc = doc.ActionUtility.getUserPoint(out p);
            doc.Prompt("");
            if (sc != StatusCode.Done)
                return;
            vdInsert ins = new vdInsert();
            ins.SetUnRegisterDocument(doc);
            ins.setDocumentDefaults();
            ins.Block = AldaVio.ODA.DwgFiles.BlockFromFile(doc, fullPath);
            ins.InsertionPoint = new gPoint(p.x + offset, p.y);
            ins.CreateDefaultAttributes();
            doc.ActiveLayOut.Entities.AddItem(ins);
            AddCable(doc, new List<gPoint> { p, ins.InsertionPoint }, null);
            workSpace.MainForm.CommandLine.AppendHistory(string.Format(xlate.TR("Placed terminal {0}"), ins.Block.Name));
        }

        private void AddCable(vdDocument doc, List<gPoint> points, string label)
        {
            vdPolyline pl = new vdPolyline();
            pl.SetUnRegisterDocument(doc);
            pl.setDocumentDefaults();
            Vertexes v = new Vertexes();
            foreach (gPoint pt in points)
                v.Add(pt);
            pl.VertexList = v;
            doc.ActiveLayOut.Entities.AddItem(pl);
            if (label != null)
            {
                vdText t = new vdText(doc);
                t.setDocumentDefaults();
                t.Height = CableDrawInfo.CableTextHeight / 100.0;
                t.TextString = label;
                gPoint a = points[0], b = points[1];
                t.InsertionPoint = new gPoint((a.x + b.x) / 2, (a.y + b.y) / 2 + t.Height * 0.5);
                doc.ActiveLayOut.Entities.AddItem(t);
            }
            doc.Invalidate();
        }
    }
}
