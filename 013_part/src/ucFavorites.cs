using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaVio;
using AldaVio.HelperClasses;
using DevExpress.XtraEditors;

namespace Favorites
{
    /// <summary>
    /// the Favorites panel: the favorite drawings of the global, user and project folders
    /// </summary>
    public partial class ucFavorites : XtraUserControl
    {
        public ucFavorites()
        {
            InitializeComponent();
        }
        /// <summary>
        /// the workspace the panel works for
        /// </summary>
        public Workspace WorkSpace { get; set; }
        /// <summary>
        /// the global favorites folder (below the support folder)
        /// </summary>
        public static string GlobalFavoritesPath { get { return Paths.GetSupportPath("Favorites"); } }
        /// <summary>
        /// the user's favorites folder
        /// </summary>
        public static string UserFavoritesPath { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AldaVio", "Favorites"); } }
        /// <summary>
        /// the favorites folder of the open project; null without a project
        /// </summary>
        public static string ProjectFavoritesPath(Workspace ws)
        {
            if (ws.CurrentProjectLocation == null) return null;
            return Path.Combine(ws.CurrentProjectLocation.ProjectPath, "Favorites");
        }
        /// <summary>
        /// called once the panel is in its dock panel
        /// </summary>
        public void InitializeControl()
        {
            UpdateTree();
            Enabled = WorkSpace.ActiveDrawing != null;
        }
        /// <summary>
        /// lists the favorite drawings of each folder again
        /// </summary>
        public void UpdateTree()
        {
            tvFavorites.BeginUpdate();
            tvFavorites.Nodes.Clear();
            AddFolder("Global", GlobalFavoritesPath);
            AddFolder("User", UserFavoritesPath);
            if (WorkSpace != null && Commands.IsActiveProject(WorkSpace, false)) AddFolder("Project", ProjectFavoritesPath(WorkSpace));
            tvFavorites.ExpandAll();
            tvFavorites.EndUpdate();
        }
        private void AddFolder(string caption, string folder)
        {
            TreeNode root = tvFavorites.Nodes.Add(caption);
            root.Tag = folder;
            AddFiles(root, folder);
        }
        private static void AddFiles(TreeNode node, string folder)
        {
            if (!Directory.Exists(folder)) return;
            foreach (string dir in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
            {
                TreeNode sub = node.Nodes.Add(Path.GetFileName(dir));
                sub.Tag = dir;
                AddFiles(sub, dir);
            }
            foreach (string file in Directory.GetFiles(folder, "*.dwg").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                node.Nodes.Add(new TreeNode(Path.GetFileNameWithoutExtension(file)) { Tag = file, ToolTipText = file });
        }
    }
}
