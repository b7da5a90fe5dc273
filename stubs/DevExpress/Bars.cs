// Stands in for DevExpress.XtraBars (DevExpress WinForms suite): bar items, links, menus. Each link is drawn as a
// WinForms ToolStripItem in the strip, ribbon group, status bar or context menu that holds it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// This stub has only Always and Never, while the DevExpress enum also has OnlyInCustomizing
    /// and OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    /// <summary>A keyboard shortcut of a bar item: one key combination, or two pressed one after the other.</summary>
    public class BarShortcut
    {
        /// <summary>
        /// Empty is internal here, but the suite's BarShortcut.Empty is public.
        /// </summary>
        internal static readonly BarShortcut Empty = new BarShortcut(Keys.None);

        public BarShortcut(Keys key) : this(key, Keys.None) { }

        public BarShortcut(Keys key1, Keys key2)
        {
            Key = key1;
            SecondKey = key2;
        }

        /// <summary>
        /// Key, SecondKey and IsExist are internal in this stub, unlike DevExpress, where they are
        /// public properties.
        /// </summary>
        internal Keys Key { get; private set; }
        internal Keys SecondKey { get; private set; }
        internal bool IsExist { get { return Key != Keys.None; } }

        public override string ToString()
        {
            if (!IsExist) return string.Empty;
            KeysConverter c = new KeysConverter();
            return SecondKey == Keys.None ? c.ConvertToString(Key) : c.ConvertToString(Key) + ", " + c.ConvertToString(SecondKey);
        }
    }

    public class BarItemImageOptions
    {
        private readonly BarItem owner;
        private Image image, largeImage;
        private SvgImage svgImage;

        internal BarItemImageOptions(BarItem owner) { this.owner = owner; }

        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public Image Image { get { return image; } set { image = value; owner.UpdateLinks(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; owner.UpdateLinks(); } }
        public SvgImage SvgImage { get { return svgImage; } set { svgImage = value; owner.UpdateLinks(); } }
    }

    /// <summary>A command shown by its links; clicking a link raises ItemClick.</summary>
    public abstract class BarItem : Component
    {
        private string caption = string.Empty;
        private string hint;
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private Image glyph, largeGlyph;
        private SuperToolTip superTip;
        private BarShortcut itemShortcut = BarShortcut.Empty;
        internal readonly List<BarItemLink> links = new List<BarItemLink>();

        protected BarItem()
        {
            ImageOptions = new BarItemImageOptions(this);
        }

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; }
        public int Id { get; set; }
        public BarManager Manager { get; set; }
        public BarItemImageOptions ImageOptions { get; private set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public DefaultBoolean ShowItemShortcut { get; set; }

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; UpdateLinks(); } }
        public string Hint { get { return hint; } set { hint = value; UpdateLinks(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; UpdateLinks(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateLinks(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; UpdateLinks(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; UpdateLinks(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; UpdateLinks(); } }
        public BarShortcut ItemShortcut { get { return itemShortcut; } set { itemShortcut = value ?? BarShortcut.Empty; UpdateLinks(); } }

        internal bool IsShown { get { return visibility == BarItemVisibility.Always; } }

        /// <summary>Raises ItemClick as a click on the item's first link would.</summary>
        public void PerformClick()
        {
            OnClick(links.Count > 0 ? links[0] : null);
        }

        /// <summary>Repaints the item's links now.</summary>
        public void Refresh()
        {
            UpdateLinks();
            foreach (BarItemLink link in links)
            {
                ToolStrip strip = link.StripItem == null ? null : link.StripItem.Owner;
                if (strip != null && strip.IsHandleCreated) strip.Update();
            }
        }

        internal void OnClick(BarItemLink link)
        {
            if (!enabled) return;
            ItemClickEventHandler h = ItemClick;
            if (h != null) h((object)Manager ?? this, new ItemClickEventArgs(this, link));
        }

        internal void UpdateLinks()
        {
            foreach (BarItemLink link in links)
                if (link.StripItem != null) Apply(link, link.StripItem);
        }

        internal virtual ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripButton b = new ToolStripButton();
            b.Click += delegate { OnClick(link); };
            return b;
        }

        internal virtual void Apply(BarItemLink link, ToolStripItem item)
        {
            item.Text = caption;
            item.Enabled = enabled;
            item.Visible = IsShown;
            string tip = superTip != null ? superTip.ToString() : hint;
            if (itemShortcut.IsExist && ShowItemShortcut != DefaultBoolean.False)
                tip = (string.IsNullOrEmpty(tip) ? caption : tip) + " (" + itemShortcut + ")";
            item.ToolTipText = tip;
            bool large = link.Large && (RibbonStyle & RibbonItemStyles.Large) != 0
                || link.Large && RibbonStyle == RibbonItemStyles.Default && (largeGlyph ?? ImageOptions.LargeImage) != null;
            Image img = large ? (largeGlyph ?? ImageOptions.LargeImage ?? glyph ?? ImageOptions.Image)
                              : (glyph ?? ImageOptions.Image ?? largeGlyph ?? ImageOptions.LargeImage);
            item.Image = img;
            item.DisplayStyle = img == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            item.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            item.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            if (manager != null) manager.Items.Add(this);
        }
    }

    /// <summary>A text shown in a bar or status bar.</summary>
    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripLabel l = new ToolStripLabel();
            l.Click += delegate { OnClick(link); };
            return l;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        internal BarItem Item { get; private set; }
    }

    public class LinksInfo : DXCollection<LinkPersistInfo>
    {
    }

    /// <summary>A drop-down of other items.</summary>
    public class BarSubItem : BarItem
    {
        private readonly LinksInfo linksPersistInfo = new LinksInfo();
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public BarSubItem()
        {
            linksPersistInfo.CollectionChanged += delegate
            {
                itemLinks.Clear();
                foreach (LinkPersistInfo info in linksPersistInfo) itemLinks.Add(info.Item);
            };
        }

        public LinksInfo LinksPersistInfo { get { return linksPersistInfo; } }

        internal override ToolStripItem CreateStripItem(BarItemLink link)
        {
            ToolStripDropDownButton b = new ToolStripDropDownButton();
            List<BarItemLink> shownLinks = new List<BarItemLink>();
            b.DropDownOpening += delegate
            {
                // the drop-down shows the current links each time it opens
                foreach (BarItemLink old in shownLinks) old.Detach();
                shownLinks.Clear();
                b.DropDownItems.Clear();
                foreach (BarItemLink sub in itemLinks)
                {
                    BarItemLink shown = new BarItemLink(sub.Item, sub.BeginGroup, false);
                    shownLinks.Add(shown);
                    if (shown.BeginGroup && b.DropDownItems.Count > 0) b.DropDownItems.Add(new ToolStripSeparator());
                    b.DropDownItems.Add(shown.Attach());
                }
            };
            b.DropDownItems.Add(new ToolStripMenuItem());
            return b;
        }
    }

    /// <summary>One place where an item is shown.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup, bool large)
        {
            Item = item;
            BeginGroup = beginGroup;
            Large = large;
        }

        public BarItem Item { get; private set; }
        internal bool BeginGroup { get; private set; }
        internal bool Large { get; private set; }
        internal ToolStripItem StripItem { get; private set; }

        internal ToolStripItem Attach()
        {
            StripItem = Item.CreateStripItem(this);
            Item.links.Add(this);
            Item.Apply(this, StripItem);
            return StripItem;
        }

        internal void Detach()
        {
            Item.links.Remove(this);
            StripItem = null;
        }
    }

    /// <summary>The links of a group, menu or bar. When a ToolStrip item list is attached, each link is drawn in it.</summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private ToolStripItemCollection target;
        private bool large;

        internal event EventHandler Changed;

        internal void AttachTo(ToolStripItemCollection items, bool largeItems)
        {
            target = items;
            large = largeItems;
        }

        public BarItemLink Add(BarItem item) { return Add(item, false); }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, beginGroup, large);
            links.Add(link);
            if (target != null)
            {
                if (beginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(link.Attach());
            }
            OnChanged();
            return link;
        }

        private void Remove(BarItemLink link)
        {
            if (!links.Remove(link)) return;
            if (target != null && link.StripItem != null) target.Remove(link.StripItem);
            link.Detach();
            OnChanged();
        }

        internal void Clear()
        {
            foreach (BarItemLink link in links.ToArray()) Remove(link);
            if (target != null) target.Clear();
        }

        public IEnumerator<BarItemLink> GetEnumerator() { return links.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        private void OnChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class BarManagerItems : DXCollection<BarItem>
    {
        private readonly BarManager manager;

        internal BarManagerItems(BarManager manager) { this.manager = manager; }

        protected override void InsertItem(int index, BarItem item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }

    /// <summary>Owns the bar items of a form and runs their keyboard shortcuts.</summary>
    public class BarManager : Component, IDXMenuManager
    {
        private readonly BarManagerItems items;
        private Keys pendingChord = Keys.None;

        public BarManager()
        {
            items = new BarManagerItems(this);
        }

        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public Control Form { get; set; }
        public BarManagerItems Items { get { return items; } }
        /// <summary>Runs the item whose shortcut the key completes; true when one ran.</summary>
        internal bool ProcessShortcut(IEnumerable<BarItem> candidates, Keys keyData)
        {
            Keys chord = pendingChord;
            pendingChord = Keys.None;
            foreach (BarItem item in candidates)
            {
                BarShortcut s = item.ItemShortcut;
                if (!s.IsExist || !item.Enabled || !item.IsShown) continue;
                bool hit = s.SecondKey == Keys.None ? s.Key == keyData : chord == s.Key && s.SecondKey == keyData;
                if (hit) { item.PerformClick(); return true; }
            }
            if (candidates.Any(i => i.ItemShortcut.SecondKey != Keys.None && i.ItemShortcut.Key == keyData))
            {
                pendingChord = keyData;
                return true;
            }
            return false;
        }
    }

    /// <summary>A context menu of bar items.</summary>
    public class PopupMenu : Component
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public PopupMenu(BarManager manager)
        {
            itemLinks.AttachTo(menu.Items, false);
            Manager = manager;
        }

        public BarManager Manager { get; set; }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint) { menu.Show(screenPoint); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
