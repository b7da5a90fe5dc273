/*
 * Registers a "toc" command with the host workspace and adds a large "ToC" ribbon button to the
 * main form's Project page that runs it. Load adds the command info and subscribes to the menu
 * query event, and Unload removes both, so Load must run first. The command shows a modal ToC
 * dialog in a loop: an Ignore result hands control to the drawing to pick an insertion point or
 * view a preview, then the dialog reopens until it closes with OK or Cancel.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;
using AldaVio;
using AldaVio.Interfaces;


namespace PelsaLin
{
    public class MyPlugin : IPluginCore
    {
        /// <summary>
        /// Kept so that Unload removes the same instance that Load added.
        /// </summary>
        CommandInfo ci;

        /// <summary>
        /// Set in Load by casting the IWorkspace, which throws if the host passes another
        /// implementation; the menu and click handlers both use it.
        /// </summary>
        private Workspace WorkSpace { get; set; }

        #region IPluginCore Members

        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            // Depends on the AppModes enum order: Developer and any higher mode pass.
            return ws.AppMode >= AppModes.Developer;
        }

        public void Load(IWorkspace ws)
        {
            WorkSpace = (Workspace)ws;

            ci = new CommandInfo();
            ci.Assembly = "AldaVio.ToC.v10.1.Plugin.Dll";
            // nameof yields "ShowToCGenerator", the same literal the click handler passes to
            // CommandExecute.
            ci.MethodName = nameof(MyPlugin.ShowToCGenerator);
            ci.CommandLongName = nameof(MyPlugin.ShowToCGenerator);
            ci.NameSpaceAndClass = "PelsaLin.MyPlugin";
            ci.CommandAlt = "toc";
            ci.ShortCut = "toc";

            ws.Commands.CommandInfos.Add(ci);
            WorkSpace.QueryCustomMenuItems += WorkSpace_QueryCustomMenuItems;
        }

        public void Unload(IWorkspace ws)
        {
            // Removing by reference only works if Load ran first on this instance.
            ws.Commands.CommandInfos.Remove(ci);

            WorkSpace.QueryCustomMenuItems -= WorkSpace_QueryCustomMenuItems;
        }

        #endregion
        private void WorkSpace_QueryCustomMenuItems(object sender, AldaVio.Delegates.QueryCustomMenuItemsEventArgs e)
        {
            // Check which form needs to be modified
            // Only main form is modified
            if (e.FormName != "frmMain") return;

            // Load BarButtonItem
            BarButtonItem myItem = new BarButtonItem();
            myItem.Caption = "ToC";
            // Uses an image from the plugin's resources.
            myItem.LargeGlyph = Properties.Resources._018_spreadsheet_column;
            myItem.RibbonStyle = RibbonItemStyles.Large;
            SuperToolTip stt = new SuperToolTip();
            ToolTipItem ttItem = new DevExpress.Utils.ToolTipItem();
            stt.Items.Add(ttItem);
            stt.Items.AddTitle("ToC");
            stt.Items.Add("Table of Contents generator");
            stt.Items.AddSeparator();
            stt.Items.Add("ToC based on project drawings and/or layouts");
            myItem.SuperTip = stt;
            myItem.Visibility = BarItemVisibility.Always;
            // attach event handler for the button
            myItem.ItemClick += bbiMyItemClick;
            // Add to ribbon's
            e.RibbonControlForm.RibbonControl.Pages["Project"].Groups[0].ItemLinks.Add(myItem);
        }

        // Define the event handler for the ItemClick event. 
        public void bbiMyItemClick(object sender, ItemClickEventArgs e)
        {
            // Run commaand
            WorkSpace.Commands.CommandExecute("ShowToCGenerator");
        }

        public static void ShowToCGenerator(Workspace ws)
        {
            // If there is no active project or drawing, the method returns before the form is
            // created.
            if (!AldaVio.Commands.IsActiveProject(ws, true)) return;
            if (!AldaVio.Commands.IsActiveDrawing(ws, true)) return;
            frmToC form = new frmToC(ws);
            

            // Starts as None so the loop keeps going until the dialog returns OK or Cancel.
            DialogResult res = DialogResult.None;
            do
            {
                form.DialogResult = DialogResult.None; // as ShowDialog does on .NET; Mono keeps the last result
                res = form.ShowDialog(ws.MainForm);

                if (res == DialogResult.Ignore)
                {
                    if (form.DismissReason == frmToC.DismissReasons.PickInsertionPoint)
                    {
                        ws.ActiveDrawing.Prompt("Select the Insert Point for the ToC");
                        // Moves focus to the drawing's form while the dialog is hidden, so the
                        // point pick gets user input.
                        ws.ActiveDrawing.ActionControl.FindForm().Focus();
                        MiviTro.Geometry.gPoint p = null;
                        // The insertion point is only updated when the pick returns Done;
                        // otherwise the dialog reopens with its earlier point.
                        if (ws.ActiveDrawing.ActiveLayOut.ActionUtility.getUserPoint(out p) == MiviTro.Actions.StatusCode.Done)
                        {
                            form.SetInsertionPoint(p);
                        }
                        ws.ActiveDrawing.Prompt("");
                    }
                    else if (form.DismissReason == frmToC.DismissReasons.PreviewToC)
                    {
                        ws.ActiveDrawing.Prompt("Click [Esc] to return");
                        ws.ActiveDrawing.ActionControl.FindForm().Focus();
                        MiviTro.Geometry.gPoint p = null;
                        // The picked point is not used; the call only holds the preview on screen
                        // until the user ends the pick.
                        ws.ActiveDrawing.ActiveLayOut.ActionUtility.getUserPoint(out p);
                        ws.ActiveDrawing.Prompt("");
                    }
                }
            } while (res != DialogResult.OK && res != DialogResult.Cancel);
        }
    }
}
