/*
 * Plugs a title-block manager into the host workspace and keeps one shared TitleBlockFiller in
 * GlobalVars in step with the open project and drawing. Load subscribes to project-open,
 * drawing-open and active-drawing events and registers the TitleBlockManager command, and Unload
 * undoes each of these. Each entry point builds the path TitleBlockManager.xml in the project
 * folder. It then creates and saves a new filler when that file is absent, or loads it otherwise,
 * and puts the result in the shared slot. The command reshows its dialog in a loop so the user can
 * pick a page-border insert in the drawing until OK or Cancel. The serializable AttributeItem,
 * InsertDef and list types describe, per insert, how each attribute tag is filled.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using AldaVio.Delegates;
using AldaVio.DrawingForm;
using AldaVio.Interfaces;

namespace AldaVio.TitleBlockManager.Plugin
{
    class MyPlugin : IPluginCore
    {
        /// <summary>
        /// Kept from Load because Unload detaches the handlers through this field, while it
        /// unregisters the command through its own argument.
        /// </summary>
        private Workspace workspace;
        /// <summary>
        /// The registration made in Load; Unload passes this same object to UnRegisterCommand.
        /// </summary>
        private CommandInfo ci = null;

        public MyPlugin()
        {
        }

        public TitleBlockFiller TheTitleBlockFiller { get; set; }
        /// <summary>
        /// Allowed only when the workspace mode is Professional or ranks above it in the AppModes
        /// ordering.
        /// </summary>
        public bool HasPermissionToRun(IWorkspace ws, AldaVio.Identity id)
        {
            return ws.AppMode >= AldaVio.AppModes.Professional;
        }

        public void Load(IWorkspace ws)
        {
            // The cast throws InvalidCastException if the host passes an IWorkspace that is not a
            // Workspace.
            workspace = (Workspace)ws;
            workspace.ProjectOpened += Workspace_ProjectOpened;
            workspace.AfterDrawingOpen += Workspace_AfterDrawingOpen;
            workspace.ActiveDrawingChanged += Workspace_ActiveDrawingChanged;
            // nameof keeps MethodName and CommandLongName in step with the static
            // TitleBlockManager method. The assembly and class strings must be edited by hand if
            // either is renamed.
            ci = new CommandInfo { Assembly = "AldaVio.TitleBlockManager.Plugin.dll", NameSpaceAndClass = "AldaVio.TitleBlockManager.Plugin.MyPlugin", MethodName = nameof(TitleBlockManager), CommandLongName = nameof(TitleBlockManager) };
            ws.Commands.RegisterCommand(ci);
        }

        /// <summary>
        /// Points the shared filler at the newly active drawing, or at null when none is active. It
        /// does nothing before any filler exists.
        /// </summary>
        private void Workspace_ActiveDrawingChanged(object sender, WCActiveDrawingChangedEventArgs e)
        {
            if (GlobalVars.Instance.TheTitleBlockFiller == null)
                return;
            if (e.TheDocument == null)
            {
                GlobalVars.Instance.TheTitleBlockFiller.TheDocument = null;
                return;
            }
            GlobalVars.Instance.TheTitleBlockFiller.TheDocument = e.TheDocument;
        }

        /// <summary>
        /// On each drawing open in an active project, re-creates or reloads the filler from the
        /// project's XML file. It binds the filler to the opened document and to the workspace,
        /// then calls UpdateInserts(true).
        /// </summary>
        private void Workspace_AfterDrawingOpen(Object sender, WCGenericEventArgs e)
        {
            Workspace ws = sender as Workspace;
            if (!Commands.IsActiveProject(ws, false))
                return;
            if (!System.IO.Directory.Exists(ws.CurrentProjectLocation.ProjectPath))
                return;
            string FOLDER = System.IO.Path.Combine(ws.CurrentProjectLocation.ProjectPath, "TitleBlockManager.xml");
            if (!System.IO.Directory.Exists(ws.CurrentProjectLocation.ProjectPath))
                return;
            // When the settings file is missing, a fresh filler is written out at once, so later
            // opens take the load path.
            if (!System.IO.File.Exists(FOLDER))
            {
                GlobalVars.Instance.TheTitleBlockFiller = new TitleBlockFiller() { workSpace = sender as Workspace };
                GlobalVars.Instance.TheTitleBlockFiller.FileNameAndPath = FOLDER;
                GlobalVars.Instance.TheTitleBlockFiller.SaveToFile();
            }
            else
            {
                GlobalVars.Instance.TheTitleBlockFiller = TitleBlockFiller.LoadFromFile(FOLDER);
            }
            // e.Tag is cast with as, so a Tag that is not a vdDocument leaves TheDocument null.
            GlobalVars.Instance.TheTitleBlockFiller.TheDocument = e.Tag as MiviTro.Professional.vdObjects.vdDocument;
            // Assigned after both branches because only the create branch sets workSpace in its
            // initializer.
            GlobalVars.Instance.TheTitleBlockFiller.workSpace = ws;
            GlobalVars.Instance.TheTitleBlockFiller.UpdateInserts(true);
        }


        /// <summary>
        /// Only prepares the shared filler for the new project. No document is attached here; that
        /// happens on drawing open or on an active-drawing change.
        /// </summary>
        private void Workspace_ProjectOpened(Object sender, WCProjectChangingEventArgs e)
        {
            // The path is built from the event's NewProjectLocatorFile rather than from the
            // workspace's CurrentProjectLocation.
            string FOLDER = System.IO.Path.Combine(e.NewProjectLocatorFile.ProjectPath, "TitleBlockManager.xml");
            if (!System.IO.Directory.Exists(e.NewProjectLocatorFile.ProjectPath))
                return;
            if (!System.IO.File.Exists(FOLDER))
            {
                GlobalVars.Instance.TheTitleBlockFiller = new TitleBlockFiller() { workSpace = sender as Workspace };
                GlobalVars.Instance.TheTitleBlockFiller.FileNameAndPath = FOLDER;
                GlobalVars.Instance.TheTitleBlockFiller.SaveToFile();
                return;
            }
            GlobalVars.Instance.TheTitleBlockFiller = TitleBlockFiller.LoadFromFile(FOLDER);
        }



        public void Unload(IWorkspace ws)
        {
            workspace.ProjectOpened -= Workspace_ProjectOpened;
            workspace.AfterDrawingOpen -= Workspace_AfterDrawingOpen;
            workspace.ActiveDrawingChanged -= Workspace_ActiveDrawingChanged;
            ws.Commands.UnRegisterCommand(ci);
        }

        /// <summary>
        /// Command entry point; its public static signature matches the MethodName registered in
        /// Load.
        /// </summary>
        public static void TitleBlockManager(Workspace ws)
        {
            if (!Commands.IsActiveProject(ws, true)) return;
            if (!Commands.IsActiveDrawing(ws, true)) return;

            // MajorUpgrade and MinorUpgrade modes get a message and no dialog.
            if (ws.AppMode == AldaVio.AppModes.MajorUpgrade || ws.AppMode == AldaVio.AppModes.MinorUpgrade)
            {
                XtraMessageBox.Show("This function is not available in the product version. Please upgrade.");
                return;
            }

            // Same create-or-load step as the event handlers, so the filler is replaced from disk
            // on every run of the command.
            string FOLDER = System.IO.Path.Combine(ws.CurrentProjectLocation.ProjectPath, "TitleBlockManager.xml");
            if (!System.IO.Directory.Exists(ws.CurrentProjectLocation.ProjectPath))
                return;
            if (!System.IO.File.Exists(FOLDER))
            {
                // This branch sets only workSpace, and the else branch sets only TheDocument, to
                // the active drawing.
                GlobalVars.Instance.TheTitleBlockFiller = new TitleBlockFiller() { workSpace = ws };
                GlobalVars.Instance.TheTitleBlockFiller.FileNameAndPath = FOLDER;
                GlobalVars.Instance.TheTitleBlockFiller.SaveToFile();
            }
            else
            {
                GlobalVars.Instance.TheTitleBlockFiller = TitleBlockFiller.LoadFromFile(FOLDER);
                GlobalVars.Instance.TheTitleBlockFiller.TheDocument = ws.ActiveDrawing;
            }
            if (GlobalVars.Instance.TheTitleBlockFiller == null)
            {
                XtraMessageBox.Show("TBF is null");
                return;
            }
            // The same dialog instance is reshown on each pass, so its state, including inserts
            // added through AddFromInsert, carries over between rounds.
            frmTitleBlockManager theDlg = new frmTitleBlockManager(ws, GlobalVars.Instance.TheTitleBlockFiller);
            DialogResult res = DialogResult.None;
            // Closing with Ignore starts a pick in the drawing, after which the dialog reopens;
            // only OK or Cancel ends the loop. Example: Ignore, pick an insert, then OK shows the
            // dialog twice.
            do
            {
                res = theDlg.ShowDialog(ws.MainForm);

                if (res == DialogResult.Ignore)
                {
                    ws.ActiveDrawing.Prompt("Select a Page Border");
                    // The cast assumes the action control sits on an frmDraw; that form is focused
                    // before getUserEntity starts the pick.
                    frmDraw frm = (frmDraw)ws.ActiveDrawing.ActionControl.FindForm();
                    frm.Focus();
                    // Repeats the pick until the user selects a vdInsert or no figure comes back.
                    // A null fig abandons picking, and any other figure type re-prompts.
                    while (true)
                    {
                        MiviTro.Geometry.gPoint pt;
                        MiviTro.Professional.vdPrimaries.vdFigure fig = null;
                        ws.ActiveDrawing.ActiveLayOut.ActionUtility.getUserEntity(out fig, out pt);
                        if (fig == null)
                            break;
                        if (fig is MiviTro.Professional.vdFigures.vdInsert)
                        {
                            theDlg.AddFromInsert(fig as MiviTro.Professional.vdFigures.vdInsert);
                            break;
                        }
                        else
                            ws.ActiveDrawing.Prompt("Please select an insert");
                    }
                    // Clears the prompt however the pick ended.
                    ws.ActiveDrawing.Prompt("");
                }

            } while (res != System.Windows.Forms.DialogResult.OK && res != System.Windows.Forms.DialogResult.Cancel);
        }

    }

    /// <summary>
    /// The fill rule for one attribute tag: TagString identifies the attribute, and UpdateMode,
    /// AttributeValue and StringConstant say what goes into it. It has a public parameterless
    /// constructor and settable properties, the shape XmlSerializer needs.
    /// </summary>
    [Serializable]
    public class AttributeItem
    {
        public AttributeItem() { }
        public string TagString { get; set; }
        public AttributeValueVars AttributeValue { get; set; }
        public string StringConstant { get; set; }
        public TitleBlockUpdateModes UpdateMode { get; set; }
    }

    /// <summary>
    /// List wrapper with indexed read, add, insert, remove and enumeration. The indexer has no
    /// setter, so an item is replaced by RemoveAt followed by Insert, and a bad index throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    [Serializable]
    public class AttributeItems : System.Collections.Generic.IEnumerable<AttributeItem>
    {
        private List<AttributeItem> list = new List<AttributeItem>();

        public AttributeItems() { }

        public AttributeItem this[int index]
        {
            get
            {
                return list[index];
            }
        }

        public void Add(AttributeItem ca)
        {
            list.Add(ca);
        }
        public void Insert(int index, AttributeItem ca)
        {
            list.Insert(index, ca);
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public int IndexOf(AttributeItem ca)
        {
            return list.IndexOf(ca);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerator<AttributeItem> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void SaveToFile()
        {
        }

        public void OpenFromFile()
        {
        }
    }
    /// <summary>
    /// Ties an insert name to the fill rules for that insert's attribute tags.
    /// </summary>
    [Serializable]
    public class InsertDef
    {
        public InsertDef()
        {
            // The collection is created here so InitializeAttributeVars can add to it without a
            // null check.
            AttributeItemsCollection = new AttributeItems();
        }

        public string InsertName { get; set; }

        public AttributeItems AttributeItemsCollection { get; set; }

        /// <summary>
        /// Appends one Manual item, with AttributeValue None and an empty constant, for each
        /// attribute of ins. It returns true only if ins had at least one attribute. Items are
        /// appended rather than replaced, so a second call duplicates every tag. Example: tags A
        /// and B add two items and return true; an insert with no attributes adds nothing and
        /// returns false.
        /// </summary>
        public bool InitializeAttributeVars(vdInsert ins)
        {
            bool processed = false;
            foreach (vdAttrib att in ins.Attributes)
            {
                processed = true;
                AttributeItem theAttItem = new AttributeItem();
                theAttItem.AttributeValue = AttributeValueVars.None;
                theAttItem.TagString = att.TagString;
                theAttItem.UpdateMode = TitleBlockUpdateModes.Manual;
                theAttItem.StringConstant = "";
                AttributeItemsCollection.Add(theAttItem);
            }
            return processed;
        }

        /// <summary>
        /// Returns InsertName, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return InsertName;
        }
    }

    /// <summary>
    /// Same wrapper as AttributeItems, plus Remove. Because InsertDef does not override Equals,
    /// Remove and IndexOf match only the same instance.
    /// </summary>
    [Serializable]
    public class InsertDefs : System.Collections.Generic.IEnumerable<InsertDef>
    {
        private List<InsertDef> list = new List<InsertDef>();

        public InsertDefs() { }

        public InsertDef this[int index]
        {
            get
            {
                return list[index];
            }
        }

        public void Add(InsertDef ca)
        {
            list.Add(ca);
        }
        public void Insert(int index, InsertDef ca)
        {
            list.Insert(index, ca);
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public void Remove(InsertDef def)
        {
            list.Remove(def);
        }
        public int IndexOf(InsertDef ca)
        {
            return list.IndexOf(ca);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerator<InsertDef> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }





}
