// Stands in for the AldaVio application: a drawing window (017's scrollable drawing control showing one document).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.DrawingForm
{
    public class frmDraw : Form
    {
        private readonly Workspace workSpace;
        private PopupMenu contextMenu;

        public wcControls.wcScrollableControl vdScrollableControl1;

        public frmDraw(Workspace ws)
        {
            workSpace = ws;
            vdScrollableControl1 = new wcControls.wcScrollableControl();
            vdScrollableControl1.Dock = DockStyle.Fill;
            Controls.Add(vdScrollableControl1);
            Size = new Size(800, 600);
            vdScrollableControl1.BaseControl.EnsureDocument();
            vdScrollableControl1.BaseControl.FigureDoubleClick += BaseControl_FigureDoubleClick;
            vdScrollableControl1.BaseControl.MouseUp += BaseControl_MouseUp;
        }

        /// <summary>
        /// The document shown.
        /// </summary>
        public vdDocument Document
        {
            get { return vdScrollableControl1.BaseControl.ActiveDocument; }
        }

        /// <summary>
        /// The project's Drawings row of this file; null when the file is not in the open project.
        /// </summary>
        public Drawings DrawingsItem { get; set; }

        /// <summary>
        /// True when the file is read-only: the drawing is shown but not saved.
        /// </summary>
        public bool IsReadOnly { get; set; }

        public void OpenFile(string fileName)
        {
            Document.Open(fileName);
            Text = Path.GetFileName(fileName);
            IsReadOnly = (File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
            DrawingsItem = FindDrawingsItem(fileName);
        }

        /// <summary>
        /// The Drawings row whose DrawingPath (\Drawings\... below the project folder) is this file.
        /// </summary>
        private Drawings FindDrawingsItem(string fileName)
        {
            if (workSpace.CurrentProjectLocation == null || workSpace.CurrentProjectConnection == null)
                return null;
            string project = Path.GetFullPath(workSpace.CurrentProjectLocation.ProjectPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!fileName.StartsWith(project, StringComparison.OrdinalIgnoreCase))
                return null;
            string rel = "\\" + fileName.Substring(project.Length).Replace('/', '\\');
            DrawingsCollection col = new DrawingsCollection(workSpace.CurrentProjectConnection);
            if (!col.LoadAll())
                return null;
            return col.FirstOrDefault(d => string.Equals(d.DrawingPath, rel, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The figures gripped (selected) in the drawing.
        /// </summary>
        public vdSelection GetGripSelection(bool create)
        {
            return Document.GetGripSelection();
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            workSpace.ActiveDrawingForm = this;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            workSpace.MainForm?.DrawingClosed(this);
        }

        /// <summary>
        /// A double-click on a figure raises DrawingEntityDoubleClicked with it.
        /// </summary>
        private void BaseControl_FigureDoubleClick(object sender, vdFigure figure, MiviTro.Geometry.gPoint point)
        {
            workSpace.ActiveDrawingForm = this;
            workSpace.RaiseDrawingEntityDoubleClicked(figure);
        }

        private void BaseControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            workSpace.ActiveDrawingForm = this;
            ShowContextMenu(vdScrollableControl1.BaseControl.PointToScreen(e.Location));
        }

        /// <summary>
        /// The drawing's context menu with the plug-ins' items (ActiveDrawingQueryContextPopupMenuItems).
        /// </summary>
        public PopupMenu ShowContextMenu(Point screenPoint)
        {
            if (contextMenu == null)
                contextMenu = new PopupMenu(workSpace.MainForm.barManager1);
            workSpace.RaiseActiveDrawingQueryContextPopupMenuItems(contextMenu);
            contextMenu.ShowPopup(screenPoint);
            return contextMenu;
        }
    }
}
