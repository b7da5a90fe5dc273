/*
 * Adds a "Favorites" dock panel to the host workspace and lets the user save drawing content as
 * favorite .dwg files. Load finds or creates a left-docked panel keyed by a fixed Guid, hosts a
 * ucFavorites control in it, subscribes to three workspace events and registers a ShowFavorites
 * command. Unload removes those subscriptions, disposes the control and unregisters the command.
 * The drawing context menu gains an "Add to Favorites" item. Its click handler writes either each
 * selected insert's block entities or the whole selection to .dwg files in the chosen global, user
 * and project directories, asking before it overwrites anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AldaVio;
using AldaVio.Attributes;
using AldaVio.DrawingForm;
using AldaVio.Interfaces;
using System.Reflection;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using AldaVio.Delegates;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdCollections;
using DevExpress.XtraEditors;
using System.IO;
using MiviTro.Professional.vdObjects;
using MiviTro.Geometry;
using AldaVio.Translation;

namespace Favorites
{
    public partial class PluginCore : IPluginCore
    {
        #region IPluginCore Members
        /// <summary>
        /// Created anew on each Load and added to the panel. The event handlers refresh or enable
        /// it, and Unload disposes it.
        /// </summary>
        private ucFavorites myControl;
        /// <summary>
        /// Fixed identity of the panel, so a later Load finds the panel already in the dock manager
        /// instead of adding a second one.
        /// </summary>
        private Guid panelGuid;
        private DockPanel favoritesPanel;
        /// <summary>
        /// Kept from Load because the event handlers below only receive a sender and need the
        /// concrete Workspace to reach the active drawing and main form.
        /// </summary>
        private Workspace workSpace;
        /// <summary>
        /// Kept so Unload passes the same CommandInfo instance that Load registered.
        /// </summary>
        private CommandInfo ci = null;
        /// <summary>
        /// gets the newly created DockPanel
        /// </summary>
        public DockPanel FavoritesPanel { get { return favoritesPanel; } }
        /// <summary>
        /// returns true if favorites mode
        /// </summary>
        public bool HasPermissionToRun(IWorkspace ws, AldaVio.Identity id)
        {
            // Relies on the numeric order of AppModes: any mode whose value is at or above
            // FavoritesEditor passes, not only that one mode.
            return ws.AppMode >= AppModes.FavoritesEditor;
        }

        /// <summary>
        /// Load our UI into AldaVio
        /// </summary>
        /// <param name="ws"></param>
        public void Load(IWorkspace ws)
        {
            // Direct cast, so an IWorkspace that is not a Workspace throws InvalidCastException
            // here before anything is added.
            workSpace = (Workspace)ws;
            DockManager theDockMan = ws.MainForm.TheDockManager;
            favoritesPanel = null;
            panelGuid = new Guid("{88CE1010-F976-431c-AED2-C69AB7D868DD}");
            // Linear scan over existing panels that stops at the first one whose ID equals
            // panelGuid.
            foreach (DockPanel dp in theDockMan.Panels)
                if (dp.ID == panelGuid)
                {
                    favoritesPanel = dp;
                    break;
                }
            //if we didn't find our dockPanel
            if (FavoritesPanel == null)
            {
                // Runs only when no panel matched, so the title, icon and tab placement are set
                // once per dock manager.
                favoritesPanel = theDockMan.AddPanel(DockingStyle.Left); 
                favoritesPanel.Text = xlate.TR("Favorites"); 
                favoritesPanel.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
                favoritesPanel.ID = panelGuid;
                favoritesPanel.Name = "Favorites";
                favoritesPanel.Hint = "Favorites";
                // Appends the icon to the main form's tool-window image list. The returned index
                // is what the panel refers to.
                int imgIndex = ws.MainForm.ilToolWindow.Images.Add(Favorites.Properties.Resources.Show_in_Favorites_16, Color.Transparent);
                favoritesPanel.ImageIndex = imgIndex;
                // Looks up the sibling panel by the name "ProjectExplorer" and docks the new panel
                // as a tab beside it.
                favoritesPanel.DockAsTab(ws.MainForm.TheDockManager.Panels["ProjectExplorer"]);
            }
            myControl = new ucFavorites();
            // WorkSpace must be set before InitializeControl runs further down.
            myControl.WorkSpace = (Workspace)ws;
            //invoke to make safe
            favoritesPanel.Invoke(new System.Windows.Forms.MethodInvoker(AddControl));
            //add our filler to the dock panel
            myControl.Dock = System.Windows.Forms.DockStyle.Fill;

            ((Workspace)ws).ActiveDrawingQueryContextPopupMenuItems += new WCGenericEventHandler(PluginCore_ActiveDrawingQueryContextPopupMenuItems);
            ((Workspace)ws).CurrentProjectConnectionChanged += new WCCurrentProjectChangedDelegate(PluginCore_CurrentProjectConnectionChanged);
            ((Workspace)ws).MainForm.TheTabManager.SelectedPageChanged += new EventHandler(TheTabManager_SelectedPageChanged);
            // Called after the control has been added to the panel, docked to fill it and the
            // event handlers are attached.
            myControl.InitializeControl();
            // Tells the host where to find the command by assembly file, class and method name.
            // nameof keeps the method name in step with ShowFavorites.
            ci = new CommandInfo { Assembly = "Favorites.dll", NameSpaceAndClass = "Favorites.PluginCore", MethodName = nameof(ShowFavorites), CommandLongName = nameof(ShowFavorites) };
            ws.Commands.RegisterCommand(ci);
        }
        /// <summary>
        /// Unload our UI from AldaVio
        /// </summary>
        /// <param name="ws"></param>
        public void Unload(IWorkspace ws)
        {
            ((Workspace)ws).CurrentProjectConnectionChanged -= new WCCurrentProjectChangedDelegate(PluginCore_CurrentProjectConnectionChanged);
            ((Workspace)ws).ActiveDrawingQueryContextPopupMenuItems -= new WCGenericEventHandler(PluginCore_ActiveDrawingQueryContextPopupMenuItems);
            ((Workspace)ws).MainForm.TheTabManager.SelectedPageChanged -= new EventHandler(TheTabManager_SelectedPageChanged);
            // Only the hosted control is disposed. The dock panel stays in the dock manager, so
            // the next Load finds it again by panelGuid.
            myControl.Hide(); myControl.Dispose();
            ws.Commands.UnRegisterCommand(ci);
        }
        /// <summary>
        /// safely invoked by main thread
        /// </summary>
        private void AddControl()
        {
            // Runs through favoritesPanel.Invoke in Load, so Controls.Add executes on the thread
            // that owns the panel's handle.
            favoritesPanel.Controls.Add(myControl); //only safe by main thread
        }
        /// <summary>
        /// Holds the menu's "Add to Favorites" button between queries. It is either found in the
        /// menu or created there.
        /// </summary>
        BarButtonItem buttonItem; // custom button
        /// <summary>
        /// builds up context menu with module commands, if any, and adds to menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PluginCore_ActiveDrawingQueryContextPopupMenuItems(object sender, WCGenericEventArgs e)
        {
            // Direct cast, so a sender that is not a PopupMenu throws. Only a null sender returns
            // quietly.
            PopupMenu menu = (PopupMenu)sender;
            if (menu == null) return;
            // The caption is also the key used to recognise an item added on an earlier query.
            // Both uses must stay the same text.
            string menuText = "Add to Favorites";
            bool alreadyAdded = false;
            foreach (BarItemLink barItemLink in menu.ItemLinks)
            {
                if (barItemLink.Item.Caption == menuText)
                {
                    alreadyAdded = true;
                    buttonItem = (BarButtonItem)barItemLink.Item;
                    break;
                }
            }
            // The click handler is attached only when the item is first created, so repeated menu
            // queries do not stack handlers.
            if (!alreadyAdded)
            {
                buttonItem = new BarButtonItem(menu.Manager, menuText);
                buttonItem.Glyph = Favorites.Properties.Resources.Favorites_16;
                menu.ItemLinks.Add(buttonItem);
                buttonItem.ItemClick += new ItemClickEventHandler(AddToFavs_ItemClick);
            }
            // Re-evaluated on every query. For example, zero grip-selected entities disables the
            // item and one or more enables it.
            buttonItem.Enabled = workSpace.ActiveDrawing.GetGripSelection().Count >= 1;
        }
        /// <summary>
        /// Shows frmSelectSwitch, makes sure the chosen directories exist, and then writes files
        /// according to the dialog's checkboxes. It ends by refreshing the favorites tree.
        /// </summary>
        void AddToFavs_ItemClick(object sender, ItemClickEventArgs e)
        {
            // called when user clicks in context menu
            // popup a GUI

            frmSelectSwitch fss = new frmSelectSwitch(workSpace);
            // Cancelling the dialog returns before any directory or file is touched.
            if (System.Windows.Forms.DialogResult.Cancel == fss.ShowDialog()) { return; }

            // store newly entered values
            string globalDirPath = (fss.beGlobal.Text); // global
            string userDirPath = (fss.beUser.Text); // user
            // Stays null unless Commands.IsActiveProject reports an active project.
            string projectDirPath = null;
            if (Commands.IsActiveProject(workSpace, false))
                projectDirPath = (fss.beProject.Text); // project
            // ensure directories exist
            if (!Directory.Exists(globalDirPath)) { try { Directory.CreateDirectory(globalDirPath); } catch (Exception x) { XtraMessageBox.Show("Global Favorites Directory creation failed. The OS says:\n" + x.Message); return; } }
            // Each failed CreateDirectory shows the OS message and aborts the whole add before any
            // file is written.
            if (!Directory.Exists(userDirPath)) { try { Directory.CreateDirectory(userDirPath); } catch (Exception x) { XtraMessageBox.Show("User Favorites Directory creation failed. The OS says:\n" + x.Message); return; } }
            // The project directory is only checked and created when an active project exists.
            if (Commands.IsActiveProject(workSpace, false) && !Directory.Exists(projectDirPath)) { try { Directory.CreateDirectory(projectDirPath); } catch (Exception x) { XtraMessageBox.Show("Project Favorites Directory creation failed. The OS says:\n" + x.Message); return; } }

            // The drawing form is found from the active drawing's action control. Without a
            // hosting form nothing is written.
            frmDraw frmD = ((frmDraw)workSpace.ActiveDrawing.ActionControl.FindForm());
            if (frmD == null) { return; }

            // get the objects from the drawing
            vdSelection sel = frmD.GetGripSelection(true);

            // modify the selection for new favorites
            vdSelection modSel = ModifySelection(sel);

            // Unchecked means per-insert mode: each selected vdInsert is written under its own
            // block name and other figures are ignored. Checked means the whole selection is
            // written as one block under a name the user typed.
            if (!fss.ceSel.Checked)
            {
                // if it's a block, process appropriately, else tell the user
                foreach (vdFigure v in sel)
                {
                    // look for an insert - everything elsewhere gets ignored for now
                    if (v is vdInsert)
                    {
                        // get a reference
                        vdInsert ins = (vdInsert)v;
                        if (ins != null)
                        {
                            // The block name becomes the file name after invalid characters are
                            // replaced. For example, "A/B" gives "A_B.dwg".
                            string fixName = StripIllegalChars(ins.Block.Name);
                            string fileName = string.Format("{0}.dwg", fixName);
                            // if selected, save to global
                            string fqFileName = null;
                            if (fss.ceGlobal.Checked)
                            {
                                fqFileName = Path.Combine(globalDirPath, fileName);
                                // Overwrite loop. Yes keeps the path, and Cancel leaves the whole
                                // handler, so files written to earlier targets remain. No asks for
                                // a new path, and the loop checks whether that one exists too.
                                while (File.Exists(fqFileName))
                                {
                                    DialogResult dr = XtraMessageBox.Show(string.Format("The file at {0}\nalready exists.\n\nOverwrite?", fqFileName), "File Exists", MessageBoxButtons.YesNoCancel);
                                    if (dr == DialogResult.Yes) break;
                                    if (dr == DialogResult.Cancel) return;
                                    // else show a using - force entry of valid file path
                                    frmInput finp = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", fqFileName);
                                    if (DialogResult.Cancel == finp.ShowDialog()) return;
                                    fqFileName = finp.EditValue;
                                }
                                // Writes a copy of the block's entities rather than the insert
                                // itself. See ExplodeAndWriteToFile.
                                ExplodeAndWriteToFile(ins, fqFileName);
                                workSpace.MainForm.CommandLine.AppendHistory(string.Format("Added {0} to Global Favorites", fqFileName));
                            }
                            // if selected, save to user
                            if (fss.ceUser.Checked)
                            {
                                // Same name and overwrite handling as the global target, applied
                                // to the user directory.
                                fqFileName = Path.Combine(userDirPath, fileName);
                                while (File.Exists(fqFileName))
                                {
                                    DialogResult dr = XtraMessageBox.Show(string.Format("The file at {0}\nalready exists.\n\nOverwrite?", fqFileName), "File Exists", MessageBoxButtons.YesNoCancel);
                                    if (dr == DialogResult.Yes) break;
                                    if (dr == DialogResult.Cancel) return;
                                    // else show a using - force entry of valid file path
                                    frmInput finp = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", fqFileName);
                                    if (DialogResult.Cancel == finp.ShowDialog()) return;
                                    fqFileName = finp.EditValue;
                                }
                                ExplodeAndWriteToFile(ins, fqFileName);
                                workSpace.MainForm.CommandLine.AppendHistory(string.Format("Added {0} to User Favorites", fqFileName));
                            }
                            // if selected. save to project (if available)
                            if (workSpace.CurrentProjectLocation != null && fss.ceProject.Checked)
                            {
                                // Uses projectDirPath, which was filled only when
                                // Commands.IsActiveProject returned true.
                                fqFileName = Path.Combine(projectDirPath, fileName);
                                while (File.Exists(fqFileName))
                                {
                                    DialogResult dr = XtraMessageBox.Show(string.Format("The file at {0}\nalready exists.\n\nOverwrite?", fqFileName), "File Exists", MessageBoxButtons.YesNoCancel);
                                    if (dr == DialogResult.Yes) break;
                                    if (dr == DialogResult.Cancel) return;
                                    // else show a using - force entry of valid file path
                                    frmInput finp = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", fqFileName);
                                    if (DialogResult.Cancel == finp.ShowDialog()) return;
                                    fqFileName = finp.EditValue;
                                }
                                ExplodeAndWriteToFile(ins, fqFileName);
                                workSpace.MainForm.CommandLine.AppendHistory(string.Format("Added {0} to Project Favorites", fqFileName));
                            }
                        }
                    }
                }
            }
            else // save as block
            {
                // get its origin
                gPoint blockOrigin = sel.GetBoundingBox().MidPoint;

                // blockOrigin was taken from the original selection's bounding-box midpoint before
                // this swap, so the modified selection is written relative to that same point.
                if (fss.ceStripProjectData.Checked) sel = modSel;
                // get the filename specified
                string fixName = StripIllegalChars(fss.txtFileName.Text);
                // The typed name is cleaned the same way as block names. An empty box gives the
                // file name ".dwg".
                string fileName = string.Format("{0}.dwg", fixName);
                // if global selected, write to it
                string fqFileName = null;
                if (fss.ceGlobal.Checked)
                {
                    fqFileName = Path.Combine(globalDirPath, fileName);
                    while (File.Exists(fqFileName))
                    {
                        DialogResult dr = XtraMessageBox.Show(string.Format("The file at {0}\nalready exists.\n\nOverwrite?", fqFileName), "File Exists", MessageBoxButtons.YesNoCancel);
                        if (dr == DialogResult.Yes) break;
                        if (dr == DialogResult.Cancel) return;
                        // else show a using - force entry of valid file path
                        frmInput finp = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", fqFileName);
                        if (DialogResult.Cancel == finp.ShowDialog()) return;
                        fqFileName = finp.EditValue;
                    }
                    // Writes the selection as a block file with blockOrigin as the reference
                    // point.
                    workSpace.ActiveDrawing.CommandAction.CmdWriteBlock(sel, blockOrigin, fqFileName);
                    workSpace.MainForm.CommandLine.AppendHistory(string.Format("Added {0} to Global Favorites", fqFileName));
                }
                // if user selected, write to it
                if (fss.ceUser.Checked)
                {
                    // Same overwrite handling as the global target, applied to the user directory.
                    fqFileName = Path.Combine(userDirPath, fileName);
                    while (File.Exists(fqFileName))
                    {
                        DialogResult dr = XtraMessageBox.Show(string.Format("The file at {0}\nalready exists.\n\nOverwrite?", fqFileName), "File Exists", MessageBoxButtons.YesNoCancel);
                        if (dr == DialogResult.Yes) break;
                        if (dr == DialogResult.Cancel) return;
                        // else show a using - force entry of valid file path
                        frmInput finp = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", fqFileName);
                        if (DialogResult.Cancel == finp.ShowDialog()) return;
                        fqFileName = finp.EditValue;
                    }
                    workSpace.ActiveDrawing.CommandAction.CmdWriteBlock(sel, blockOrigin, fqFileName);
                    workSpace.MainForm.CommandLine.AppendHistory(string.Format("Added {0} to User Favorites", fqFileName));
                }
                // if project selected, write to it
                if (workSpace.CurrentProjectLocation == null) return;
                // Only reached when the workspace has a project location.
                if (fss.ceProject.Checked)
                {
                    fqFileName = Path.Combine(projectDirPath, fileName);
                    while (File.Exists(fqFileName))
                    {
                        DialogResult dr = XtraMessageBox.Show(string.Format("The file at {0}\nalready exists.\n\nOverwrite?", fqFileName), "File Exists", MessageBoxButtons.YesNoCancel);
                        if (dr == DialogResult.Yes) break;
                        if (dr == DialogResult.Cancel) return;
                        // else show a using - force entry of valid file path
                        frmInput finp = new frmInput("Select New File Name", "Enter a new name for the file. You may click the [...] button to choose.", fqFileName);
                        if (DialogResult.Cancel == finp.ShowDialog()) return;
                        fqFileName = finp.EditValue;
                    }
                    workSpace.ActiveDrawing.CommandAction.CmdWriteBlock(sel, blockOrigin, fqFileName);
                    workSpace.MainForm.CommandLine.AppendHistory(string.Format("Added {0} to Project Favorites", fqFileName));
                }
            }
            // Refreshes the tree so newly written files show. Every early return above (dialog
            // cancel, failed directory creation, overwrite cancel, missing drawing form, missing
            // project location) leaves before this call.
            myControl.UpdateTree();
        }
        /// <summary>
        /// First replaces each invalid file-name character with '_' and then each invalid path
        /// character. The length never changes, and empty input returns empty. On Windows, "a:b*c"
        /// becomes "a_b_c".
        /// </summary>
        static string StripIllegalChars(string FileNameToFix)
        {
            // get rid of illegal chars in the file name
            char[] invalids = System.IO.Path.GetInvalidFileNameChars();
            foreach (char invalid in invalids)
                FileNameToFix = FileNameToFix.Replace(invalid, '_');
            // get rid of illegal chars in the path
            invalids = System.IO.Path.GetInvalidPathChars();
            foreach (char invalid in invalids)
                FileNameToFix = FileNameToFix.Replace(invalid, '_');
            // The result is a name only. Callers combine it with a directory and add ".dwg".
            return FileNameToFix;
        }
        /// <summary>
        /// this event is called when a project is opened or closed - we react by updating the tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void PluginCore_CurrentProjectConnectionChanged(object sender, WCCurrentProjectChangedEventArgs e) { myControl.UpdateTree(); }
        /// <summary>
        /// this event is called when active MDI child changes - we react by enabling controls based upon whether an active drawing or not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TheTabManager_SelectedPageChanged(object sender, EventArgs e) 
        {
            // The control is disabled when no MDI child is active or the active child is not a
            // drawing form.
            if (workSpace.MainForm.ActiveMdiChild == null) myControl.Enabled = false;
            else myControl.Enabled = (workSpace.MainForm.ActiveMdiChild as frmDraw) != null;
        }
        /// <summary>
        /// Copies the insert's block definition entities into a reusable named selection and writes
        /// them as a standalone block file with the reference point at 0,0.
        /// </summary>
        private void ExplodeAndWriteToFile(vdInsert ins, string savePath)
        {
            // generates a temporary drawing to clone insert's block entities into to then write it to savePath
            vdSelection newMemberSel = ins.Document.Selections.FindName("WriteSel");
            // Reuses the "WriteSel" selection of the insert's document. It is created only on
            // first use and otherwise emptied, so entities from an earlier write are not carried
            // over.
            if (newMemberSel == null) newMemberSel = ins.Document.Selections.Add("WriteSel");
            else newMemberSel.RemoveAll();
            // Each entity is cloned against the active drawing and added without membership
            // checks. The written file contains copies, not the block's own entities.
            foreach(vdFigure f in ins.Block.Entities)
                newMemberSel.AddItem((vdFigure)f.Clone(workSpace.ActiveDrawing), false, vdSelection.AddItemCheck.Nochecking);
            workSpace.ActiveDrawing.CommandAction.CmdWriteBlock(newMemberSel, new gPoint(0,0), savePath);
        }
        #endregion
        /// <summary>
        /// Reached through the command registered in Load. It finds the panel by the name
        /// "Favorites" set when the panel was created, then makes it visible and shows it.
        /// </summary>
        public static void ShowFavorites(Workspace ws) { ws.MainForm.TheDockManager.Panels["Favorites"].Visibility = DockVisibility.Visible; ws.MainForm.TheDockManager.Panels["Favorites"].Show(); }
    } // class
} // namespace
