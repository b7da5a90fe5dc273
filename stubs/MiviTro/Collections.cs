// Stands in for the MiviTro CAD engine: the collections of a document (entities, layouts, blocks, layers, styles, selections).
using System;
using System.Collections;
using System.Collections.Generic;
using MiviTro.Geometry;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.vdCollections
{
    /// <summary>The figures of a layout or a block (or a free list when it has no owner).</summary>
    public class vdEntities : IEnumerable<vdFigure>, IEnumerable
    {
        private readonly List<vdFigure> items = new List<vdFigure>();
        private readonly vdPrimary owner;

        internal vdEntities() { }
        internal vdEntities(vdPrimary owner) { this.owner = owner; }

        public int Count => items.Count;
        public vdFigure this[int index] => items[index];

        public bool AddItem(vdFigure fig) => InsertAt(items.Count, fig);
        public bool Add(vdFigure fig) => AddItem(fig);

        internal bool InsertAt(int index, vdFigure fig)
        {
            if (fig == null || items.Contains(fig)) return false;
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), fig);
            if (owner == null) return true;
            fig.Owner = this;
            fig.Deleted = false;
            var doc = owner.Document ?? fig.Document;
            if (doc == null) return true;
            fig.Register(doc);
            if (fig is vdInsert ins) foreach (vdAttrib a in ins.Attributes) a.Register(doc);
            doc.IsModified = true;
            doc.RaiseAfterAddItem(fig);
            return true;
        }

        public bool RemoveItem(vdFigure fig)
        {
            bool removed = items.Remove(fig);
            if (removed && owner != null) { fig.Owner = null; if (owner.Document != null) { owner.Document.IsModified = true; owner.Document.Invalidate(); } }
            return removed;
        }

        public int IndexOf(vdFigure fig) => items.IndexOf(fig);

        /// <summary>Moves the figure to the front (drawn last) or, when toFront is false, to the back (drawn first).</summary>
        public bool ChangeOrder(vdFigure fig, bool toFront)
        {
            if (!items.Remove(fig)) return false;
            if (toFront) items.Add(fig); else items.Insert(0, fig);
            return true;
        }

        /// <summary>The box around the figures; visibleOnly skips hidden ones, withAttributeDefinitions counts attribute definitions.</summary>
        public Box GetBoundingBox(bool visibleOnly, bool withAttributeDefinitions)
        {
            var b = new Box();
            foreach (var f in items)
            {
                if (visibleOnly && !f.IsVisible) continue;
                if (!withAttributeDefinitions && f is vdAttribDef) continue;
                b.AddBox(f.BoundingBox);
            }
            return b;
        }

        public IEnumerator<vdFigure> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Base of the named tables of a document.</summary>
    public abstract class vdNamedTable<T> : IEnumerable<T> where T : vdPrimary
    {
        protected readonly List<T> items = new List<T>();
        internal vdDocument Document { get; set; }
        internal abstract string NameOf(T item);
        public int Count => items.Count;
        public T FindName(string name) => items.Find(i => string.Equals(NameOf(i), name, StringComparison.OrdinalIgnoreCase));
        internal void AddExisting(T item) { item.Register(Document); items.Add(item); }
        internal void Clear() { items.Clear(); }
        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class vdLayers : vdNamedTable<vdLayer>
    {
        internal override string NameOf(vdLayer i) => i.Name;
        public vdLayer Add(string name) => Add(name, null);
        internal vdLayer Add(string name, vdLayer like)
        {
            var l = FindName(name);
            if (l != null) return l;
            l = new vdLayer { Name = name };
            if (like != null) { l.PenColor = like.PenColor.Copy(); l.Frozen = like.Frozen; }
            AddExisting(l);
            return l;
        }
    }

    public class vdTextstyles : vdNamedTable<vdTextstyle>
    {
        internal override string NameOf(vdTextstyle i) => i.Name;
        public vdTextstyle Add(string name) => Add(name, null);
        internal vdTextstyle Add(string name, vdTextstyle like)
        {
            var t = FindName(name);
            if (t != null) return t;
            t = new vdTextstyle { Name = name };
            if (like != null) { t.FontFile = like.FontFile; t.Height = like.Height; t.WidthFactor = like.WidthFactor; }
            AddExisting(t);
            return t;
        }
    }

    public class vdLineTypes : vdNamedTable<vdLineType>
    {
        internal override string NameOf(vdLineType i) => i.Name;
        public vdLineType Add(string name) => Add(name, null);
        internal vdLineType Add(string name, vdLineType like)
        {
            var t = FindName(name);
            if (t != null) return t;
            t = new vdLineType { Name = name };
            if (like != null) { t.Description = like.Description; t.DashPixels = like.DashPixels; }
            AddExisting(t);
            return t;
        }
    }

    public class vdBlocks : vdNamedTable<vdBlock>
    {
        internal override string NameOf(vdBlock i) => i.Name;
        public vdBlock Add(string name)
        {
            var b = FindName(name);
            if (b != null) return b;
            b = new vdBlock { Name = name };
            AddExisting(b);
            return b;
        }

        /// <summary>This document's block of the same name, copied in from another document if missing.</summary>
        internal vdBlock CopyFrom(vdBlock other)
        {
            if (other.Document == Document && items.Contains(other)) return other;
            var b = FindName(other.Name);
            if (b != null) return b;
            b = new vdBlock { Name = other.Name, IsXref = other.IsXref, Origin = new gPoint(other.Origin) };
            AddExisting(b);
            foreach (vdFigure f in other.Entities) b.Entities.AddItem((vdFigure)f.Clone(Document));
            return b;
        }
    }

    /// <summary>The paper layouts of a document; FindName also finds the model by its name "Model".</summary>
    public class vdLayouts : IEnumerable<vdLayout>, IEnumerable
    {
        private readonly List<vdLayout> items = new List<vdLayout>();
        internal vdDocument Document { get; set; }
        public int Count => items.Count;

        public vdLayout FindName(string name)
        {
            if (Document != null && string.Equals(name, Document.Model.Name, StringComparison.OrdinalIgnoreCase)) return Document.Model;
            return items.Find(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public vdLayout Add(string name)
        {
            var l = FindName(name);
            if (l != null) return l;
            l = new vdLayout { Name = name };
            AddExisting(l);
            Document?.RaiseAfterAddItem(l);
            Document?.RaiseModify(this, "");
            return l;
        }

        internal void AddExisting(vdLayout l) { l.Register(Document); items.Add(l); }
        internal void Clear() { items.Clear(); }
        public IEnumerator<vdLayout> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The attributes of an insert.</summary>
    public class vdAttribs : IEnumerable<vdAttrib>, IEnumerable
    {
        private readonly List<vdAttrib> items = new List<vdAttrib>();
        public int Count => items.Count;
        public vdAttrib this[int index] => items[index];
        public void AddItem(vdAttrib a) { if (a != null) items.Add(a); }
        internal vdAttrib FindTag(string tag) => items.Find(a => string.Equals(a.TagString, tag, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<vdAttrib> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The named selections of a document.</summary>
    public class vdSelections : IEnumerable<vdSelection>, IEnumerable
    {
        private readonly List<vdSelection> items = new List<vdSelection>();
        internal vdDocument Document { get; set; }
        public vdSelection FindName(string name) => items.Find(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        public vdSelection Add(string name)
        {
            var s = FindName(name);
            if (s != null) return s;
            s = new vdSelection(name);
            s.SetUnRegisterDocument(Document);
            items.Add(s);
            return s;
        }
        public IEnumerator<vdSelection> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A set of figures of a document.</summary>
    public class vdSelection : vdPrimary, IEnumerable<vdFigure>, IEnumerable
    {
        public enum AddItemCheck { Nochecking }

        private readonly List<vdFigure> items = new List<vdFigure>();

        public vdSelection() { }
        public vdSelection(string name) { Name = name; }

        public string Name { get; set; }
        public int Count => items.Count;
        public vdFigure this[int index] => items[index];

        public void RemoveAll() { items.Clear(); }

        /// <summary>Adds a figure; checkExist skips one already in.</summary>
        public bool AddItem(vdFigure fig, bool checkExist, AddItemCheck check)
        {
            if (fig == null) return false;
            if (checkExist && items.Contains(fig)) return false;
            items.Add(fig);
            return true;
        }

        internal bool Remove(vdFigure fig) => items.Remove(fig);

        /// <summary>Adds the figures of the document's active layout: all, or the visible ones (points: unused window corners).</summary>
        public void Select(RenderSelect.SelectingMode mode, Vertexes points)
        {
            var lay = Document?.ActiveLayOut;
            if (lay == null) return;
            foreach (vdFigure f in lay.Entities)
                if (mode == RenderSelect.SelectingMode.All || f.IsVisible) AddItem(f, true, AddItemCheck.Nochecking);
        }

        /// <summary>Replaces the content with the figures of the active layout that pass the filter.</summary>
        public void FilterSelect(vdFilterObject filter)
        {
            items.Clear();
            var lay = Document?.ActiveLayOut;
            if (lay == null) return;
            foreach (vdFigure f in lay.Entities)
                if (filter == null || filter.Accepts(f)) items.Add(f);
        }

        public Box GetBoundingBox()
        {
            var b = new Box();
            foreach (var f in items) b.AddBox(f.BoundingBox);
            return b;
        }

        public IEnumerator<vdFigure> GetEnumerator() => new List<vdFigure>(items).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
