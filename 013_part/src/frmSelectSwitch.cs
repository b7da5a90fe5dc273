using System;
using System.Windows.Forms;
using AldaVio;
using DevExpress.XtraEditors;

namespace Favorites
{
    /// <summary>
    /// asks where the new favorites go (global, user, project folders) and what is written: each selected block, or
    /// the whole selection as one block under a name
    /// </summary>
    public partial class frmSelectSwitch : XtraForm
    {
        public frmSelectSwitch(Workspace ws)
        {
            InitializeComponent();
            beGlobal.Text = ucFavorites.GlobalFavoritesPath;
            beUser.Text = ucFavorites.UserFavoritesPath;
            bool hasProject = Commands.IsActiveProject(ws, false);
            beProject.Text = hasProject ? ucFavorites.ProjectFavoritesPath(ws) : "";
            beProject.Enabled = ceProject.Enabled = hasProject;
            ceSel_CheckedChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// the file name and the stripping apply to the whole selection only
        /// </summary>
        private void ceSel_CheckedChanged(object sender, EventArgs e)
        {
            txtFileName.Enabled = ceSel.Checked;
            ceStripProjectData.Enabled = ceSel.Checked;
        }
        /// <summary>
        /// [...] picks the folder
        /// </summary>
        private void beFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ButtonEdit be = (ButtonEdit)sender;
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = be.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK) be.Text = dlg.SelectedPath;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ceGlobal.Checked && !ceUser.Checked && !(ceProject.Enabled && ceProject.Checked))
            {
                XtraMessageBox.Show("Select at least one Favorites folder.");
                return;
            }
            if (ceSel.Checked && txtFileName.Text.Trim().Length == 0)
            {
                XtraMessageBox.Show("Enter the name of the new favorite.");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
