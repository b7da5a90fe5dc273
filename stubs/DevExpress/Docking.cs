// Stands in for DevExpress.XtraBars.Docking (DevExpress WinForms suite): dock panels are WinForms panels docked at an
// edge of the manager's form; panels docked as tabs share one place through a TabControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Left, Right }

    public enum DockVisibility { Visible, Hidden }

    /// <summary>A panel docked at an edge of the form. When docked as a tab it lives in a tab page.</summary>
    public class DockPanel : Panel
    {
        private DockVisibility visibility = DockVisibility.Visible;

        public DockPanel()
        {
            ID = Guid.NewGuid();
        }

        public Guid ID { get; set; }
        public string Hint { get; set; }
        public int ImageIndex { get; set; } = -1;
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        internal DockManager DockManager { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                TabPage page = Parent as TabPage;
                if (page != null) page.Text = value;
            }
        }

        /// <summary>Visible shows the panel (and its tab); Hidden takes it off the form.</summary>
        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                bool show = value == DockVisibility.Visible;
                TabPage page = Parent as TabPage;
                if (page != null && page.Parent is TabControl)
                {
                    TabControl tabs = (TabControl)page.Parent;
                    tabs.Visible = show || tabs.TabPages.Cast<TabPage>().Any(p => p != page && p.Controls.OfType<DockPanel>().Any(d => d.visibility == DockVisibility.Visible));
                    if (show) tabs.SelectedTab = page;
                }
                else
                {
                    Visible = show;
                }
            }
        }

        /// <summary>Shows the panel and brings it to the front of its tab group.</summary>
        public new void Show()
        {
            Visibility = DockVisibility.Visible;
            base.Show();
        }

        /// <summary>Puts this panel in the same place as the other, each on its own tab.</summary>
        public void DockAsTab(DockPanel panel)
        {
            if (panel == null || panel == this) return;
            TabControl tabs = panel.Parent is TabPage ? panel.Parent.Parent as TabControl : null;
            if (tabs == null)
            {
                Control host = panel.Parent;
                tabs = new TabControl { Dock = panel.Dock, Size = panel.Size, Name = panel.Name + "Tabs" };
                if (DockManager != null) tabs.ImageList = DockManager.Images as ImageList;
                if (host != null)
                {
                    int index = host.Controls.GetChildIndex(panel);
                    host.Controls.Add(tabs);
                    host.Controls.SetChildIndex(tabs, index);
                }
                AddAsPage(tabs, panel);
            }
            if (Parent != null) Parent.Controls.Remove(this);
            AddAsPage(tabs, this);
        }

        private static void AddAsPage(TabControl tabs, DockPanel panel)
        {
            TabPage page = new TabPage(panel.Text) { ToolTipText = panel.Hint, ImageIndex = panel.ImageIndex };
            if (panel.Parent != null) panel.Parent.Controls.Remove(panel);
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            tabs.TabPages.Add(page);
        }
    }

    public class DockPanelCollection : IEnumerable<DockPanel>
    {
        private readonly List<DockPanel> panels = new List<DockPanel>();

        internal void Add(DockPanel panel) { panels.Add(panel); }

        /// <summary>The panel of that name, or null.</summary>
        public DockPanel this[string name] { get { return panels.FirstOrDefault(p => p.Name == name); } }

        public IEnumerator<DockPanel> GetEnumerator() { return panels.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Creates and keeps the dock panels of a form.</summary>
    public class DockManager : Component
    {
        private readonly DockPanelCollection panels = new DockPanelCollection();

        /// <summary>The form (or container) the panels dock in.</summary>
        public ContainerControl Form { get; set; }

        /// <summary>The panels' images (an ImageList); a panel's ImageIndex shows on its tab.</summary>
        public object Images { get; set; }
        public DockPanelCollection Panels { get { return panels; } }

        /// <summary>Adds a new panel docked at that edge of the form.</summary>
        public DockPanel AddPanel(DockingStyle dock)
        {
            DockPanel panel = new DockPanel { DockManager = this, Size = new Size(220, 200) };
            switch (dock)
            {
                case DockingStyle.Left: panel.Dock = DockStyle.Left; break;
                case DockingStyle.Right: panel.Dock = DockStyle.Right; break;
                default: panel.Dock = DockStyle.None; break;
            }
            panels.Add(panel);
            if (Form != null)
            {
                Form.Controls.Add(panel);
                // WinForms docks from the last child to the first: the panel goes just after the filling control, so it
                // docks inside the ribbon and status bar and outside the filling control
                Control fill = Form.Controls.Cast<Control>().FirstOrDefault(c => c.Dock == DockStyle.Fill && c != panel);
                Form.Controls.SetChildIndex(panel, fill == null ? 0 : Form.Controls.GetChildIndex(fill) + 1);
            }
            return panel;
        }
    }
}
