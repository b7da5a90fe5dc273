// Stands in for the AldaVio application: the workspace the plug-ins receive (events, the open project and drawing,
// the connections, the commands, the plug-ins loaded).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using EntitySpaces.Interfaces;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using AldaVio.Delegates;
using AldaVio.DrawingForm;
using AldaVio.Interfaces;
using AldaVio.ProjectFileFunctions;
using AldaVio.Translation;

// the product level (AppMode) is set by the tests' own calls only
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AldaVio.Tests")]

namespace AldaVio
{
    public class Workspace : IWorkspace
    {
        private frmDraw activeDrawingForm;

        public Workspace()
        {
            Commands = new Commands(this);
            Settings = new WorkspaceSettings();
            DataAccess = new DataAccess();
            AppMode = AppModes.MajorUpgrade;
        }

        public event QueryCustomMenuItemsEventHandler QueryCustomMenuItems;
        public event DrawingEntityDoubleClickedEventHandler DrawingEntityDoubleClicked;
        public event WCProjectChangingEventHandler ProjectOpened;
        public event WCGenericEventHandler AfterDrawingOpen;
        public event WCActiveDrawingChangedEventHandler ActiveDrawingChanged;
        public event WCCurrentProjectChangedDelegate CurrentProjectConnectionChanged;
        public event WCGenericEventHandler ActiveDrawingQueryContextPopupMenuItems;

        /// <summary>
        /// The product level (a purchase check). The start leaves it at the lowest level; only a test may set it.
        /// </summary>
        public AppModes AppMode { get; internal set; }

        public Commands Commands { get; private set; }
        public MainForm MainForm { get; set; }
        public WorkspaceSettings Settings { get; private set; }
        public DataAccess DataAccess { get; private set; }
        public Icon ProgramIcon { get; set; } = SystemIcons.Application;
        public string HelpFileLocation { get; set; }

        public ProjectLocatorFile CurrentProjectLocation { get; private set; }
        public esConnectionElement CurrentProjectConnection { get; private set; }
        public esConnectionElement GlobalEquipmentConnection { get; set; }

        /// <summary>
        /// The folder the plug-in assemblies are loaded from.
        /// </summary>
        public string PluginsFolder { get; set; }

        /// <summary>
        /// The document of the active drawing window; null when no drawing is open.
        /// </summary>
        public vdDocument ActiveDrawing
        {
            get { return activeDrawingForm?.Document; }
        }

        public frmDraw ActiveDrawingForm
        {
            get { return activeDrawingForm; }
            set
            {
                if (activeDrawingForm == value)
                    return;
                activeDrawingForm = value;
                ActiveDrawingChanged?.Invoke(this, new WCActiveDrawingChangedEventArgs(ActiveDrawing));
            }
        }

        /// <summary>
        /// Makes the project current: its locator and its (registered) connection; then ProjectOpened and
        /// CurrentProjectConnectionChanged.
        /// </summary>
        public void OpenProject(ProjectLocatorFile plf, esConnectionElement conn)
        {
            CurrentProjectLocation = plf;
            CurrentProjectConnection = conn;
            Settings.ProjectSettings.ReadKeysFromConfig(Path.Combine(plf.ProjectPath, "ProjectSettings.xml"));
            ProjectOpened?.Invoke(this, new WCProjectChangingEventArgs(plf));
            CurrentProjectConnectionChanged?.Invoke(this, new WCCurrentProjectChangedEventArgs());
        }

        /// <summary>
        /// Loads every plug-in assembly (*.dll) of the folder: each IPluginCore type, public or not, that passes
        /// HasPermissionToRun is loaded. Returns the messages of the plug-ins refused or failed.
        /// </summary>
        public List<string> LoadPlugins(string folder, Identity identity)
        {
            PluginsFolder = folder;
            List<string> messages = new List<string>();
            foreach (Type t in AldaVio.WorkSpace.PluginFinder.FindPluginTypes(folder, messages))
            {
                try
                {
                    LoadPlugin((IPluginCore)Activator.CreateInstance(t, true), identity, messages);
                }
                catch (Exception ex)
                {
                    Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    messages.Add(string.Format(xlate.TR("{0} failed to load: {1}"), t.FullName, inner.Message));
                }
            }
            return messages;
        }

        /// <summary>
        /// Loads the plug-in when HasPermissionToRun lets it; otherwise adds a message. True when loaded.
        /// </summary>
        public bool LoadPlugin(IPluginCore plugin, Identity identity, List<string> messages)
        {
            if (!plugin.HasPermissionToRun(this, identity))
            {
                messages.Add(string.Format(xlate.TR("{0} does not run at this product level"), plugin.GetType().FullName));
                return false;
            }
            plugin.Load(this);
            return true;
        }

        /// <summary>
        /// Asks the plug-ins for the items of a form's ribbon.
        /// </summary>
        public void RaiseQueryCustomMenuItems(string formName, IRibbonControlForm form)
        {
            QueryCustomMenuItems?.Invoke(this, new QueryCustomMenuItemsEventArgs(formName, form));
        }

        public void RaiseAfterDrawingOpen(vdDocument doc)
        {
            AfterDrawingOpen?.Invoke(this, new WCGenericEventArgs(doc));
        }

        public void RaiseDrawingEntityDoubleClicked(vdFigure figure)
        {
            DrawingEntityDoubleClicked?.Invoke(this, new DrawingEntityDoubleClickedEventArgs(figure));
        }

        /// <summary>
        /// Lets the plug-ins add their items to the drawing's context menu (the sender is the menu).
        /// </summary>
        public void RaiseActiveDrawingQueryContextPopupMenuItems(object popupMenu)
        {
            ActiveDrawingQueryContextPopupMenuItems?.Invoke(popupMenu, new WCGenericEventArgs(ActiveDrawing));
        }
    }
}
