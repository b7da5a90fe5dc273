// Stands in for DevExpress.XtraTab (DevExpress WinForms suite): the tab control is a WinForms TabControl of XtraTabPages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage(string text) : base(text) { }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage Page { get; private set; }
        public XtraTabPage PrevPage { get; private set; }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly TabControl.TabPageCollection pages;
        private readonly Action changed;

        internal XtraTabPageCollection(TabControl.TabPageCollection pages, Action changed)
        {
            this.pages = pages;
            this.changed = changed;
        }

        public XtraTabPage this[int index] { get { return (XtraTabPage)pages[index]; } }

        public XtraTabPage Add(string text)
        {
            XtraTabPage page = new XtraTabPage(text);
            Add(page);
            return page;
        }

        private void Add(XtraTabPage page) { pages.Add(page); changed(); }
        public void Clear() { pages.Clear(); changed(); }

        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.OfType<XtraTabPage>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A TabControl that announces the page change with the previous and new page.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage current;
        private object images;

        public XtraTabControl()
        {
            // the page shown after pages are added or removed is the current one, without a change being announced
            TabPages = new XtraTabPageCollection(base.TabPages, () => current = SelectedTabPage);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public new XtraTabPageCollection TabPages { get; private set; }

        /// <summary>True between BeginInit and EndInit.</summary>
        public bool IsLoading { get; private set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>The page images (an ImageList); a page's ImageIndex picks its image.</summary>
        public object Images
        {
            get { return images; }
            set
            {
                images = value;
                // Only an ImageList reaches the underlying TabControl's page images. Any other
                // value is kept but gives the pages no images, including an ImageCollection, which
                // the suite also accepts here.
                ImageList = value as ImageList;
            }
        }

        public void BeginInit() { IsLoading = true; }
        public void EndInit() { IsLoading = false; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage previous = current;
            current = SelectedTabPage;
            if (previous == current) return;
            TabPageChangedEventHandler h = SelectedPageChanged;
            if (h != null) h(this, new TabPageChangedEventArgs(previous, current));
        }
    }
}
