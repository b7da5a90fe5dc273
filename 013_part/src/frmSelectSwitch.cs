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
            beProject.Text = Commands.IsActiveProject(ws, false) ? ucFavorites.ProjectFavoritesPath(ws) : "";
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
    }
}
