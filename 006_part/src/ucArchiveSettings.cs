/*
 * Reads the open project's archive settings through an ArchiveSettings built from the workspace
 * and copies four project-level values into the editors. On Save it copies the editors back and
 * writes them with SaveProjectSettings.
 */
using System;
using DevExpress.XtraEditors;

namespace AldaVio.Archiver1
{
    /// <summary>
    /// The "Archive Settings" page of the settings window: edits the open project's archive settings
    /// (ArchiveSettings.xml in the project folder) and saves them.
    /// </summary>
    public partial class ucArchiveSettings : XtraUserControl
    {
        private ArchiveSettings settings;

        public ucArchiveSettings(Workspace ws)
        {
            InitializeComponent();
            settings = new ArchiveSettings(ws);
            // With no project location the whole control is disabled, so Save cannot be clicked.
            // The values are still loaded and shown.
            Enabled = ws.CurrentProjectLocation != null;
            ShowSettings();
        }

        private void ShowSettings()
        {
            txtArchivePath.Text = settings.ProjectLevelSettings.ArchivePath;
            txtArchiveNameFormatString.Text = settings.ProjectLevelSettings.ArchiveNameFormatString;
            ceShowNewProjectRevision.Checked = settings.ProjectLevelSettings.ShowNewProjectRevision;
            ceAlwaysAskName.Checked = settings.ProjectLevelSettings.AlwaysAskName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The texts are stored as typed, with no check, and nothing is written until
            // SaveProjectSettings runs below.
            settings.ProjectLevelSettings.ArchivePath = txtArchivePath.Text;
            settings.ProjectLevelSettings.ArchiveNameFormatString = txtArchiveNameFormatString.Text;
            settings.ProjectLevelSettings.ShowNewProjectRevision = ceShowNewProjectRevision.Checked;
            settings.ProjectLevelSettings.AlwaysAskName = ceAlwaysAskName.Checked;
            settings.SaveProjectSettings();
        }
    }
}
