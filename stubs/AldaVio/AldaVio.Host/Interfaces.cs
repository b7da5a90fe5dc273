// Stands in for the AldaVio application: the interfaces a plug-in and a settings-aware window implement.
namespace AldaVio.Interfaces
{
    /// <summary>
    /// A plug-in: the host asks HasPermissionToRun, then calls Load; Unload when it is removed.
    /// </summary>
    public interface IPluginCore
    {
        bool HasPermissionToRun(IWorkspace ws, AldaVio.Identity id);
        void Load(IWorkspace ws);
        void Unload(IWorkspace ws);
    }

    /// <summary>
    /// What a plug-in sees of the workspace before it casts it to Workspace.
    /// </summary>
    public interface IWorkspace
    {
        AppModes AppMode { get; }
        Commands Commands { get; }
        MainForm MainForm { get; }
    }

    /// <summary>
    /// A window that shows a drawing and follows the user's drawing settings.
    /// </summary>
    public interface IGlobalDrawingSettingsChanged
    {
        void SettingsChanged();
    }
}
