// Stands in for the AldaVio application: its main window (frmMain): ribbon with pages File and Project, the command
// line, the drawing windows (tabbed MDI), the dock manager with the project explorer and the draw-cables panel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using MiviTro.Professional.vdCommandLine;
using AldaVio.Delegates;
using AldaVio.DrawingForm;
using AldaVio.Translation;

namespace AldaVio
{
    public class MainForm : RibbonForm, IRibbonControlForm
    {
        private readonly Workspace workSpace;
        private readonly vdCommandLine commandLine;
        private readonly RibbonControl ribbon;
        private readonly StatusStrip statusStrip;
        private readonly ToolStripStatusLabel statusText;
        private readonly ToolStripProgressBar progressBar;
        private readonly TreeView tvDrawings;
        private Form waitForm;

        public MainForm(Workspace ws)
        {
            workSpace = ws;
            ws.MainForm = this;
            Name = "frmMain";
            Text = "AldaVio";
            Icon = ws.ProgramIcon;
            IsMdiContainer = true;
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;

            barManager1 = new BarManager();
            barManager1.Form = this;

            ribbon = new RibbonControl();
            ribbon.Dock = DockStyle.Top;
            RibbonPage filePage = new RibbonPage("File");
            FileGroup = new RibbonPageGroup("Drawings");
            filePage.Groups.Add(FileGroup);
            RibbonPage projectPage = new RibbonPage("Project");
            ProjectGroup = new RibbonPageGroup("Project");
            projectPage.Groups.Add(ProjectGroup);
            ribbon.Pages.Add(filePage);
            ribbon.Pages.Add(projectPage);
            BarButtonItem bbiSettings = new BarButtonItem(barManager1, xlate.TR("Settings"));
            bbiSettings.ItemClick += (s, e) => { using (SettingsForm.frmSettings frm = new SettingsForm.frmSettings(ws)) frm.ShowDialog(this); };
            FileGroup.ItemLinks.Add(bbiSettings);

            commandLine = new vdCommandLine();
            commandLine.Dock = DockStyle.Bottom;
            commandLine.Height = 130;
            commandLine.CommandExecute += CommandLine_CommandExecute;

            statusStrip = new StatusStrip();
            statusText = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            progressBar = new ToolStripProgressBar { Visible = false };
            statusStrip.Items.Add(statusText);
            statusStrip.Items.Add(progressBar);

            ilToolWindow = new ImageList();
            TheDockManager = new DockManager();
            TheDockManager.Form = this;
            TheDockManager.Images = ilToolWindow;

            tvDrawings = new TreeView { Dock = DockStyle.Fill };
            DockPanel explorer = TheDockManager.AddPanel(DockingStyle.Left);
            explorer.Name = "ProjectExplorer";
            explorer.Text = xlate.TR("Project Explorer");
            explorer.Controls.Add(tvDrawings);

            TheDrawCablesToolPanel = new ucDrawCables(ws);
            TheDrawCablesToolPanel.Dock = DockStyle.Fill;
            DrawCablesDockPanel = TheDockManager.AddPanel(DockingStyle.Right);
            DrawCablesDockPanel.Name = "DrawCables";
            DrawCablesDockPanel.Text = xlate.TR("Draw Cables");
            DrawCablesDockPanel.Controls.Add(TheDrawCablesToolPanel);
            DrawCablesDockPanel.Visibility = DockVisibility.Hidden;

            TheTabManager = new DrawingTabManager(this);

            Controls.Add(TheTabManager);
            Controls.Add(commandLine);
            Controls.Add(statusStrip);
            Controls.Add(ribbon);
            MdiChildActivate += (s, e) =>
            {
                frmDraw f = ActiveMdiChild as frmDraw;
                if (f != null)
                    ws.ActiveDrawingForm = f;
            };
        }

        public RibbonControl RibbonControl
        {
            get { return ribbon; }
        }

        public RibbonPageGroup FileGroup { get; private set; }
        public RibbonPageGroup ProjectGroup { get; private set; }

        public BarManager barManager1 { get; private set; }

