// Stands in for the AldaVio application: the application, project and user settings (XML files, key per property).
using VIZ.Utils;

namespace AldaVio
{
    public class WorkspaceSettings
    {
        public ApplicationSettings ApplicationSettings { get; } = new ApplicationSettings();
        public ProjectSettings ProjectSettings { get; } = new ProjectSettings();
        public UserSettings UserSettings { get; } = new UserSettings();
    }

    /// <summary>
    /// Settings of the installation: the global equipment database and the company the drawings are made for.
    /// </summary>
    public class ApplicationSettings : VIZAppConfiguration
    {
        public ApplicationSettings() : base(true)
        {
            GlobalDatabaseFileName = "GlobalEquipment.vdb6";
            GlobalDatabaseMode = DatabaseModes.FileBased;
        }

        public string GlobalDatabaseFileName { get; set; }
        public DatabaseModes GlobalDatabaseMode { get; set; }
        public string CompanyName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public string WebAddress { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// Settings of the open project (ProjectSettings.xml in the project folder).
    /// </summary>
    public class ProjectSettings : VIZAppConfiguration
    {
        public ProjectSettings() : base(true)
        {
        }
    }

    /// <summary>
    /// Settings of the user.
    /// </summary>
    public class UserSettings : VIZAppConfiguration
    {
        public UserSettings() : base(true)
        {
            DrawingBackgroundColorFollowsSkin = false;
        }

        public bool DrawingBackgroundColorFollowsSkin { get; set; }
    }
}
