using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiviTro.Geometry;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdCollections;
using AldaVio.Interfaces;
using MiviTro.Professional.vdObjects;


namespace AldaVio.AllBlockExtractor
{
    public class MyPlugin: IPluginCore
    {
        /// <summary>
        /// This method is called BEFORE 'Load' and can be used to check whether the user executing AldaVio
        /// hsa permissiond to run this plugin. The code within this method is - by default - executed whenevner
        /// the user toggles the plugins visiblity within the plugin browser (=window).
        /// Let this method always return true unless you want to prevent certain users from executing this plugin.
        /// </summary>
        /// <param name="ws">An inteface allowing to access the workspace elements of AldaVio.
        /// Represents the area/space of a windows application.</param>
        /// <returns>Whether the user that is exectuting AldaVio has permission to use this plugin. Only return false in case
        /// of explicitly prohibiting the user from useing this plugin.</returns>
        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            return true;
        }

        /// <summary>
        /// Loads the plugin.
        /// Called from the pluginManager within IPluginCore.Load when this plugin is loaded.
        /// </summary>
        /// <param name="ws">An inteface allowing to access the workspace elements of AldaVio.
        /// Represents the area/space of a windows application.</param>
        public void Load(IWorkspace ws)
        {
            // These strings name this class and its static method, so renaming either means
            // updating them here.
            ci = new CommandInfo();
            ci.Assembly = "AldaVio.AllBlockExtractor.Dll";
            ci.NameSpaceAndClass = "AldaVio.AllBlockExtractor.MyPlugin";
            ci.MethodName = "ExtractAllInserts";
            ci.CommandLongName = "ExtractAllInserts";
            ws.Commands.RegisterCommand(ci);
        }

        /// <summary>
        /// Code within this method is executed when AldaVio closes, or the plugin is unloaded via
        /// the Plugin Manager. Use this method to undo regsiteration of licenses or anything else that needs to
        /// happen when this plugin stops. Most of the time, this method remains empty.
        /// </summary>
        /// <param name="ws">An inteface allowing to access the workspace elements of AldaVio.
        /// Represents the area/space of a windows application.</param>
        public void Unload(IWorkspace ws)
        {
            ws.Commands.UnRegisterCommand(ci);
        }

        /// <summary>
        /// Writes every block of the active drawing to its own .dwg file in a folder chosen by the user.
        /// It represents the actual functionality of this plugin.
        /// </summary>
        /// <param name="ws">An inteface allowing to access the workspace elements of AldaVio.
        /// Represents the area/space of a windows application.</param>
        public static void ExtractAllInserts(Workspace ws)
        {
            if (!Commands.IsActiveDrawing(ws, true)) return;

            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.Cancel) return;

            string pathToSaveTo = dialog.SelectedPath;

            int blocksLeft = ws.ActiveDrawing.Blocks.Count;
            // One try around the whole loop means the first block that throws stops every block
            // after it; only the exception message is shown.
            try
            {
                foreach (vdBlock block in ws.ActiveDrawing.Blocks)
                {
                    // Decremented before the skip checks, so xref, deleted and clip blocks are
                    // logged and counted too; the count reaches 0 on the last block in the
                    // collection.
                    blocksLeft--;
                    ws.MainForm.TheCommandLine.AppendHistory(string.Format("Writing Block: {0} - there are {1} blocks left to convert", block.Name, blocksLeft.ToString()));
                    if (block.IsXref) continue;
                    if (block.Deleted) continue;
                    // Lower-casing makes the "vdclip" prefix test case-insensitive.
                    if (block.Name.ToLower().StartsWith("vdclip")) continue;

                    Box box = block.Entities.GetBoundingBox(true, false);
                    // The insertion point is the centre of the bounding box, e.g. Min (10,20),
                    // width 40, height 10 gives (30,25).
                    var inspos = new gPoint(box.Min.x + box.Width / 2.0, box.Min.y + box.Height / 2.0);

                    // Each file is named after its block and written into the chosen folder.
                    ws.ActiveDrawing.CommandAction.CmdWriteBlock(block.Name, inspos, Path.Combine(pathToSaveTo, block.Name + ".dwg"));
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Error Writing All Blocks\n" + ex.Message);
            }
        }

        /// <summary>
        /// Kept so Unload unregisters the same CommandInfo that Load registered.
        /// </summary>
        private CommandInfo ci = null;
    }
}
