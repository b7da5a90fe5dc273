// Stands in for the AldaVio application: the base of its editor windows (a ribbon with the File, Edit, Export and
// Tools groups, a status bar); Tool1 of the ribbon calls the virtual OnTool1Click.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace AldaVio
{
    public class FormBase : RibbonForm
    {
        private readonly IContainer baseComponents = new Container();

        protected ImageList imageList1;
        protected DevExpress.Utils.ImageCollection imageCollection2;
        protected RepositoryItemProgressBar repositoryItemProgressBar1;
        protected RibbonControl ribbonControl1;
        protected BarManager barManager1;
        protected RibbonPageGroup ribbonPageGroupEdit;
        protected RibbonPageGroup ribbonPageGroupExport;
        protected BarButtonItem bbiNew;
        protected BarButtonItem bbiOpen;
        protected BarButtonItem bbSave;
        protected BarButtonItem bbPrint;
        protected BarButtonItem bbExit;
        protected BarButtonItem bbEdit;
        protected BarButtonItem bbUndo;
        protected BarButtonItem bbRefresh;
        protected BarButtonItem bbiTool1;
        protected BarButtonItem bbiTool2;
        protected BarButtonItem bbiTool3;
        protected BarButtonItem bbiTool4;
        protected BarStaticItem StatusBarText;

        public FormBase()
        {
            imageList1 = new ImageList(baseComponents);
            imageCollection2 = new DevExpress.Utils.ImageCollection(baseComponents);
            repositoryItemProgressBar1 = new RepositoryItemProgressBar();
            barManager1 = new BarManager(baseComponents);
            barManager1.Form = this;

            ribbonControl1 = new RibbonControl();
            ribbonControl1.Dock = DockStyle.Top;
            RibbonPage ribbonPageHome = new RibbonPage("Home");
            RibbonPageGroup ribbonPageGroupFile = new RibbonPageGroup("File");
            ribbonPageGroupEdit = new RibbonPageGroup("Edit");
            ribbonPageGroupExport = new RibbonPageGroup("Export");
            RibbonPageGroup ribbonPageGroupTools = new RibbonPageGroup("Tools");
            ribbonPageHome.Groups.AddRange(new[] { ribbonPageGroupFile, ribbonPageGroupEdit, ribbonPageGroupExport, ribbonPageGroupTools });
            ribbonControl1.Pages.Add(ribbonPageHome);

            bbiNew = AddItem(ribbonPageGroupFile, "New");
            bbiOpen = AddItem(ribbonPageGroupFile, "Open");
            bbSave = AddItem(ribbonPageGroupFile, "Save");
            bbPrint = AddItem(ribbonPageGroupFile, "Print");
            bbExit = AddItem(ribbonPageGroupFile, "Exit");
            bbEdit = AddItem(ribbonPageGroupEdit, "Edit");
            bbUndo = AddItem(ribbonPageGroupEdit, "Undo");
            bbRefresh = AddItem(ribbonPageGroupEdit, "Refresh");
            bbiTool1 = AddItem(ribbonPageGroupTools, "Tool 1");
            bbiTool2 = AddItem(ribbonPageGroupTools, "Tool 2");
            bbiTool3 = AddItem(ribbonPageGroupTools, "Tool 3");
            bbiTool4 = AddItem(ribbonPageGroupTools, "Tool 4");
            bbiTool1.ItemClick += (s, e) => OnTool1Click(s, e);

            RibbonStatusBar ribbonStatusBar1 = new RibbonStatusBar();
            ribbonStatusBar1.Ribbon = ribbonControl1;
            StatusBarText = new BarStaticItem();
            StatusBarText.Manager = barManager1;
            ribbonStatusBar1.ItemLinks.Add(StatusBarText);

            Ribbon = ribbonControl1;
            StatusBar = ribbonStatusBar1;
            Controls.Add(ribbonStatusBar1);
            Controls.Add(ribbonControl1);
        }

        private BarButtonItem AddItem(RibbonPageGroup group, string caption)
        {
            BarButtonItem item = new BarButtonItem(barManager1, caption);
            group.ItemLinks.Add(item);
            return item;
        }

        /// <summary>
        /// Tool1 of the ribbon was clicked; a window gives it its own job.
        /// </summary>
        public virtual void OnTool1Click(object sender, ItemClickEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                baseComponents.Dispose();
            base.Dispose(disposing);
        }
    }
}
