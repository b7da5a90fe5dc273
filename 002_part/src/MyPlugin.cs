/*
 * Shows a message box naming the block of any vdInsert figure double-clicked in the workspace
 * drawing. Load stores the workspace and subscribes the handler, and Unload unsubscribes it.
 */
using MiviTro.Professional.vdFigures;
using AldaVio;
using AldaVio.Delegates;
using AldaVio.Interfaces;

namespace DoSomethingWhenEntityDoubleClicked.Plugin
{
    public class MyPlugin : IPluginCore
    {
        private Workspace workSpace = null;

        public bool HasPermissionToRun(IWorkspace ws, Identity id)
        {
            return true;
        }

        public void Load(IWorkspace ws)
        {
            // Requires a concrete Workspace; any other IWorkspace throws InvalidCastException.
            workSpace = (Workspace)ws;
            workSpace.DrawingEntityDoubleClicked
                += WorkSpace_DrawingEntityDoubleClicked;
        }

        public void Unload(IWorkspace ws)
        {
            // Relies on the field set in Load; calling Unload first throws NullReferenceException.
            workSpace.DrawingEntityDoubleClicked
                -= WorkSpace_DrawingEntityDoubleClicked;
        }

        private void WorkSpace_DrawingEntityDoubleClicked(object sender, 
            DrawingEntityDoubleClickedEventArgs e)
        {
            // Other figure types are ignored.
            if (e.DoubleClickedFigure is vdInsert)
            {
                vdInsert insert = e.DoubleClickedFigure as vdInsert;

                System.Windows.Forms.MessageBox.Show(string.Format("You have double-clicked: {0} ", insert.Block.Name));
            }
        }

        public static void MyMethod(Workspace ws)
        {
        }
    }
}