        /// <summary>
        /// The command line (008's vdCommandLine); TheCommandLine is the same control.
        /// </summary>
        public vdCommandLine CommandLine
        {
            get { return commandLine; }
        }

        public vdCommandLine TheCommandLine
        {
            get { return commandLine; }
        }

        public DockManager TheDockManager { get; private set; }
        public ImageList ilToolWindow { get; private set; }
        public DrawingTabManager TheTabManager { get; private set; }
        public DockPanel DrawCablesDockPanel { get; private set; }
        public ucDrawCables TheDrawCablesToolPanel { get; private set; }

        private void CommandLine_CommandExecute(string commandname, ref bool success)
        {
            success = workSpace.Commands.FindCommand(commandname) != null && workSpace.Commands.CommandExecute(commandname);
        }

        /// <summary>
        /// Gives the command line's completion list the registered commands.
        /// </summary>
        public void RefreshCommandList()
        {
            commandLine.LoadCommands(workSpace.Commands.CommandInfos.Select(c => new vdCommandLine.Command(c.CommandLongName, null,
                new[] { c.ShortCut, c.CommandAlt }.Where(x => !string.IsNullOrEmpty(x)).ToArray())));
        }

        /// <summary>
        /// Asks the plug-ins for their ribbon items (QueryCustomMenuItems for frmMain).
        /// </summary>
        public void RefreshCustomMenuItems()
        {
            workSpace.RaiseQueryCustomMenuItems(Name, this);
        }

        /// <summary>
        /// Lists the files of the project's Drawings folder in the project explorer.
        /// </summary>
        public void ShowProjectDrawings(string drawingsFolder)
        {
            tvDrawings.Nodes.Clear();
            TreeNode root = tvDrawings.Nodes.Add(Path.GetFileName(drawingsFolder));
            AddFolder(root, drawingsFolder);
            root.Expand();
        }

        private static void AddFolder(TreeNode node, string folder)
        {
            foreach (string dir in Directory.GetDirectories(folder).OrderBy(d => d))
            {
                if (Path.GetFileName(dir).StartsWith("."))
                    continue;
                AddFolder(node.Nodes.Add(Path.GetFileName(dir)), dir);
            }
            foreach (string file in Directory.GetFiles(folder).OrderBy(f => f))
                node.Nodes.Add(Path.GetFileName(file));
        }

        /// <summary>
        /// Opens the drawing file in its own window and makes it the active drawing; AfterDrawingOpen follows.
        /// </summary>
        public frmDraw OpenDrawing(string fileName)
        {
            frmDraw frm = new frmDraw(workSpace);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Load += delegate   // once 017's view has loaded: it hooks the document's open event there
            {
                frm.OpenFile(Path.GetFullPath(fileName));
                workSpace.ActiveDrawingForm = frm;
                workSpace.RaiseAfterDrawingOpen(frm.Document);
            };
            frm.Show();
            return frm;
        }

        /// <summary>
        /// The drawing window closed: another one becomes active, or none.
        /// </summary>
        internal void DrawingClosed(frmDraw frm)
        {
            if (workSpace.ActiveDrawingForm == frm)
                workSpace.ActiveDrawingForm = MdiChildren.OfType<frmDraw>().LastOrDefault(f => f != frm && !f.IsDisposed);
        }

        public void SetProgress(int max, int val)
        {
            if (max <= 0 || val >= max || val < 0)
            {
                progressBar.Visible = false;
                return;
            }
            progressBar.Maximum = max;
            progressBar.Value = val;
            progressBar.Visible = true;
            statusStrip.Refresh();
        }

        public void ShowWaitForm(string caption, string description)
        {
            HideWaitForm();
            waitForm = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                Text = caption,
                Size = new Size(320, 90),
                StartPosition = FormStartPosition.CenterParent,
                ShowInTaskbar = false,
                ControlBox = false
            };
            waitForm.Controls.Add(new Label { Text = description, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            waitForm.Show(this);
            waitForm.Refresh();
            statusText.Text = description;
        }

        public void HideWaitForm()
        {
            if (waitForm != null)
            {
                waitForm.Close();
                waitForm.Dispose();
                waitForm = null;
            }
            statusText.Text = "";
        }
    }
}
