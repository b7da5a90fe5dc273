// Stands in for EntitySpaces (EntitySpaces.Core collections): rows of one table, loaded by query or raw SQL, edited through
// data binding (IBindingList, ListChanged, AllowNew/Edit/Delete), saved in one transaction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace EntitySpaces.Core
{
    public class esCollectionProps
    {
        private readonly esEntityCollectionBase coll;
        internal esCollectionProps(esEntityCollectionBase coll) { this.coll = coll; }

        public esDataConnection Connection { get { return coll.connection; } set { coll.connection = value ?? new esDataConnection(); } }
        public IEnumerable DeletedEntities { get { return coll.DeletedInternal; } }
        /// <summary>The table: Destination of the connection's provider map.</summary>
        public string Destination { get { return esSqlite.Destination(coll.MetaBase, coll.connection); } }
        public bool IsLazyLoadDisabled { get { return coll.lazyLoadDisabled; } set { coll.lazyLoadDisabled = value; } }
    }

    [Serializable]
    public abstract class esEntityCollectionBase : IEntityCollection, IEnumerable
    {
        internal esDataConnection connection = new esDataConnection();
        internal bool lazyLoadDisabled;

        public esCollectionProps es { get { return new esCollectionProps(this); } }

        internal abstract IMetadata MetaBase { get; }
        internal abstract IEnumerable DeletedInternal { get; }
        internal abstract void OnEntityChanged(esEntity entity);
        internal abstract void OnEntityDeleted(esEntity entity, bool wasAdded);
        internal abstract void SaveGraph(esScope scope, HashSet<object> seen);
        internal abstract bool IsGraphDirtyInternal(HashSet<object> seen);
        internal abstract IEnumerator GetEnumeratorBase();

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumeratorBase(); }

        public abstract bool IsDirty { get; }

        public virtual void Save()
        {
            using (esScope scope = esScope.Enter(connection))
            {
                SaveGraph(scope, new HashSet<object>());
                scope.Complete();
            }
        }

        esDataConnection IEntityCollection.Connection { get { return connection; } }
        protected esDataConnection Connection { get { return connection; } }
    }

    [Serializable]
    public abstract class esEntityCollection<T> : esEntityCollectionBase, IEnumerable<T>, IBindingList, ICancelAddNew, ITypedList
        where T : esEntity, new()
    {
        private readonly List<T> list = new List<T>();
        private readonly List<T> deleted = new List<T>();
        private List<T> view;                       // the Filter's rows, when a filter is set
        private IQueryable<T> filter;
        private readonly Dictionary<string, object> foreignKeys = new Dictionary<string, object>();
        private bool allowNew = true, allowEdit = true, allowDelete = true;

        [field: NonSerialized]
        public event ListChangedEventHandler ListChanged;

        protected virtual IMetadata Meta { get { return null; } }
        internal override IMetadata MetaBase { get { return Meta; } }
        internal override IEnumerable DeletedInternal { get { return deleted; } }

        protected virtual string GetCollectionName() { return GetType().Name; }
        protected virtual esDynamicQuery GetDynamicQuery() { return null; }
        protected virtual void HookupQuery(esDynamicQuery query) { }

        public string GetConnectionName() { return connection.Name; }

        /// <summary>Foreign-key values given to every row added to this collection (child collections of a parent).</summary>
        public Dictionary<string, object> fks { get { return foreignKeys; } }

        private List<T> Rows { get { return view ?? list; } }

        public int Count { get { return Rows.Count; } }
        public T this[int index] { get { return Rows[index]; } }

        public IEnumerator<T> GetEnumerator() { return Rows.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
        internal override IEnumerator GetEnumeratorBase() { return GetEnumerator(); }

        /// <summary>Rows in the order and selection of this query over the collection (evaluated when set; null shows all rows).</summary>
        public IQueryable<T> Filter
        {
            get { return filter; }
            set
            {
                view = null;
                filter = value;
                if (value != null) view = value.ToList();
                Changed(ListChangedType.Reset, -1);
            }
        }

        public bool AllowNew { get { return allowNew; } set { allowNew = value; Changed(ListChangedType.Reset, -1); } }
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed(ListChangedType.Reset, -1); } }
        public bool AllowDelete { get { return allowDelete; } set { allowDelete = value; Changed(ListChangedType.Reset, -1); } }

        public override bool IsDirty { get { return deleted.Count > 0 || list.Any(e => e.IsDirtyInternal); } }
        public bool IsGraphDirty { get { return IsGraphDirtyInternal(new HashSet<object>()); } }

        internal override bool IsGraphDirtyInternal(HashSet<object> seen)
        {
            if (!seen.Add(this)) return false;
            return deleted.Count > 0 || list.ToList().Any(e => e.IsGraphDirtyInternal(seen));
        }

        private void Changed(ListChangedType type, int index)
        {
            ListChangedEventHandler h = ListChanged;
            if (h != null) h(this, new ListChangedEventArgs(type, index));
        }

        private void Own(T entity)
        {
            entity.collection = this;
            entity.connection = connection;
        }

        // ------------------------------------------------------------ rows

        public T AddNew()
        {
            var entity = new T();
            Own(entity);
            entity.rowState = esDataRowState.Added;
            foreach (var fk in foreignKeys) entity.SetColumn(fk.Key, fk.Value);
            list.Add(entity);
            if (view != null) view.Add(entity);
            Changed(ListChangedType.ItemAdded, Rows.IndexOf(entity));
            return entity;
        }

        public T AttachEntity(T entity)
        {
            if (entity.collection != null && entity.collection != this)
                entity.collection.OnEntityDeleted(entity, true);
            Own(entity);
            list.Add(entity);
            if (view != null) view.Add(entity);
            Changed(ListChangedType.ItemAdded, Rows.IndexOf(entity));
            return entity;
        }

        public void MarkAllAsDeleted()
        {
            foreach (T e in list.ToList()) e.MarkAsDeleted();
        }

        internal override void OnEntityDeleted(esEntity entity, bool wasAdded)
        {
            var e = (T)entity;
            int index = Rows.IndexOf(e);
            list.Remove(e);
            if (view != null) view.Remove(e);
            if (wasAdded) e.collection = null;
            else if (!deleted.Contains(e)) deleted.Add(e);
            if (index >= 0) Changed(ListChangedType.ItemDeleted, index);
        }

        internal override void OnEntityChanged(esEntity entity)
        {
            int index = Rows.IndexOf((T)entity);
            if (index >= 0) Changed(ListChangedType.ItemChanged, index);
        }

        public virtual void RejectChanges()
        {
            foreach (T e in list.ToList())
                if (e.rowState == esDataRowState.Added) { list.Remove(e); e.collection = null; }
                else e.RejectChangesInternal();
            foreach (T e in deleted) { e.RejectChangesInternal(); list.Add(e); }
            deleted.Clear();
            view = filter == null ? null : view.Where(list.Contains).ToList();
            Changed(ListChangedType.Reset, -1);
        }

        // ------------------------------------------------------------ loading

        /// <summary>Replaces the rows with those of the table (typed by the metadata). True when rows came back.</summary>
        protected bool OnQueryLoaded(DataTable table)
        {
            list.Clear();
            deleted.Clear();
            view = null;
            filter = null;
            foreach (DataRow row in table.Rows)
            {
                var e = new T();
                Own(e);
                e.LoadRow(row);
                list.Add(e);
            }
            Changed(ListChangedType.Reset, -1);
            return list.Count > 0;
        }

        public virtual bool LoadAll()
        {
            string table = esSqlite.Quote(esSqlite.Destination(Meta, connection));
            return OnQueryLoaded(esSqlite.Fill(connection, "SELECT * FROM " + table, null));
        }

        protected virtual bool Load(esQueryType queryType, string query)
        {
            return Load(queryType, query, (esParameters)null);
        }

        protected virtual bool Load(esQueryType queryType, string query, esParameters parms)
        {
            esSqlite.CheckText(queryType, query);
            return OnQueryLoaded(esSqlite.Fill(connection, query, parms));
        }

        protected virtual bool Load(esQueryType queryType, string query, params object[] parameters)
        {
            esSqlite.CheckText(queryType, query);
            var parms = esSqlite.Positional(ref query, parameters);
            return OnQueryLoaded(esSqlite.Fill(connection, query, parms));
        }

        public virtual bool Load(System.Data.Linq.DataContext context, IQueryable query)
        {
            // Every call throws, unlike EntitySpaces, which loads the collection from the LINQ to
            // SQL query.
            throw new NotSupportedException("EntitySpaces on SQLite: LINQ to SQL queries are not available; use the collection's Query");
        }

        protected int ExecuteNonQuery(esQueryType queryType, string query) { return ExecuteNonQuery(queryType, query, null); }

        protected int ExecuteNonQuery(esQueryType queryType, string query, esParameters parms)
        {
            esSqlite.CheckText(queryType, query);
            return esSqlite.NonQuery(connection, query, parms);
        }

        protected object ExecuteScalar(esQueryType queryType, string query) { return ExecuteScalar(queryType, query, null); }

        protected object ExecuteScalar(esQueryType queryType, string query, esParameters parms)
        {
            esSqlite.CheckText(queryType, query);
            return esSqlite.Scalar(connection, query, parms);
        }

        // ------------------------------------------------------------ saving

        public override void Save() { base.Save(); }

        /// <summary>Deleted rows, then the others; states are accepted when the transaction commits.</summary>
        internal override void SaveGraph(esScope scope, HashSet<object> seen)
        {
            if (!seen.Add(this)) return;
            var gone = deleted.ToList();
            foreach (T e in gone) e.SaveGraph(scope, seen);
            foreach (T e in list.ToList())
            {
                if (e.rowState == esDataRowState.Invalid) continue;
                foreach (var fk in foreignKeys)
                    if (e.rowState == esDataRowState.Added && e.GetColumn(fk.Key) == null) e.SetColumn(fk.Key, fk.Value);
                e.SaveGraph(scope, seen);
            }
            scope.OnCommit(() =>
            {
                foreach (T e in gone) { deleted.Remove(e); e.collection = null; }
            });
        }

        // ------------------------------------------------------------ data binding

        object IBindingList.AddNew()
        {
            if (!allowNew) throw new InvalidOperationException("This collection does not allow new rows");
            return AddNew();
        }

        bool IBindingList.AllowNew { get { return allowNew; } }
        bool IBindingList.AllowEdit { get { return allowEdit; } }
        bool IBindingList.AllowRemove { get { return allowDelete; } }
        bool IBindingList.SupportsChangeNotification { get { return true; } }
        bool IBindingList.SupportsSearching { get { return false; } }
        bool IBindingList.SupportsSorting { get { return false; } }
        bool IBindingList.IsSorted { get { return false; } }
        PropertyDescriptor IBindingList.SortProperty { get { return null; } }
        ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveSort() { }

        void ICancelAddNew.CancelNew(int itemIndex)
        {
            if (itemIndex >= 0 && itemIndex < Count && this[itemIndex].rowState == esDataRowState.Added) this[itemIndex].MarkAsDeleted();
        }

        void ICancelAddNew.EndNew(int itemIndex) { }

        object IList.this[int index] { get { return this[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object value) { AttachEntity((T)value); return Rows.IndexOf((T)value); }
        void IList.Clear() { MarkAllAsDeleted(); }
        bool IList.Contains(object value) { return value is T && Rows.Contains((T)value); }
        int IList.IndexOf(object value) { return value is T ? Rows.IndexOf((T)value) : -1; }
        void IList.Insert(int index, object value) { AttachEntity((T)value); }
        void IList.Remove(object value) { if (value is T) ((T)value).MarkAsDeleted(); }
        void IList.RemoveAt(int index) { this[index].MarkAsDeleted(); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)Rows).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }

        /// <summary>The grid's columns: the entity's column properties (metadata order), then its local binding properties.</summary>
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            PropertyDescriptorCollection all = TypeDescriptor.GetProperties(typeof(T));
            IMetadata meta = Meta;
            if (meta == null) return all;
            var props = new List<PropertyDescriptor>();
            foreach (esColumnMetadata c in meta.Columns)
            {
                PropertyDescriptor pd = all.Find(c.PropertyName, false);
                if (pd != null) props.Add(pd);
            }
            return new PropertyDescriptorCollection(props.ToArray());
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return GetCollectionName(); }
    }
}
