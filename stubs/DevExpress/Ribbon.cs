// Stands in for DevExpress.XtraBars.Ribbon (DevExpress WinForms suite): the ribbon is a WinForms TabControl docked at
// the top of its form; each page is a tab page, each group a group box holding a ToolStrip with the group's links.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1 }

    public class RibbonBarItems : DXCollection<BarItem>
    {
        private readonly RibbonControl ribbon;

        internal RibbonBarItems(RibbonControl ribbon) { this.ribbon = ribbon; }

        protected override void InsertItem(int index, BarItem item)
        {
            item.Manager = ribbon.Manager;
            base.InsertItem(index, item);
        }
    }

    public class RibbonPageCollection : IEnumerable<RibbonPage>
    {
        private readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }

        /// <summary>The page with that caption, or null.</summary>
        public RibbonPage this[string text] { get { return this.FirstOrDefault(p => p.Text == text); } }

        public void Add(RibbonPage page) { ribbon.TabPages.Add(page); }
        public void AddRange(RibbonPage[] pages) { foreach (RibbonPage p in pages) Add(p); }

        public IEnumerator<RibbonPage> GetEnumerator() { return ribbon.TabPages.OfType<RibbonPage>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A ribbon page: a tab page whose groups stand side by side.</summary>
    public class RibbonPage : TabPage
    {
        private readonly FlowLayoutPanel flow = new FlowLayoutPanel();

        public RibbonPage() : this(string.Empty) { }

        public RibbonPage(string text)
        {
            Text = text;
            flow.Dock = DockStyle.Fill;
            flow.WrapContents = false;
            flow.AutoScroll = false;
            flow.Padding = new System.Windows.Forms.Padding(0);
            Controls.Add(flow);
            Groups = new RibbonPageGroupCollection(flow);
        }

        public RibbonPageGroupCollection Groups { get; private set; }
    }

    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        private readonly Control host;

        internal RibbonPageGroupCollection(Control host) { this.host = host; }

        public RibbonPageGroup this[int index] { get { return (RibbonPageGroup)host.Controls[index]; } }

        public void Add(RibbonPageGroup group) { host.Controls.Add(group); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (RibbonPageGroup g in groups) Add(g); }

        public IEnumerator<RibbonPageGroup> GetEnumerator() { return host.Controls.OfType<RibbonPageGroup>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A ribbon group: a group box with a ToolStrip holding the group's links; it takes the width its links need.</summary>
    public class RibbonPageGroup : GroupBox
    {
        private readonly ToolStrip strip = new ToolStrip();
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public RibbonPageGroup() : this(string.Empty) { }

        public RibbonPageGroup(string text)
        {
            Text = text;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Dock = DockStyle.Fill;
            strip.CanOverflow = true;
            strip.AutoSize = false;
            strip.RenderMode = ToolStripRenderMode.System;
            Controls.Add(strip);
            itemLinks.AttachTo(strip.Items, true);
            itemLinks.Changed += delegate { FitWidth(); };
            strip.LayoutCompleted += delegate { FitWidth(); };
            Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            Dock = DockStyle.None;
            Width = 60;
            Height = GroupHeight;
        }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }

        private void FitWidth()
        {
            int width = 8;
            foreach (ToolStripItem item in strip.Items)
                if (item.Available) width += item.GetPreferredSize(Size.Empty).Width + item.Margin.Horizontal;
            int textWidth = TextRenderer.MeasureText(Text ?? string.Empty, Font).Width + 16;
            int w = Math.Max(Math.Max(width, textWidth), 40);
            if (w != Width) Width = w;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            FitWidth();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // groups keep the ribbon's height, whatever a form's scaling asks
            base.SetBoundsCore(x, y, width, GroupHeight, specified);
        }

        internal const int GroupHeight = 84;
    }

    public class RibbonQuickAccessToolbar
    {
        /// <summary>
        /// This flag is only stored in this stub, while in DevExpress it shows or hides the quick
        /// access toolbar's customize button.
        /// </summary>
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>The ribbon: a TabControl of pages docked at the top of the form, with a fixed height.</summary>
    public class RibbonControl : TabControl, ISupportInitialize, IDXMenuManager
    {
        private const int RibbonHeight = 118;
        private readonly BarManager manager = new BarManager();

        public RibbonControl()
        {
            Items = new RibbonBarItems(this);
            Pages = new RibbonPageCollection(this);
            Toolbar = new RibbonQuickAccessToolbar();
            ExpandCollapseItem = new BarButtonItem { Caption = "Minimize the Ribbon" };
            SearchEditItem = new BarStaticItem { Visibility = BarItemVisibility.Never };
            Dock = DockStyle.Top;
            Height = RibbonHeight;
        }

        public BarManager Manager { get { return manager; } }
        public RibbonBarItems Items { get; private set; }
        public RibbonPageCollection Pages { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }
        public BarButtonItem ExpandCollapseItem { get; private set; }
        public BarItem SearchEditItem { get; private set; }
        public RibbonStatusBar StatusBar { get; set; }
        /// <summary>
        /// This value is only stored here, while DevExpress uses this counter when it gives newly
        /// added bar items their Id.
        /// </summary>
        public int MaxItemId { get; set; }
        /// <summary>
        /// This flag and the three below it are only stored in this stub, while in DevExpress they
        /// show or hide the matching ribbon buttons and menu items.
        /// </summary>
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowMoreCommandsButton { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // the ribbon sizes itself, whatever height a designer recorded
            base.SetBoundsCore(x, y, width, RibbonHeight, specified);
        }

        /// <summary>Every item the ribbon shows: its Items and the links of its pages.</summary>
        internal IEnumerable<BarItem> AllItems()
        {
            return Items.Concat(Pages.SelectMany(p => p.Groups).SelectMany(g => g.ItemLinks).Select(l => l.Item)).Distinct();
        }

        internal bool ProcessShortcut(Keys keyData)
        {
            return manager.ProcessShortcut(AllItems(), keyData);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The status bar under a ribbon form: a StatusStrip showing its links.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public RibbonStatusBar()
        {
            itemLinks.AttachTo(Items, false);
            Dock = DockStyle.Bottom;
            AutoSize = false;
            Height = BarHeight;
        }

        private const int BarHeight = 24;

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // shown even when empty, at its own height
            base.SetBoundsCore(x, y, width, BarHeight, specified);
        }

        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
    }

    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form) { this.form = form; }

        public Icon Icon { get { return form.Icon; } set { form.Icon = value; } }
    }

    /// <summary>A form with a ribbon and a status bar; it runs the ribbon items' shortcuts.</summary>
    public class RibbonForm : XtraEditors.XtraForm
    {
        /// <summary>
        /// This stub reads the ribbon only to run its shortcuts, while DevExpress also draws the
        /// ribbon in the form's title bar.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Ribbon != null && Ribbon.ProcessShortcut(keyData))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
