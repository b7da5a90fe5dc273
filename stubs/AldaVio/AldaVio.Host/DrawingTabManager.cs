// Stands in for the AldaVio application: the tabs of the drawing windows (tabbed MDI of the main window).
using System;
using System.Linq;
using System.Windows.Forms;

namespace AldaVio
{
    /// <summary>
    /// One tab per MDI child of the main window; picking a tab activates its window, activating a window selects its
    /// tab. SelectedPageChanged follows either.
    /// </summary>
    public class DrawingTabManager : TabControl
    {
        private readonly Form mdiParent;
        private bool syncing;

        public DrawingTabManager(Form parent)
        {
            mdiParent = parent;
            Dock = DockStyle.Top;
            Height = 24;
            Visible = false;
            parent.MdiChildActivate += Parent_MdiChildActivate;
        }

        public event EventHandler SelectedPageChanged;

        private void Parent_MdiChildActivate(object sender, EventArgs e)
        {
            Form child = mdiParent.ActiveMdiChild;
            if (child == null)
            {
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
                return;
            }
            TabPage page = TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == child);
            if (page == null)
            {
                page = new TabPage(child.Text) { Tag = child };
                TabPages.Add(page);
                child.TextChanged += (s, ev) => page.Text = child.Text;
                child.FormClosed += (s, ev) =>
                {
                    TabPages.Remove(page);
                    Visible = TabPages.Count > 0;
                    SelectedPageChanged?.Invoke(this, EventArgs.Empty);
                };
                Visible = true;
            }
            syncing = true;
            SelectedTab = page;
            syncing = false;
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (syncing || SelectedTab == null)
                return;
            Form child = SelectedTab.Tag as Form;
            if (child != null && !child.IsDisposed)
                child.Activate();
        }
    }
}
