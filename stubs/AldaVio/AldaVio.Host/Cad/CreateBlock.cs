// Stands in for the AldaVio application: the equipment block builder (a body, descriptors and one attributed
// connection point per input and output).
using System;
using System.Collections.Generic;
using System.Linq;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using AldaVio.Attributes;
using AldaVio.Enums;
using AldaVio.GlobalDataAccess;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.Enums
{
    /// <summary>
    /// The display presets of equipment blocks.
    /// </summary>
    public enum PresetModes
    {
        cInternal
    }
}

namespace AldaVio
{
    /// <summary>
    /// How an equipment block looks. DescriptorLocations is "KEY:position|KEY:position..." with the keys SYSNAME,
    /// MANUFACTURER, EQUIPMENTNAME; position -1 hides the descriptor, 0..32 stacks it above the body (higher is higher).
    /// </summary>
    public class DisplayPropertyInfo
    {
        public DisplayPropertyInfo(PresetModes preset)
        {
            BodyColor = new vdColor(System.Drawing.Color.White);
            DescriptorLocations = "SYSNAME:13|MANUFACTURER:11|EQUIPMENTNAME:12";
        }

        public vdColor BodyColor { get; set; }
        public string DescriptorLocations { get; set; }

        /// <summary>
        /// True: the pins show their name only, not their signal (pin) type.
        /// </summary>
        public bool NoSignalTypeDisplay { get; set; }

        internal int DescriptorPosition(string key)
        {
            foreach (string part in (DescriptorLocations ?? "").Split('|'))
            {
                string[] kv = part.Split(':');
                int pos;
                if (kv.Length == 2 && string.Equals(kv[0], key, StringComparison.OrdinalIgnoreCase) && int.TryParse(kv[1], out pos))
                    return pos;
            }
            return -1;
        }
    }

    public class CreateBlock
    {
        private const double RowHeight = 1.0;
        private const double BodyWidth = 6.0;
        private const double TextHeight = 0.4;

        public CreateBlock(Workspace ws)
        {
        }

        /// <summary>
        /// The drawing the blocks are made in.
        /// </summary>
        public vdDocument VD { get; set; }

        /// <summary>
        /// Makes the block of the equipment (named after the system) in VD: a body, the descriptors, a SysName
        /// attribute, and per input a CP_IN&lt;n&gt; attribute on the left, per output a CP_OU&lt;n&gt; attribute on the
        /// right, each valued "name|conn". With insert set, the block is inserted at the point in the active layout.
        /// </summary>
        public vdInsert CreateBlockInDrawing(bool insert, gPoint insertionPoint, string blockName, bool withAttributes, DisplayPropertyInfo dpi,
            Systems system, Equipment equipment, List<Inputs> inputs, List<Outputs> outputs, Manufacturers manufacturer)
        {
            vdDocument doc = VD;
            string name = blockName ?? system.Sysname;
            vdBlock block = doc.Blocks.FindName(name);
            if (block == null)
            {
                block = doc.Blocks.Add(name);
                int rows = Math.Max(1, Math.Max(inputs.Count(i => i.IsSelected != false), outputs.Count(o => o.IsSelected != false)));
                double height = (rows + 1) * RowHeight;

                vdRect body = new vdRect(doc);
                body.setDocumentDefaults();
                body.InsertionPoint = new gPoint(0, -height);
                body.Width = BodyWidth;
                body.Height = height;
                body.PenColor = dpi.BodyColor;
                block.Entities.AddItem(body);

                AddDescriptor(doc, block, dpi, "SYSNAME", system.Sysname);
                AddDescriptor(doc, block, dpi, "MANUFACTURER", manufacturer == null ? null : manufacturer.ManufacturerName);
                AddDescriptor(doc, block, dpi, "EQUIPMENTNAME", equipment == null ? null : equipment.EquipmentName);

                if (withAttributes)
                    AttributeFunctions.AddAttributeDef(doc, block, "SysName", system.Sysname, new gPoint(0, 0.2), TextHeight, true);

                int n = 0;
                foreach (Inputs i in inputs.Where(i => i.IsSelected != false))
                {
                    n++;
                    AddPin(doc, block, dpi, withAttributes, "CP_IN" + n, i.Name, i.Conn, i.PinType, new gPoint(0, -n * RowHeight), VdConstHorJust.VdTextHorLeft);
                }
                n = 0;
                foreach (Outputs o in outputs.Where(o => o.IsSelected != false))
                {
                    n++;
                    AddPin(doc, block, dpi, withAttributes, "CP_OU" + n, o.Name, o.Conn, o.PinType, new gPoint(BodyWidth, -n * RowHeight), VdConstHorJust.VdTextHorRight);
                }
            }
            if (!insert)
                return null;
            vdInsert ins = new vdInsert();
            ins.SetUnRegisterDocument(doc);
            ins.setDocumentDefaults();
            ins.Block = block;
            ins.InsertionPoint = insertionPoint;
            ins.CreateDefaultAttributes();
            doc.ActiveLayOut.Entities.AddItem(ins);
            ins.Invalidate();
            return ins;
        }

        private static void AddDescriptor(vdDocument doc, vdBlock block, DisplayPropertyInfo dpi, string key, string text)
        {
            int pos = dpi.DescriptorPosition(key);
            if (pos < 0 || string.IsNullOrEmpty(text))
                return;
            vdText t = new vdText(doc);
            t.setDocumentDefaults();
            t.TextString = text;
            t.Height = TextHeight;
            t.HorJustify = VdConstHorJust.VdTextHorCenter;
            t.InsertionPoint = new gPoint(BodyWidth / 2, 0.6 + pos * TextHeight * 0.15);
            block.Entities.AddItem(t);
        }

        private static void AddPin(vdDocument doc, vdBlock block, DisplayPropertyInfo dpi, bool withAttributes, string tag, string name, string conn,
            string pinType, gPoint at, VdConstHorJust just)
        {
            if (withAttributes)
                AttributeFunctions.AddAttributeDef(doc, block, tag, name + "|" + conn, at, TextHeight * 0.5, true);
            vdText label = new vdText(doc);
            label.setDocumentDefaults();
            label.Height = TextHeight;
            label.HorJustify = just;
            label.TextString = dpi.NoSignalTypeDisplay || string.IsNullOrEmpty(pinType) ? conn + " " + name : conn + " " + name + " (" + pinType + ")";
            label.InsertionPoint = new gPoint(at.x + (just == VdConstHorJust.VdTextHorLeft ? 0.2 : -0.2), at.y - TextHeight / 2);
            block.Entities.AddItem(label);
        }
    }
}
