/*
 * Holds the archive options for the workspace's current project and keeps them in step with that
 * project. The constructor subscribes to the workspace's project-connection change event, then
 * calls the handler once itself so that settings exist at once. Each time the handler runs, it
 * builds a fresh defaults object. When a project is connected, it then overlays the values read
 * from ArchiveSettings.xml in the project folder. SaveProjectSettings writes the current values
 * back to that same file.
 */
using System;
using VIZ.Utils;
using AldaVio.Delegates;

namespace AldaVio.Archiver1
{
    public class ArchiveSettings
    {
        private Workspace workSpace;

        public ArchiveSettings(Workspace ws)
        {
            workSpace = ws;
            workSpace.CurrentProjectConnectionChanged += new WCCurrentProjectChangedDelegate(workSpace_CurrentProjectConnectionChanged);
            ProjectLevelSettings = new ArchiveProjectLevelSettings(this);
            // Called with a null sender and null args; the handler ignores both and reads only
            // workSpace.
            workSpace_CurrentProjectConnectionChanged(null, null);
        }

        private void workSpace_CurrentProjectConnectionChanged(object sender, WCCurrentProjectChangedEventArgs e)
        {
            if (workSpace.CurrentProjectConnection == null)
            {
                ProjectLevelSettings = new ArchiveProjectLevelSettings(this);
            }
            else
            {
                ProjectLevelSettings = new ArchiveProjectLevelSettings(this);
                // Kept so the path is known after loading; SaveProjectSettings recomputes it the
                // same way before writing.
                ProjectSettingsFilePath = System.IO.Path.Combine(workSpace.CurrentProjectLocation.ProjectPath, "ArchiveSettings.xml");
                ProjectLevelSettings.ReadKeysFromConfig(ProjectSettingsFilePath);
            }
        }

        public string ProjectSettingsFilePath { get; set; }
        public ArchiveProjectLevelSettings ProjectLevelSettings { get; set; }


        public void SaveProjectSettings()
        {
            // With no project location, nothing is written.
            if (workSpace.CurrentProjectLocation != null)
            {
                ProjectSettingsFilePath = System.IO.Path.Combine(workSpace.CurrentProjectLocation.ProjectPath, "ArchiveSettings.xml");
                ProjectLevelSettings.WriteKeysToConfig(ProjectSettingsFilePath);
            }
        }

        [Serializable]
        public class ArchiveProjectLevelSettings : VIZAppConfiguration
        {
            public ArchiveProjectLevelSettings(ArchiveSettings settings) : base(true)
            {
                Settings = settings;
                FileNameAndPath = settings.workSpace.Settings.ProjectSettings.FileNameAndPath;
                // ArchiveProject fills {0} with the project path, so by default archives go into
                // an "Archived Projects" folder inside the project.
                ArchivePath = "{0}\\Archived Projects";
                ShowNewProjectRevision = true;
                // Formatted with the project name, short date and short time; this default uses
                // only the first two, so the time is dropped unless the format adds {2}.
                ArchiveNameFormatString = "{0}-{1}";
                AlwaysAskName = false;
            }
            public ArchiveSettings Settings { get; set; }

            public string ArchivePath { get; set; }

            public bool ShowNewProjectRevision { get; set; }

            public string ArchiveNameFormatString { get; set; }
            public bool AlwaysAskName { get; set; }
        }
    }
}
