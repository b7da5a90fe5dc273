// Stands in for DevExpress.XtraLayout (DevExpress WinForms suite): the layout control is a WinForms panel; its groups
// become panels or group boxes, a tabbed group a TabControl with one tab page per group, and each item places its control
// (with its caption label) where the designer put it, stretched with the panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AutoSize }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>An item of a layout: its place (Location, Size) is in the coordinates of its group's content.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string text;

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        /// <summary>
        /// AllowHotTrack is only stored and nothing reads it, unlike DevExpress, where it makes the
        /// layout highlight the item under the mouse pointer.
        /// </summary>
        public bool AllowHotTrack { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public XtraLayout.Utils.Padding Padding { get; set; } = new XtraLayout.Utils.Padding(2);
        public LayoutGroup Parent { get; internal set; }

        public virtual string Text
        {
            get { return text ?? Name; }
            set { text = value; OnTextChanged(); }
        }

        internal Rectangle DesignBounds { get { return new Rectangle(Location, Size); } }

        protected virtual void OnTextChanged() { }

        /// <summary>Creates what shows this item in the container (once).</summary>
        internal abstract void Realize(Control container, LayoutControl owner);

        /// <summary>Puts what shows this item at these bounds of its container.</summary>
        internal abstract void Place(Rectangle bounds);

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Places one control, with its caption at its left.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Label label;
        private bool contentVisible = true;
        private int designHeight;

        public Control Control { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        public bool ContentVisible
        {
            get { return contentVisible; }
            set { contentVisible = value; if (Control != null && label != null) Control.Visible = value; }
        }

        private bool ShowsText { get { return TextVisible && !string.IsNullOrEmpty(Text) && Text != Name; } }

        protected override void OnTextChanged()
        {
            if (label != null) label.Text = Text;
        }

        internal override void Realize(Control container, LayoutControl owner)
        {
            if (Control == null) return;
            if (designHeight == 0) designHeight = Control.Height;
            if (Control.Parent != container)
            {
                if (Control.Parent != null) Control.Parent.Controls.Remove(Control);
                container.Controls.Add(Control);
            }
            Control.Visible = contentVisible;
            if (ShowsText && label == null)
            {
                label = new Label { Text = Text, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
                container.Controls.Add(label);
            }
        }

        internal override void Place(Rectangle bounds)
        {
            if (Control == null) return;
            Rectangle r = Rectangle.FromLTRB(bounds.Left + Padding.Left, bounds.Top + Padding.Top,
                bounds.Right - Padding.Right, bounds.Bottom - Padding.Bottom);
            if (label != null)
            {
                int textWidth = TextAlignMode == TextAlignModeItem.AutoSize || TextSize.Width <= 0
                    ? TextRenderer.MeasureText(Text, label.Font).Width + 2
                    : TextSize.Width;
                int editHeight = Math.Min(r.Height, Math.Max(Control.PreferredSize.Height, 20));
                label.SetBounds(r.X, r.Y, textWidth, editHeight);
                int left = r.X + textWidth + TextToControlDistance;
                r = new Rectangle(left, r.Y, Math.Max(r.Right - left, 10), r.Height);
            }
            // one-line controls (buttons, text boxes, combo boxes, check boxes, spin boxes) keep their own height
            bool oneLine = Control is ButtonBase || Control is ComboBox || Control is UpDownBase
                || Control is TextBoxBase && !((TextBoxBase)Control).Multiline;
            if (oneLine && designHeight > 0 && r.Height > designHeight) r.Height = designHeight;
            Control.Bounds = r;
        }
    }

    /// <summary>Empty room in a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        /// <summary>
        /// SplitterItem inherits these empty bodies, so it shows no bar and cannot be dragged,
        /// unlike DevExpress, where the user drags a splitter item to resize the items on either
        /// side of it.
        /// </summary>
        internal override void Realize(Control container, LayoutControl owner) { }
        internal override void Place(Rectangle bounds) { }
    }

    /// <summary>A bar between items; the items beside it keep their share of the room.</summary>
    public class SplitterItem : EmptySpaceItem
    {
    }

    public class LayoutGroupItemCollection : DXCollection<BaseLayoutItem>
    {
        private readonly LayoutGroup group;

        internal LayoutGroupItemCollection(LayoutGroup group) { this.group = group; }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Parent = group;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// A group of items: a group box with its caption, or (GroupBordersVisible = false) a plain panel; as a page of a
    /// tabbed group, a tab page. Its items keep their design places, scaled to the room the group gets.
    /// </summary>
    public class LayoutGroup : BaseLayoutItem
    {
        private readonly LayoutGroupItemCollection items;
        private bool enabled = true;
        private Control container;

        public LayoutGroup()
        {
            items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get { return items; } }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool AllowCustomizeChildren { get; set; } = true;

        /// <summary>A disabled group disables every control in it.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (container != null) container.Enabled = value; }
        }

        /// <summary>The control that shows the group (a panel, group box or tab page) once realized.</summary>
        internal Control Container { get { return container; } }

        protected override void OnTextChanged()
        {
            if (container != null && (container is GroupBox || container is TabPage)) container.Text = Text;
        }

        internal override void Realize(Control parent, LayoutControl owner)
        {
            if (container == null)
            {
                if (GroupBordersVisible) container = new GroupBox { Text = TextVisible ? Text : string.Empty };
                else container = new Panel();
                parent.Controls.Add(container);
            }
            RealizeAsContent(container, owner);
        }

        /// <summary>Shows the group's items in a control made by someone else (the layout control, a tab page).</summary>
        internal void RealizeAsContent(Control content, LayoutControl owner)
        {
            container = content;
            container.Enabled = enabled;
            foreach (BaseLayoutItem item in items) item.Realize(container, owner);
            container.Resize -= ContainerResize;
            container.Resize += ContainerResize;
        }

        internal override void Place(Rectangle bounds)
        {
            if (container != null && !(container is TabPage) && !(container is LayoutControl)) container.Bounds = bounds;
            PlaceItems();
        }

        private void ContainerResize(object sender, EventArgs e) { PlaceItems(); }

        /// <summary>Scales the design places of the items to the room of the container.</summary>
        internal void PlaceItems()
        {
            if (container == null || items.Count == 0) return;
            Rectangle room = container.DisplayRectangle;
            if (container is GroupBox) room = Rectangle.FromLTRB(room.Left + 2, room.Top + 2, room.Right - 2, room.Bottom - 2);
            int designWidth = Math.Max(1, items.Max(i => i.Location.X + i.Size.Width));
            int designHeight = Math.Max(1, items.Max(i => i.Location.Y + i.Size.Height));
            // Every item's design rectangle is scaled by the same two factors, unlike DevExpress,
            // which sizes items by their own size constraints. For example, a design width of 400
            // in a room 600 wide gives sx = 1.5, so an item at X 100 with width 200 is placed at
            // room.X + 150 with width 450 - 150 = 300.
            double sx = (double)room.Width / designWidth;
            double sy = (double)room.Height / designHeight;
            foreach (BaseLayoutItem item in items)
            {
                Rectangle d = item.DesignBounds;
                int x = room.X + (int)Math.Round(d.X * sx);
                int y = room.Y + (int)Math.Round(d.Y * sy);
                int w = (int)Math.Round(d.Right * sx) - (int)Math.Round(d.X * sx);
                int h = (int)Math.Round(d.Bottom * sy) - (int)Math.Round(d.Y * sy);
                // single-line items keep their height
                if (item is LayoutControlItem && d.Height <= 30) h = Math.Min(d.Height, Math.Max(h, 1));
                item.Place(new Rectangle(x, y, Math.Max(w, 1), Math.Max(h, 1)));
            }
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
    }

    public class TabbedGroupsCollection : DXCollection<LayoutGroup>
    {
        public void AddRange(BaseLayoutItem[] pages)
        {
            foreach (BaseLayoutItem page in pages) Add((LayoutGroup)page);
        }
    }

    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public delegate void LayoutTabPageChangingEventHandler(object sender, LayoutTabPageChangingEventArgs e);

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutGroup prevPage, LayoutGroup page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public LayoutGroup Page { get; private set; }
        public LayoutGroup PrevPage { get; private set; }
    }

    public class LayoutTabPageChangingEventArgs : CancelEventArgs
    {
        public LayoutTabPageChangingEventArgs(LayoutGroup prevPage, LayoutGroup page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public LayoutGroup Page { get; private set; }
        public LayoutGroup PrevPage { get; private set; }
    }

    /// <summary>Groups shown one at a time on the tab pages of a TabControl. Changing is asked first and can be cancelled.</summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        private readonly TabbedGroupsCollection tabPages = new TabbedGroupsCollection();
        private TabControl tabs;
        private LayoutGroup selected;
        private bool realizing;

        public event LayoutTabPageChangedEventHandler SelectedPageChanged;
        public event LayoutTabPageChangingEventHandler SelectedPageChanging;

        public TabbedGroupsCollection TabPages { get { return tabPages; } }

        public LayoutGroup SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (tabs == null) { selected = value; return; }
                TabPage page = value == null ? null : value.Container as TabPage;
                if (page != null && tabs.SelectedTab != page) tabs.SelectedTab = page;
            }
        }

        public int SelectedTabPageIndex
        {
            get { return selected == null ? -1 : tabPages.IndexOf(selected); }
            set { SelectedTabPage = value >= 0 && value < tabPages.Count ? tabPages[value] : null; }
        }

        internal override void Realize(Control container, LayoutControl owner)
        {
            if (tabs != null) return;
            realizing = true;
            try
            {
                tabs = new TabControl();
                container.Controls.Add(tabs);
                foreach (LayoutGroup group in tabPages)
                {
                    group.Parent = null;
                    TabPage page = new TabPage(group.Text);
                    tabs.TabPages.Add(page);
                    group.RealizeAsContent(page, owner);
                }
                if (selected == null && tabPages.Count > 0) selected = tabPages[0];
                if (selected != null && selected.Container is TabPage) tabs.SelectedTab = (TabPage)selected.Container;
            }
            finally
            {
                realizing = false;
            }
            tabs.Selecting += TabsSelecting;
            tabs.Selected += TabsSelected;
        }

        internal override void Place(Rectangle bounds)
        {
            if (tabs == null) return;
            tabs.Bounds = bounds;
            foreach (LayoutGroup group in tabPages) group.PlaceItems();
        }

        private LayoutGroup GroupOf(TabPage page)
        {
            return tabPages.FirstOrDefault(g => g.Container == page);
        }

        private void TabsSelecting(object sender, TabControlCancelEventArgs e)
        {
            if (realizing) return;
            LayoutGroup next = GroupOf(e.TabPage);
            if (next == selected) return;
            LayoutTabPageChangingEventArgs args = new LayoutTabPageChangingEventArgs(selected, next);
            LayoutTabPageChangingEventHandler h = SelectedPageChanging;
            if (h != null) h(this, args);
            if (args.Cancel) e.Cancel = true;
        }

        private void TabsSelected(object sender, TabControlEventArgs e)
        {
            if (realizing) return;
            LayoutGroup previous = selected;
            selected = GroupOf(e.TabPage);
            if (selected == previous) return;
            LayoutTabPageChangedEventHandler h = SelectedPageChanged;
            if (h != null) h(this, new LayoutTabPageChangedEventArgs(previous, selected));
        }
    }

    /// <summary>The layout area: a panel that lays its Root group out over its whole client area.</summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private bool initializing;
        private bool realized;

        public LayoutControl()
        {
            OptionsCustomizationForm = new OptionsCustomizationForm();
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; private set; }

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value; realized = false; if (!initializing) Realize(); }
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            Realize();
        }

        /// <summary>Builds the panels, group boxes and tab pages of the layout and places every control.</summary>
        private void Realize()
        {
            if (realized || root == null) return;
            realized = true;
            root.RealizeAsContent(this, this);
            root.PlaceItems();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            Realize();
            base.OnHandleCreated(e);
        }
    }
}
