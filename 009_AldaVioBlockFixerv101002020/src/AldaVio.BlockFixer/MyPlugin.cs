/*
 * Normalizes DWG drawings as a workspace command: each file is opened into one shared document,
 * then scaled, moved to the origin, exploded, optionally framed and tagged with descriptor
 * attributes, given a 250x250 preview image, saved over itself and optionally copied into a blocks
 * support folder. BlockFixer takes the options from Form1 and hands one file, or every DWG in a
 * folder, to DoIt. DoIt calls AddAttributes, which asks GetDescriptorPosition for each attribute's
 * point and CreateAttrib to build it. Progress, errors and a descriptor stacking counter pass
 * through static fields, so only one run at a time can use them consistently.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.Components;
using MiviTro.Professional.Constants;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdInterfaces;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;
using MiviTro.Serialize;
using AldaVio.HelperClasses;
using AldaVio.Interfaces;
using vdxFcnv;

namespace AldaVio.BlockFixer
{
    /// <summary>
    /// Plugin entry type. The host calls Load to register the command and Unload to remove it; the
    /// command itself runs through the static BlockFixer method.
    /// </summary>
    public class MyPlugin : IPluginCore
    {
        /// <summary>
        /// Set on each BlockFixer call so the static progress handler can reach the workspace's
        /// progress display.
        /// </summary>
        private static AldaVio.Workspace workSpace;
        /// <summary>
        /// Text read into the save-failure message. doc_GenericError sets it, so it holds whatever
        /// that handler stored last, or null if it never ran.
        /// </summary>
        private static string lastErr;
        /// <summary>
        /// Counts descriptors stacked below the block's lower-left corner. AddAttributes resets it
        /// to zero and each stacked item post-increments it, so item n sits n spacings down.
        /// </summary>
        private static int downElevator;
        /// <summary>
        /// Kept from Load so Unload can unregister the same CommandInfo instance.
        /// </summary>
        private CommandInfo ci = null;
        /// <summary>
        /// Grants the command to every workspace and identity without checking either argument.
        /// </summary>
        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            return true;
        }

        /// <summary>
        /// Registers a command named after the BlockFixer method; the assembly, namespace/class and
        /// method name tell the host where to find the static method to call.
        /// </summary>
        public void Load(IWorkspace ws)
        {
            ci = new CommandInfo { Assembly = "AldaVio.BlockFixer.dll", NameSpaceAndClass = "AldaVio.BlockFixer.MyPlugin", MethodName = nameof(BlockFixer), CommandLongName = nameof(BlockFixer) };
            ws.Commands.RegisterCommand(ci);
        }

        /// <summary>
        /// Removes the registration made in Load, using the stored CommandInfo.
        /// </summary>
        public void Unload(IWorkspace ws)
        {
            ws.Commands.UnRegisterCommand(ci);
        }

        /// <summary>
        /// Runs the command. It shows the options dialog and then either processes every *.dwg in
        /// the chosen folder or the single chosen file, all through one vdDocument.
        /// </summary>
        public static void BlockFixer(AldaVio.Workspace ws)
        {
            // Stored before any document work so Document_OnProgress has a workspace to report to.
            workSpace = ws;
            Form1 f = new Form1(ws);
            // Cancel ends the command before any document is created or any file is touched.
            if (f.ShowDialog() == DialogResult.Cancel)
                return;

            StringBuilder errorMsg = new StringBuilder();
            vdDocumentComponent component1 = new vdDocumentComponent();
            // Subscribes the progress handler before opening files, so open, save and regen
            // progress reach the workspace progress bar.
            component1.Document.OnProgress += new ProgressEventHandler(Document_OnProgress);

            vdDocument doc = component1.Document;
            // Runs once, before the first file. In bulk mode the same document object is reopened
            // for each later file.
            doc.EnsureDefaults();
            if (f.ceBulk.Checked)
            {
                // Directory.GetFiles with a pattern searches only the top folder, not subfolders.
                // Files are processed in the order returned.
                string[] files = System.IO.Directory.GetFiles(f.bePath.Text, "*.dwg");
                foreach (string s in files)
                {
                    // DoIt reports its own open, save and copy failures to the command line and
                    // returns, so one bad file does not stop the loop. Exceptions not caught
                    // inside DoIt still end the whole run.
                    DoIt(ws, f, doc, s);
                }
                // Bulk mode ends here, so the single-file path below is skipped.
                return;

            }
            DoIt(ws, f, doc, f.beFile.Text);

        }

        /// <summary>
        /// Processes one file in place. The steps run in order: open, select, scale, move, explode,
        /// measure, optional frame and attributes, preview, save, copy. Each step depends on the
        /// geometry left by the one before it.
        /// </summary>
        private static void DoIt(AldaVio.Workspace ws, Form1 f, vdDocument doc, string fileName)
        {
            // On open failure the file is logged and skipped, and nothing is saved or copied.
            if (!ConversionUtilities.OpenDwg(doc, fileName))
            {
                ws.MainForm.TheCommandLine.AppendHistory(string.Format("Error opening {0}", fileName));
                return;
            }
            // The selection set is tied to the document without registering it in the document's
            // named selections, and it is reused for every step below.
            vdSelection sset = new vdSelection("fixerSel");
            sset.SetUnRegisterDocument(doc);
            // Everything after this works on the layout named "Model": selection, added entities,
            // zoom and preview.
            doc.ActiveLayOut = doc.LayOuts.FindName("Model");
            sset.RemoveAll();
            // Picks up every visible entity. Hidden ones are not scaled, moved or exploded.
            sset.Select(RenderSelect.SelectingMode.AllVisible, null);
            // The unit options are checked in a fixed order and only the first checked one
            // applies. If none is checked, no scaling happens even when ceDontScale is clear.
            if (!f.ceDontScale.Checked)
            {
                if (f.ceMtoI.Checked)
                {
                    // Factor 1/25.4, the millimetre-to-inch ratio, applied about the origin. A
                    // 254-unit part becomes 10 units.
                    doc.CommandAction.CmdScale(sset, new gPoint(0.0, 0.0), 0.03937007874015748);
                }
                else if (f.ceItoM.Checked)
                {
                    // Factor 25.4, the inch-to-millimetre ratio. A 10-unit part becomes 254.
                    doc.CommandAction.CmdScale(sset, new gPoint(0.0, 0.0), 25.4);
                }
                else if (f.ceMMtoCM.Checked)
                {
                    // Factor 0.1, the millimetre-to-centimetre ratio.
                    doc.CommandAction.CmdScale(sset, new gPoint(0.0, 0.0), 0.1);
                }
                else if (f.ceItoCM.Checked)
                {
                    // Factor 2.54, the inch-to-centimetre ratio.
                    doc.CommandAction.CmdScale(sset, new gPoint(0.0, 0.0), 2.54);
                }
                else if (f.ceCMtoI.Checked)
                {
                    // Factor 1/2.54, the centimetre-to-inch ratio.
                    doc.CommandAction.CmdScale(sset, new gPoint(0.0, 0.0), 0.3937007874015748);
                }
            }

            // Stays null when moving is skipped. It is always reassigned further down before use.
            Box extents = null;
            if (!f.ceDontMove.Checked)
            {
                sset.Select(RenderSelect.SelectingMode.AllVisible, null);
                // Measured after scaling, so the move uses the scaled coordinates.
                extents = sset.GetBoundingBox();
                // Example: a box with Left 10, Bottom 20, Width 40 and Height 6 gives center (30,
                // 23) and lower-left (10, 20).
                gPoint center = new gPoint(extents.Left + extents.Width / 2.0, extents.Bottom + extents.Height / 2.0);
                gPoint ll = new gPoint(extents.Left, extents.Bottom);
                // ceLL moves the lower-left corner to the origin. Otherwise the box center is
                // moved there.
                if (f.ceLL.Checked)
                {
                    doc.CommandAction.CmdMove(sset, ll, new gPoint(0, 0));
                }
                else
                {
                    doc.CommandAction.CmdMove(sset, center, new gPoint(0, 0));
                }
            }

            // Calls Explode and Update on each selected figure. The return value of Explode is not
            // used.
            foreach (vdFigure item in sset)
            {
                item.Explode();
                item.Update();
            }
            // Clears and re-selects so the box below is measured from the entities visible after
            // exploding.
            sset.RemoveAll();
            sset.Select(RenderSelect.SelectingMode.AllVisible, null);
            extents = sset.GetBoundingBox();
            // A hundredth of the width. For example, width 200 gives d = 2.
            double d = extents.Width / 100;

            // Passes a tenth of the measured width to AddWidth. With width 200 that is 20. The
            // widened box is what the frame and the attribute base point use.
            extents.AddWidth(d * 10);

            if (f.ceShowBoundingBox.Checked)
            {
                // Optional frame drawn in the user's chosen color, sized to the widened box and
                // anchored at its lower-left corner.
                vdRect vdrect = new vdRect();
                vdrect.SetUnRegisterDocument(doc);
                vdrect.setDocumentDefaults();
                // The color editor's EditValue is cast directly to System.Drawing.Color, so it
                // must hold a Color.
                vdrect.PenColor.FromSystemColor((Color)f.colorEditBB.EditValue);
                vdrect.InsertionPoint = new gPoint(extents.Left, extents.Bottom);
                vdrect.Height = extents.Height;
                vdrect.Width = extents.Width;
                vdrect.PenWidth = 0.1;
                doc.ActiveLayOut.Entities.AddItem(vdrect);
            }

            if (f.ceAddWCAtts.Checked)
            {
                // Adds the descriptor attributes. The placement string comes from the form, and
                // text height is fixed at 0.25.
                AddAttributes(doc, ws, extents.MidPoint, 0.25, f.DescriptorLocations);
            }



            // The set is emptied before saving. Later steps use the layout, not the selection.
            sset.RemoveAll();
            doc.FileProperties.SaveImagePreview = true;
            doc.FileProperties.Title = "AldaVio Document";
            doc.FileProperties.Subject = "Cool Stuff";

            // The zoom and full regen come before rendering, so the preview shows the whole
            // current drawing.
            doc.ActiveLayOut.ZoomExtents();
             doc.CommandAction.RegenAll();

            // Renders the active layout into a 250x250 bitmap, stores it as the file's preview
            // image, then disposes the graphics and bitmap.
            Bitmap bitp = new Bitmap(250, 250);
            Graphics g = Graphics.FromImage((Image)bitp);
            doc.ActiveLayOut.RenderToGraphics(g, (Box)null, bitp.Width, bitp.Height);
            g.Dispose();
            doc.FileProperties.SetPreviewImage((Image)bitp);
            bitp.Dispose();
            // Saves over the original path. A failed save is logged with lastErr and skips the
            // copy.
            if (!ConversionUtilities.SaveDwg(doc, fileName))
            {
                ws.MainForm.TheCommandLine.AppendHistory(string.Format("Error saving {0} - {1}", fileName, lastErr));
                return;
            }
            else
            {
                // Copying happens only after a successful save, so the copy is the converted file.
                if (!f.ceDontCopy.Checked)
                {
                    string path = null;
                    // Despite its name, fileExt holds the file name with its extension, for
                    // example "pump.dwg". The prefix is put in front of it.
                    string fileExt = System.IO.Path.GetFileName(fileName);
                    // ceCopyEls chooses the "2D_Elevations" folder under the blocks support path.
                    // Otherwise "Shape Files" is used.
                    if (f.ceCopyEls.Checked)
                    {
                        try
                        {
                            // Target is <blocks support>\2D_Elevations, plus the optional
                            // subfolder from txtFolder. The folder is created if missing.
                            path = System.IO.Path.Combine(Paths.GetSupportPath("%BLOCKS%"), "2D_Elevations");
                            if (!string.IsNullOrEmpty(f.txtFolder.Text))
                            {
                                path = System.IO.Path.Combine(path, f.txtFolder.Text);
                            }
                            if (!System.IO.Directory.Exists(path))
                            {
                                System.IO.Directory.CreateDirectory(path);
                            }
                            if (!string.IsNullOrEmpty(f.txtPrepend.Text))
                            {
                                fileExt = f.txtPrepend.Text + fileExt;
                            }
                            // Overwrites any file of the same name. With prefix "E_" and source
                            // pump.dwg, the copy is <target>\E_pump.dwg.
                            System.IO.File.Copy(fileName, System.IO.Path.Combine(path, fileExt), true);
                        }
                        catch (Exception ex)
                        {
                            // Any failure in building the path, creating the folder or copying
                            // lands here. The saved file stays converted, but no "Converted" line
                            // is logged for it.
                            ws.MainForm.TheCommandLine.AppendHistory(string.Format("Error copying {0} - the file has been converted by not copied", fileName));
                            return;
                        }
                    }
                    else
                    {
                        try
                        {
                            // Same steps as the elevation branch, rooted at "Shape Files" instead.
                            path = System.IO.Path.Combine(Paths.GetSupportPath("%BLOCKS%"), "Shape Files");
                            if (!string.IsNullOrEmpty(f.txtFolder.Text))
                            {
                                path = System.IO.Path.Combine(path, f.txtFolder.Text);
                            }
                            if (!System.IO.Directory.Exists(path))
                            {
                                System.IO.Directory.CreateDirectory(path);
                            }
                            if (!string.IsNullOrEmpty(f.txtPrepend.Text))
                            {
                                fileExt = f.txtPrepend.Text + fileExt;
                            }
                            System.IO.File.Copy(fileName, System.IO.Path.Combine(path, fileExt), true);
                        }
                        catch (Exception ex)
                        {
                            ws.MainForm.TheCommandLine.AppendHistory(string.Format("Error copying {0} - the file has been converted by not copied", fileName));
                            return;
                        }
                    }
                }
                // Logged only when saving and any requested copy succeeded.
                ws.MainForm.TheCommandLine.AppendHistory(string.Format("Converted: {0}", fileName));
                // Lets the UI process messages between files, so the command line and progress
                // update during a bulk run.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Formats member name and message as "member-message" into lastErr, the text shown when a
        /// save fails.
        /// </summary>
        static void doc_GenericError(object sender, string Membername, string errormessage)
        {
            lastErr = string.Format("{0}-{1}", Membername, errormessage);
        }


        /// <summary>
        /// Forwards document progress to the workspace. The long percent is cast to int.
        /// </summary>
        static void Document_OnProgress(object sender, long percent, string jobDescription)
        {
            workSpace.Commands.SetProgress((int)percent);
        }

        /// <summary>
        /// Adds descriptor attribute definitions around the drawing's model bounding box. It parses
        /// a placement string, marks the descriptor tags already present, and adds definitions for
        /// missing ones. IP address, subnet and three fixed tags are always added.
        /// </summary>
        private static void AddAttributes(vdDocument doc, AldaVio.Workspace ws, gPoint basepoint, double textHeight, string descriptorLocations)
        {
            // Restarts the stacking counter so each file's stacked descriptors begin at the
            // bounding box's bottom edge.
            downElevator = 0;

            vdAttribDef attDef1 = new vdAttribDef();
            vdAttribDef attDef2 = new vdAttribDef();
            vdAttribDef attDef3 = new vdAttribDef();
            vdAttribDef attDef4 = new vdAttribDef();
            vdAttribDef attDef5 = new vdAttribDef();
            vdAttribDef attDef6 = new vdAttribDef();
            vdAttribDef attDef7 = new vdAttribDef();
            vdAttribDef attDef8 = new vdAttribDef();
            VdConstHorJust horJustify = VdConstHorJust.vdAlignLeft;
            VdConstVerJust verJustify = VdConstVerJust.vdAlignBottom;
            verJustify = VdConstVerJust.vdAlignTop;
            bool show = true;
            gPoint Insertionpt;
            int SysNamePosx, LocationPos, ManufacturerPos, EquipmentNamePos, AliasPos, DescriptionPos,
                User1Pos, User2Pos, User3Pos, User4Pos, IPAddressPos, SubnetPos;
            // -1 means the placement string gave no position. GetDescriptorPosition turns -1 into
            // a hidden entry stacked below the lower-left corner.
            SysNamePosx = LocationPos = ManufacturerPos = EquipmentNamePos = AliasPos = DescriptionPos =
                User1Pos = User2Pos = User3Pos = User4Pos = IPAddressPos = SubnetPos = -1;

            // Defaults: 0.25 horizontal inset from the box edge and 0.3 spacing between rows. The
            // placement string can override either one.
            double d = 0.25;
            double voffset = 0.3;

            // The string is "|"-separated KEY:value pairs with keys matched case-insensitively.
            // For example, "SYSNAME:12|LOCATION:27|DESCRIPTORHOFFSET:50" gives SysNamePosx 12,
            // LocationPos 27 and d 0.5. Unknown keys are ignored. A matched key with no ":value"
            // throws IndexOutOfRangeException, and a non-numeric value throws FormatException.
            foreach (string var in descriptorLocations.Split('|'))
            {
                string[] props = var.Split(':');

                switch (props[0].ToUpper())
                {
                    case "SYSNAME":
                        SysNamePosx = Convert.ToInt32(props[1]);
                        break;
                    case "MANUFACTURER":
                        ManufacturerPos = Convert.ToInt32(props[1]);
                        break;
                    case "EQUIPMENTNAME":
                        EquipmentNamePos = Convert.ToInt32(props[1]);
                        break;
                    case "ALIAS":
                        AliasPos = Convert.ToInt32(props[1]);
                        break;
                    case "LOCATION":
                        LocationPos = Convert.ToInt32(props[1]);
                        break;
                    case "DESCRIPTION":
                        DescriptionPos = Convert.ToInt32(props[1]);
                        break;
                    case "USER1":
                        User1Pos = Convert.ToInt32(props[1]);
                        break;
                    case "USER2":
                        User2Pos = Convert.ToInt32(props[1]);
                        break;
                    case "USER3":
                        User3Pos = Convert.ToInt32(props[1]);
                        break;
                    case "USER4":
                        User4Pos = Convert.ToInt32(props[1]);
                        break;
                    case "IPADDRESS":
                        IPAddressPos = Convert.ToInt32(props[1]);
                        break;
                    case "SUBNET":
                        SubnetPos = Convert.ToInt32(props[1]);
                        break;
                    case "DESCRIPTORHOFFSET":
                        // Offsets are given in hundredths: 50 becomes 0.5 and 30 becomes 0.3.
                        d = Convert.ToDouble(props[1])/100;
                        break;
                    case "DESCRIPTORVOFFSET":
                        voffset = Convert.ToDouble(props[1])/100;
                        break;
                    default:
                        break;
                }
            }

            bool bSysNames = false;
            bool bLocation = false;
            bool bManufacturer = false;
            bool bAlias = false;
            bool bEquipmentName = false;
            bool bDescription = false;
            bool bUser1 = false;
            bool bUser2 = false;
            bool bUser3 = false;
            bool bUser4 = false;
            vdAttribDef at = null;

            // Checks only the top-level entities of the active layout. Each recognized tag sets
            // its flag, so that descriptor is not added again, and its value is overwritten with
            // the upper-case tag name.
            foreach (vdFigure var in doc.ActiveLayOut.Entities)
            {
                if (var is vdAttribDef)
                {
                    at = (var as vdAttribDef);

                    if (at.TagString.ToUpper() == "SYSNAME")
                    { bSysNames = true; at.ValueString = "SYSNAME"; }
                    else
                        if (at.TagString.ToUpper() == "MANUFACTURER" || at.TagString.ToUpper() == "MANUFACTURERNAME")
                        { bManufacturer = true; at.ValueString = "MANUFACTURER"; }
                        else
                            if (at.TagString.ToUpper() == "EQUIPMENTNAME")
                            { bEquipmentName = true; at.ValueString = "EQUIPMENTNAME"; }
                            else
                                if (at.TagString.ToUpper() == "LOCATION")
                                { bLocation = true; at.ValueString = "LOCATION"; }
                                else
                                    if (at.TagString.ToUpper() == "ALIAS")
                                    { bAlias = true; at.ValueString = "ALIAS"; }
                                    else
                                        if (at.TagString.ToUpper() == "DESCRIPTION")
                                        { bDescription = true; at.ValueString = "DESCRIPTION"; }
                                        else
                                            if (at.TagString.ToUpper() == "USER1")
                                            { bUser1 = true; at.ValueString = "USER1"; }
                                            else
                                                if (at.TagString.ToUpper() == "USER2")
                                                { bUser2 = true; at.ValueString = "USER2"; }
                                                else
                                                    if (at.TagString.ToUpper() == "USER3")
                                                    { bUser3 = true; at.ValueString = "USER3"; }
                                                    else
                                                        if (at.TagString.ToUpper() == "USER4")
                                                        { bUser4 = true; at.ValueString = "USER4"; }
                }
            }


            // All placements below are measured from this box of the model entities, not from the
            // widened extents computed in DoIt.
            Box blockBB = new Box(doc.Model.Entities.GetBoundingBox(true, true));

            // The horizontal value here is replaced by every GetDescriptorPosition call. Only the
            // top vertical alignment carries over.
            horJustify = VdConstHorJust.vdAlignCenter;
            verJustify = VdConstVerJust.vdAlignTop;

            if (!bSysNames)
            {
                // SysName is always created visible, because false is passed as CreateAttrib's
                // invisible flag whatever the position lookup returns.
                Insertionpt = GetDescriptorPosition(SysNamePosx, blockBB, out horJustify, out show, d, voffset);
                attDef1 = CreateAttrib(false, "SysName", "SysName", Insertionpt, textHeight, "SysNames", doc);

                attDef1.HorJustify = horJustify;
                attDef1.VerJustify = verJustify;
                
                // CreateAttrib has already created the "SysNames" layer if needed, so this lookup
                // finds it.
                attDef1.Layer = doc.Layers.FindName("SysNames");
                attDef1.Style = doc.TextStyles.FindName("WC_SYSNAME");
                attDef1.Invalidate();
                doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef1);
                attDef1 = null;
            }
            if (!bLocation)
            {
                Insertionpt = GetDescriptorPosition(LocationPos, blockBB, out horJustify, out show, d, voffset);
                // For this and the descriptors below, the hidden flag from GetDescriptorPosition
                // is passed as CreateAttrib's invisible flag. So only position -1 produces an
                // invisible attribute.
                attDef2 = CreateAttrib(show, "Location", "Location", Insertionpt, textHeight, "Location", doc);
                attDef2.HorJustify = horJustify;
                attDef2.VerJustify = VdConstVerJust.vdAlignTop;
                attDef2.Layer = doc.Layers.FindName("Location");
                attDef2.Style = doc.TextStyles.FindName("WC_LOCATION");
                attDef2.Invalidate();
                doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef2);
            }
            if (!bManufacturer)
            {
                Insertionpt = GetDescriptorPosition(ManufacturerPos, blockBB, out horJustify, out show, d, voffset);
                attDef3 = CreateAttrib(show, "ManufacturerName", "Manufacturer", Insertionpt, textHeight, "Manufacturer", doc);
                attDef3.HorJustify = horJustify;
                attDef3.VerJustify = VdConstVerJust.vdAlignTop;
                attDef3.Layer = doc.Layers.FindName("Manufacturer");
                attDef3.Style = doc.TextStyles.FindName("WC_MANUFACTURER");
                attDef3.Invalidate();
                doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef3);
            }
            if (!bEquipmentName)
            {
                Insertionpt = GetDescriptorPosition(EquipmentNamePos, blockBB, out horJustify, out show, d, voffset);
                attDef4 = CreateAttrib(show, "EquipmentName", "EquipmentName", Insertionpt, textHeight, "Equipment", doc);
                attDef4.HorJustify = horJustify;
                attDef4.VerJustify = VdConstVerJust.vdAlignTop;
                attDef4.Layer = doc.Layers.FindName("Equipment");
                attDef4.Style = doc.TextStyles.FindName("WC_EQUIPMENT");
                attDef4.Invalidate();
                doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef4);
            }
            if (!bAlias)
            {
                Insertionpt = GetDescriptorPosition(AliasPos, blockBB, out horJustify, out show, d, voffset);
                attDef5 = CreateAttrib(show, "Alias", "Alias", Insertionpt, textHeight, "Alias", doc);
                attDef5.HorJustify = horJustify;
                attDef5.VerJustify = VdConstVerJust.vdAlignTop;
                attDef5.Layer = doc.Layers.FindName("Alias");
                attDef5.Style = doc.TextStyles.FindName("WC_ALIAS");
                attDef5.Invalidate();
                doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef5);
            }

            // Sets the document's point display style and size, a document-wide setting
            // independent of the attributes.
            doc.PointStyleMode = 7;
            doc.PointStyleSize = 0.25;


            vdTextstyle ts = new vdTextstyle();

            // Creates the text styles and layers the remaining descriptors refer to, when absent,
            // so the FindName calls below return an existing entry.
            if (!(doc.TextStyles.FindName("WC_DESCRIPTION") != null))
                doc.TextStyles.Add("WC_DESCRIPTION");

            if (!(doc.TextStyles.FindName("WC_USER1") != null))
                doc.TextStyles.Add("WC_USER1");

            if (!(doc.TextStyles.FindName("WC_USER2") != null))
                doc.TextStyles.Add("WC_USER2");

            if (!(doc.TextStyles.FindName("WC_USER3") != null))
                doc.TextStyles.Add("WC_USER3");

            if (!(doc.TextStyles.FindName("WC_USER4") != null))
                doc.TextStyles.Add("WC_USER4");

            if (!(doc.TextStyles.FindName("WC_IPADDRESS") != null))
                doc.TextStyles.Add("WC_IPADDRESS");

            if (!(doc.TextStyles.FindName("WC_SUBNET") != null))
                doc.TextStyles.Add("WC_SUBNET");

            if (!(doc.Layers.FindName("WC_DESCRIPTION") != null))
                doc.Layers.Add("WC_DESCRIPTION");

            if (!(doc.Layers.FindName("WC_USER1") != null))
                doc.Layers.Add("WC_USER1");

            if (!(doc.Layers.FindName("WC_USER2") != null))
                doc.Layers.Add("WC_USER2");

            if (!(doc.Layers.FindName("WC_USER3") != null))
                doc.Layers.Add("WC_USER3");

            if (!(doc.Layers.FindName("WC_USER4") != null))
                doc.Layers.Add("WC_USER4");

            // For Description and USER1–USER4 the position is computed before the existence check.
            // A -1 position therefore uses a stacked slot even when the tag already exists and
            // nothing is added.
            Insertionpt = GetDescriptorPosition(DescriptionPos, blockBB, out horJustify, out show, d, voffset);

            if (!bDescription)
            {
                {
                    attDef6 = null;
                    attDef6 = CreateAttrib(show, "EquipmentDescription", "Description", Insertionpt, textHeight, "WC_DESCRIPTION", doc);
                    attDef6.HorJustify = horJustify;
                    attDef6.VerJustify = VdConstVerJust.vdAlignTop;
                    attDef6.Layer = doc.Layers.FindName("WC_DESCRIPTION");
                    attDef6.Style = doc.TextStyles.FindName("WC_DESCRIPTION");
                    attDef6.Invalidate();
                    doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef6);
                }
            }
            Insertionpt = GetDescriptorPosition(User1Pos, blockBB, out horJustify, out show, d, voffset);
            if (!bUser1)
            {
                {
                    attDef7 = null;
                    attDef7 = CreateAttrib(show, "USER1", "USER1", Insertionpt, textHeight, "WC_USER1", doc);
                    attDef7.HorJustify = horJustify;
                    attDef7.VerJustify = VdConstVerJust.vdAlignTop;
                    attDef7.Layer = doc.Layers.FindName("WC_USER1");
                    attDef7.Style = doc.TextStyles.FindName("WC_USER1");
                    attDef7.Invalidate();
                    doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef7);
                }
            }
            Insertionpt = GetDescriptorPosition(User2Pos, blockBB, out horJustify, out show, d, voffset);
            if (!bUser2)
            {
                {
                    attDef8 = null;
                    attDef8 = CreateAttrib(show, "USER2", "USER2", Insertionpt, textHeight, "WC_USER2", doc);
                    attDef8.HorJustify = horJustify;
                    attDef8.VerJustify = VdConstVerJust.vdAlignTop;
                    attDef8.Layer = doc.Layers.FindName("WC_USER2");
                    attDef8.Style = doc.TextStyles.FindName("WC_USER2");
                    attDef8.Invalidate();
                    doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef8);
                }
            }
            Insertionpt = GetDescriptorPosition(User3Pos, blockBB, out horJustify, out show, d, voffset);
            if (!bUser3)
            {
                attDef8 = null;
                attDef8 = CreateAttrib(show, "USER3", "USER3", Insertionpt, textHeight, "WC_USER3", doc);
                attDef8.HorJustify = horJustify;
                attDef8.VerJustify = VdConstVerJust.vdAlignTop;
                attDef8.Layer = doc.Layers.FindName("WC_USER3");
                attDef8.Style = doc.TextStyles.FindName("WC_USER3");
                attDef8.Invalidate();
                doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef8);
            }
            Insertionpt = GetDescriptorPosition(User4Pos, blockBB, out horJustify, out show, d, voffset);
            if (!bUser4)
            {
                attDef8 = null;
                attDef8 = CreateAttrib(show, "USER4", "USER4", Insertionpt, textHeight, "WC_USER4", doc);
                attDef8.HorJustify = horJustify;
                attDef8.VerJustify = VdConstVerJust.vdAlignTop;
                attDef8.Layer = doc.Layers.FindName("WC_USER4");
                attDef8.Style = doc.TextStyles.FindName("WC_USER4");
                attDef8.Invalidate();
                doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef8);
                attDef8 = null;
                show = false;
            }
            // IPAddress and Subnet are added on every call, without checking for existing tags.
            // Their layer comes from CreateAttrib, which creates the layer if missing.
            Insertionpt = GetDescriptorPosition(IPAddressPos, blockBB, out horJustify, out show, d, voffset);
            attDef8 = null;
            attDef8 = CreateAttrib(show, "IPAddress", "IPAddress", Insertionpt, textHeight, "WC_IPADDRESS", doc);
            attDef8.HorJustify = horJustify;
            attDef8.VerJustify = VdConstVerJust.vdAlignTop;
            attDef8.Style = doc.TextStyles.FindName("WC_IPADDRESS");
            attDef8.Invalidate();
            doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef8);
            attDef8 = null;
            show = false;
            Insertionpt = GetDescriptorPosition(SubnetPos, blockBB, out horJustify, out show, d, voffset);
            attDef8 = null;
            attDef8 = CreateAttrib(show, "Subnet", "Subnet", Insertionpt, textHeight, "WC_SUBNET", doc);
            attDef8.HorJustify = horJustify;
            attDef8.VerJustify = VdConstVerJust.vdAlignTop;
            attDef8.Style = doc.TextStyles.FindName("WC_SUBNET");
            attDef8.Invalidate();
            doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef8);
            attDef8 = null;
            show = false;

            // The three fixed tags stack below the lower-left corner after any -1 descriptors.
            // With two hidden descriptors before them and spacing 0.3, they land at Bottom-0.6,
            // -0.9 and -1.2.
            Insertionpt = new gPoint(blockBB.Left, blockBB.Bottom - downElevator++ * voffset);
            attDef8 = null;
            // Stores the version number as the value. These three are created invisible on layer
            // "0" and reuse the horizontal justification left by the Subnet lookup.
            attDef8 = CreateAttrib(true, "CreatedWith", AldaVioVersionNumber.versionNumber.ToString(), Insertionpt, textHeight, "0", doc);
            attDef8.HorJustify = horJustify;
            attDef8.VerJustify = VdConstVerJust.vdAlignTop;
            attDef8.Invalidate();
            doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef8);
            attDef8 = null;
            show = false;

            Insertionpt = new gPoint(blockBB.Left, blockBB.Bottom - downElevator++ * voffset);
            attDef8 = null;
            // An empty value is passed, which CreateAttrib stores as string.Empty.
            attDef8 = CreateAttrib(true, "Read Only EquipID", string.Empty, Insertionpt, textHeight, "0", doc);
            attDef8.HorJustify = horJustify;
            attDef8.VerJustify = VdConstVerJust.vdAlignTop;
            attDef8.Invalidate();
            doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef8);


            Insertionpt = new gPoint(blockBB.Left, blockBB.Bottom - downElevator++ * voffset);
            attDef8 = null;
            // Marks the block's type with the value "WC_EQUIPMENT".
            attDef8 = CreateAttrib(true, "WC_TYPE", "WC_EQUIPMENT", Insertionpt, textHeight, "0", doc);
            attDef8.HorJustify = horJustify;
            attDef8.VerJustify = VdConstVerJust.vdAlignTop;
            attDef8.Invalidate();
            doc.ActiveLayOut.Entities.AddItem((vdFigure)attDef8);
            attDef8 = null;
            show = false;
        }

        /// <summary>
        /// Builds an attribute definition bound to the document but not yet added to any entity
        /// list. The caller must add it. Null or empty tag and value become string.Empty. A missing
        /// layer is created and then looked up again, so the definition always gets a layer object.
        /// </summary>
        private static vdAttribDef CreateAttrib(bool invisible, string tag, string value, gPoint Insertionpt, double txtHt, string layername, vdDocument doc)
        {
            vdAttribDef attDef = new vdAttribDef();
            attDef.SetUnRegisterDocument(doc);
            attDef.setDocumentDefaults();
            attDef.Height = txtHt;
            attDef.TagString = string.IsNullOrEmpty(tag) ? string.Empty : tag;
            attDef.ValueString = string.IsNullOrEmpty(value) ? string.Empty : value;

            vdLayer lyr = doc.Layers.FindName(layername);
            if (lyr == null)
            {
                doc.Layers.Add(layername);
                lyr = doc.Layers.FindName(layername);
            }
            attDef.Layer = lyr;
            // Despite the parameter name, true here makes the attribute invisible.
            attDef.InVisibleMode = invisible;
            attDef.IsLockedPosition = false;
            attDef.InsertionPoint = Insertionpt;
            return attDef;
        }

        /// <summary>
        /// Maps a slot index to an insertion point and horizontal justification around the box.
        /// With h as the horizontal offset and v as the spacing, 0–9 use x = Left+h (left-aligned),
        /// 10–19 use the center x (centered) and 20–29 use x = Right-h (right-aligned). Within each
        /// group of ten, the rows are Top+3v, +2v, +v, Top-v, -2v, then Bottom+2v, +v, Bottom-v,
        /// -2v, -3v. Indices 30–32 sit at mid-height. Example: Left 0, Bottom 0, Width 10, Height
        /// 4, h 0.25, v 0.3, index 12 gives (5, 4.3), centered.
        /// </summary>
        private static gPoint GetDescriptorPosition(int Index, Box BlockBB, out VdConstHorJust OutHorJust, out bool outHidden, double DescriptorHOffset, double DescriptorVSpacing)
        {
            OutHorJust = VdConstHorJust.vdAlignLeft;
            // Only index -1 sets this to true. Every other index returns a visible position.
            outHidden = false;
            double BlockBB_Left = BlockBB.Left;
            double BlockBB_Bottom = BlockBB.Bottom;
            double BlockBB_Height = BlockBB.Height;
            double BlockBB_Width = BlockBB.Width;
            gPoint retVal = null;

            switch (Index)
            {
                case -1:
                    // The post-increment places the first -1 entry on the bottom edge, the next
                    // one v lower, and so on. It also advances the counter shared with
                    // AddAttributes.
                    retVal = new gPoint(BlockBB_Left, BlockBB_Bottom - downElevator++ * DescriptorVSpacing);
                    outHidden = true;
                    break;

                case 0:
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height + (3 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 1:
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height + (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 2:
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height + (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 3:
                    // Indices 3 and 4 go down from the top edge, inside the box, unlike 0–2, which
                    // sit above it.
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height - (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 4:
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height - (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 5:
                    // Indices 5 and 6 sit just above the bottom edge, inside the box. Indices 7–9
                    // go below it.
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 6:
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 7:
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + (-1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 8:
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + (-2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 9:
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + (-3 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignLeft;

                    break;

                case 10:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + BlockBB_Height + (3 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;
                    break;

                case 11:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + BlockBB_Height + (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;

                    break;

                case 12:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + BlockBB_Height + (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;

                    break;

                case 13:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + BlockBB_Height - (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;
                    break;

                case 14:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + BlockBB_Height - (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;
                    break;

                case 15:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;
                    break;

                case 16:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;
                    break;

                case 17:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + (-1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;

                    break;

                case 18:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + (-2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;
                    break;

                case 19:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + (-3 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignCenter;

                    break;

                case 20:
                    // Right-column example with the sample box above: index 27 gives (9.75, -0.3),
                    // right-aligned.
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height + (3 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;
                    break;

                case 21:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height + (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;

                case 22:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height + (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;

                case 23:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height - (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;
                case 24:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + BlockBB_Height - (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;

                case 25:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + (2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;


                    break;

                case 26:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + (1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;

                case 27:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + (-1 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;

                case 28:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + (-2 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;

                case 29:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + (-3 * DescriptorVSpacing));
                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;

                case 30:
                    // Indices 30–32 ignore the spacing and sit at half the box height, at the
                    // left, center and right x positions.
                    retVal = new gPoint(BlockBB_Left + DescriptorHOffset,
                        BlockBB_Bottom + (BlockBB_Height / 2));

                    OutHorJust = VdConstHorJust.vdAlignLeft;
                    break;

                case 31:
                    retVal = new gPoint(BlockBB_Left + (BlockBB_Width / 2),
                        BlockBB_Bottom + (BlockBB_Height / 2));
                    OutHorJust = VdConstHorJust.vdAlignCenter;

                    break;

                case 32:
                    retVal = new gPoint(BlockBB_Left + BlockBB_Width - DescriptorHOffset,
                        BlockBB_Bottom + (BlockBB_Height / 2));

                    OutHorJust = VdConstHorJust.vdAlignRight;

                    break;

                // Any index outside -1 to 32 leaves retVal null, and the justification stays
                // left-aligned. That null is what the caller receives as the insertion point.
                default:
                    break;
            }
            return retVal;
        }


    }
}
