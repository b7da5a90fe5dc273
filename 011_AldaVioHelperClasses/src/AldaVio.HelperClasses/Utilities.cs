using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AldaVio.DrawingForm;
using AldaVio.ProjectFile.DAL;
using MiviTro.Geometry;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace AldaVio.HelperClasses
{
    /// <summary>
    /// Drawing helpers: attribute values of block inserts, conductor routing, the open drawings.
    /// </summary>
    public class Utilities
    {
        private Workspace workSpace;

        public Utilities(Workspace ws)
        {
            workSpace = ws;
        }

        /// <summary>
        /// The value of the insert's attribute with that tag (any case); empty when the insert has none.
        /// </summary>
        public string SafeGetAttributeValueFromTagString(vdInsert insert, string tag)
        {
            if (insert == null || insert.Attributes == null)
            {
                return string.Empty;
            }
            foreach (vdAttrib attrib in insert.Attributes)
            {
                if (string.Equals(attrib.TagString, tag, StringComparison.InvariantCultureIgnoreCase))
                {
                    return attrib.ValueString ?? string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the value of the insert's attribute with that tag (any case); nothing when the insert has none.
        /// </summary>
        public void SafeSetAttributeValue(vdInsert insert, string tag, string value)
        {
            if (insert == null || insert.Attributes == null)
            {
                return;
            }
            foreach (vdAttrib attrib in insert.Attributes)
            {
                if (string.Equals(attrib.TagString, tag, StringComparison.InvariantCultureIgnoreCase))
                {
                    attrib.ValueString = value ?? string.Empty;
                    attrib.Invalidate();
                }
            }
        }

        /// <summary>
        /// Redraws the conductor polylines (XData "CONDUCTOR") of the active layout orthogonally: each slanted segment
        /// becomes three, horizontal-vertical-horizontal through the middle (mode 1) or vertical-horizontal-vertical.
        /// </summary>
        public void ReRouteCables(vdDocument doc, int mode)
        {
            foreach (vdFigure fig in doc.ActiveLayOut.Entities)
            {
                vdPolyline poly = fig as vdPolyline;
                if (poly == null || !IsConductor(poly) || poly.VertexList.Count < 2)
                {
                    continue;
                }
                Vertexes ortho = new Vertexes();
                gPoint prev = poly.VertexList[0];
                ortho.Add(prev);
                for (int i = 1; i < poly.VertexList.Count; i++)
                {
                    gPoint next = poly.VertexList[i];
                    if (!Globals.AreEqual(prev.x, next.x, Globals.DefaultLinearEquality) && !Globals.AreEqual(prev.y, next.y, Globals.DefaultLinearEquality))
                    {
                        if (mode == 1)
                        {
                            double mx = (prev.x + next.x) / 2.0;
                            ortho.Add(new gPoint(mx, prev.y));
                            ortho.Add(new gPoint(mx, next.y));
                        }
                        else
                        {
                            double my = (prev.y + next.y) / 2.0;
                            ortho.Add(new gPoint(prev.x, my));
                            ortho.Add(new gPoint(next.x, my));
                        }
                    }
                    ortho.Add(next);
                    prev = next;
                }
                poly.VertexList = ortho;
                poly.Invalidate();
            }
            doc.Redraw(true);
        }

        // XData records are named "<app>:<record>" (XDataFunctions.SetWCXD)
        private static bool IsConductor(vdPolyline poly)
        {
            foreach (vdXProperty x in poly.XProperties)
            {
                if (x.Name == "CONDUCTOR" || x.Name.EndsWith(":CONDUCTOR"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The Drawings rows of the drawing windows open in the main window.
        /// </summary>
        public static List<Drawings> GetOpenDrawingsList(Workspace ws)
        {
            List<Drawings> open = new List<Drawings>();
            if (ws == null || ws.MainForm == null)
            {
                return open;
            }
            foreach (Form child in ws.MainForm.MdiChildren)
            {
                frmDraw drawForm = child as frmDraw;
                if (drawForm != null && drawForm.DrawingsItem != null)
                {
                    open.Add(drawForm.DrawingsItem);
                }
            }
            return open;
        }
    }
}
