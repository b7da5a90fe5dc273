// Stands in for EntitySpaces (EntitySpaces.Core): the entity base — column values by column name, row state, original values,
// loading from a query's rows, and Save (INSERT / UPDATE / DELETE) with the pre-save parents and post-save children.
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
    public interface IEntity { esDataConnection Connection { get; } }
    public interface IEntityCollection { esDataConnection Connection { get; } }

    /// <summary>The connection of an entity, collection or query: a name looked up in esConfigSettings.ConnectionInfo.Connections.</summary>
    [Serializable]
    public class esDataConnection
    {
        public string Name { get; set; }

        public esSqlAccessType SqlAccessType
        {
            get
            {
                esConnectionElement e = esConfigSettings.ConnectionInfo.Connections[Name];
                return e == null ? esSqlAccessType.DynamicSQL : e.SqlAccessType;
            }
        }

        /// <summary>SQLite has no schemas: no prefix.</summary>
        public string Schema { get { return null; } }
    }

    public class esEntityProps
    {
        private readonly esEntity entity;
        internal esEntityProps(esEntity entity) { this.entity = entity; }

        public esDataConnection Connection { get { return entity.connection; } set { entity.connection = value ?? new esDataConnection(); } }
        public bool IsAdded { get { return entity.rowState == esDataRowState.Added; } }
        public bool IsDeleted { get { return entity.rowState == esDataRowState.Deleted; } }
        public bool IsModified { get { return entity.rowState == esDataRowState.Modified; } }
        public bool IsDirty { get { return entity.IsDirtyInternal; } }
        public bool IsLazyLoadDisabled
        {
            get { return entity.lazyLoadDisabled || (entity.collection != null && entity.collection.es.IsLazyLoadDisabled); }
            set { entity.lazyLoadDisabled = value; }
        }
        public IMetadata Meta { get { return entity.MetaInternal; } }
        public List<string> ModifiedColumns { get { return entity.modifiedColumns; } }
        public esDataRowState RowState { get { return entity.rowState; } set { entity.rowState = value; } }
        public string spLoadByPrimaryKey { get { return esSqlite.ProviderMap(entity.MetaInternal, entity.connection).spLoadByPrimaryKey; } }
    }

    public class esEntityDebuggerView
    {
        public string Property;
        public object Value;
        public override string ToString() { return Property + " = " + Value; }
    }

    [Serializable]
    public abstract class esEntity : IEntity, INotifyPropertyChanged
    {
        internal Dictionary<string, object> currentValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal Dictionary<string, object> originalValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal Dictionary<string, object> extraColumns = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal List<string> modifiedColumns = new List<string>();
        internal esDataRowState rowState = esDataRowState.Invalid;
        internal esDataConnection connection = new esDataConnection();
        internal bool lazyLoadDisabled;
        [NonSerialized] internal esEntityCollectionBase collection;
        private readonly Dictionary<string, esEntity> preSaves = new Dictionary<string, esEntity>();
        private readonly Dictionary<string, esEntityCollectionBase> postSaves = new Dictionary<string, esEntityCollectionBase>();

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public esEntityProps es { get { return new esEntityProps(this); } }

        protected virtual IMetadata Meta { get { return null; } }
        internal IMetadata MetaInternal { get { return Meta; } }
        internal esDataConnection ConnectionInternal { get { return connection; } }

        protected esDataConnection Connection { get { return connection; } }
        esDataConnection IEntity.Connection { get { return connection; } }

        protected virtual esEntityDebuggerView[] Debug
        {
            get
            {
                return currentValues.Select(kv => new esEntityDebuggerView { Property = kv.Key, Value = kv.Value })
                    .Concat(extraColumns.Select(kv => new esEntityDebuggerView { Property = kv.Key, Value = kv.Value })).ToArray();
            }
        }

        public virtual esEntity CreateInstance() { return (esEntity)Activator.CreateInstance(GetType()); }

        public virtual void SetProperties(IDictionary values)
        {
            foreach (object key in values.Keys) SetProperty((string)key, values[key]);
        }

        public virtual void SetProperty(string name, object value) { SetColumn(name, value); }

        protected virtual List<esPropertyDescriptor> GetHierarchicalProperties() { return new List<esPropertyDescriptor>(); }
        protected virtual List<esPropertyDescriptor> GetLocalBindingProperties() { return new List<esPropertyDescriptor>(); }
        protected virtual esEntityCollectionBase CreateCollectionForPrefetch(string name) { return null; }
        protected virtual void ApplyPreSaveKeys() { }
        protected virtual void ApplyPostSaveKeys() { }

        // ------------------------------------------------------------ values

        internal object GetValueInternal(string column)
        {
            object v;
            return currentValues.TryGetValue(column, out v) ? v : null;
        }

        /// <summary>Sets a column value; true when it changed. A new entity becomes Added, a loaded one Modified.</summary>
        internal bool SetValueInternal(string column, object value)
        {
            object old;
            bool had = currentValues.TryGetValue(column, out old);
            if (had && Equals(old, value)) return false;
            if (rowState == esDataRowState.Invalid) rowState = esDataRowState.Added;
            currentValues[column] = value;
            if (!had && value == null) return false;
            if (rowState == esDataRowState.Unchanged) rowState = esDataRowState.Modified;
            if (!modifiedColumns.Contains(column, StringComparer.OrdinalIgnoreCase)) modifiedColumns.Add(column);
            return true;
        }

        protected string GetSystemString(string c) { object v = GetValueInternal(c); return v == null ? null : (string)esSqlite.FromDb(v, esSystemType.String); }
        protected bool SetSystemString(string c, string v) { return SetValueInternal(c, v); }
        protected int? GetSystemInt32(string c) { return (int?)esSqlite.FromDb(GetValueInternal(c), esSystemType.Int32); }
        protected bool SetSystemInt32(string c, int? v) { return SetValueInternal(c, v); }
        protected short? GetSystemInt16(string c) { return (short?)esSqlite.FromDb(GetValueInternal(c), esSystemType.Int16); }
        protected bool SetSystemInt16(string c, short? v) { return SetValueInternal(c, v); }
        protected long? GetSystemInt64(string c) { return (long?)esSqlite.FromDb(GetValueInternal(c), esSystemType.Int64); }
        protected bool SetSystemInt64(string c, long? v) { return SetValueInternal(c, v); }
        protected bool? GetSystemBoolean(string c) { return (bool?)esSqlite.FromDb(GetValueInternal(c), esSystemType.Boolean); }
        protected bool SetSystemBoolean(string c, bool? v) { return SetValueInternal(c, v); }
        protected Guid? GetSystemGuid(string c) { return (Guid?)esSqlite.FromDb(GetValueInternal(c), esSystemType.Guid); }
        protected bool SetSystemGuid(string c, Guid? v) { return SetValueInternal(c, v); }
        protected DateTime? GetSystemDateTime(string c) { return (DateTime?)esSqlite.FromDb(GetValueInternal(c), esSystemType.DateTime); }
        protected bool SetSystemDateTime(string c, DateTime? v) { return SetValueInternal(c, v); }
        protected decimal? GetSystemDecimal(string c) { return (decimal?)esSqlite.FromDb(GetValueInternal(c), esSystemType.Decimal); }
        protected bool SetSystemDecimal(string c, decimal? v) { return SetValueInternal(c, v); }
        protected double? GetSystemDouble(string c) { return (double?)esSqlite.FromDb(GetValueInternal(c), esSystemType.Double); }
        protected bool SetSystemDouble(string c, double? v) { return SetValueInternal(c, v); }
        protected float? GetSystemSingle(string c) { return (float?)esSqlite.FromDb(GetValueInternal(c), esSystemType.Single); }
        protected bool SetSystemSingle(string c, float? v) { return SetValueInternal(c, v); }
        protected byte[] GetSystemByteArray(string c) { return (byte[])esSqlite.FromDb(GetValueInternal(c), esSystemType.ByteArray); }
        protected bool SetSystemByteArray(string c, byte[] v) { return SetValueInternal(c, v); }

        private esColumnMetadata Column(string name)
        {
            IMetadata meta = Meta;
            return meta == null ? null : meta.Columns.Resolve(name);
        }

        /// <summary>A value by column or property name, or an extra column (from a join or select).</summary>
        public object GetColumn(string columnName)
        {
            esColumnMetadata col = Column(columnName);
            if (col != null) return GetValueInternal(col.Name);
            object v;
            return extraColumns.TryGetValue(columnName, out v) ? v : null;
        }

        public void SetColumn(string columnName, object value)
        {
            esColumnMetadata col = Column(columnName);
            if (col == null) { extraColumns[columnName] = value; return; }
            if (SetValueInternal(col.Name, esSqlite.FromDb(value, col.esType)))
                OnPropertyChanged(col.PropertyName);
        }

        public bool ContainsColumn(string columnName) { return Column(columnName) != null || extraColumns.ContainsKey(columnName); }

        public object GetOriginalColumnValue(string columnName)
        {
            esColumnMetadata col = Column(columnName);
            object v;
            return originalValues.TryGetValue(col != null ? col.Name : columnName, out v) ? v : null;
        }

        public Dictionary<string, object> GetExtraColumns() { return extraColumns; }
        public void SetExtraColumns(Dictionary<string, object> extra)
        {
            extraColumns = new Dictionary<string, object>(extra ?? new Dictionary<string, object>(), StringComparer.OrdinalIgnoreCase);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler h = PropertyChanged;
            if (h != null) h(this, new PropertyChangedEventArgs(propertyName));
            if (collection != null) collection.OnEntityChanged(this);
        }

        // ------------------------------------------------------------ state

        public esDataRowState RowState { get { return rowState; } }

        internal bool IsDirtyInternal
        {
            get { return rowState == esDataRowState.Added || rowState == esDataRowState.Modified || rowState == esDataRowState.Deleted; }
        }

        public void AcceptChanges()
        {
            originalValues = new Dictionary<string, object>(currentValues, StringComparer.OrdinalIgnoreCase);
            modifiedColumns.Clear();
            rowState = rowState == esDataRowState.Deleted ? esDataRowState.Invalid : esDataRowState.Unchanged;
        }

        internal void RejectChangesInternal()
        {
            currentValues = new Dictionary<string, object>(originalValues, StringComparer.OrdinalIgnoreCase);
            modifiedColumns.Clear();
            if (rowState != esDataRowState.Added) rowState = esDataRowState.Unchanged;
        }

        /// <summary>Marks the row for DELETE on Save; in a collection it moves to es.DeletedEntities (a new row just leaves).</summary>
        public virtual void MarkAsDeleted()
        {
            bool wasAdded = rowState == esDataRowState.Added || rowState == esDataRowState.Invalid;
            rowState = wasAdded ? esDataRowState.Invalid : esDataRowState.Deleted;
            if (collection != null) collection.OnEntityDeleted(this, wasAdded);
        }

        public esEntityCollectionBase GetCollection() { return collection; }

        public T Clone<T>() where T : esEntity, new()
        {
            var copy = new T();
            copy.currentValues = new Dictionary<string, object>(currentValues, StringComparer.OrdinalIgnoreCase);
            copy.originalValues = new Dictionary<string, object>(originalValues, StringComparer.OrdinalIgnoreCase);
            copy.extraColumns = new Dictionary<string, object>(extraColumns, StringComparer.OrdinalIgnoreCase);
            copy.modifiedColumns = new List<string>(modifiedColumns);
            copy.rowState = rowState;
            copy.connection = new esDataConnection { Name = connection.Name };
            return copy;
        }

        // ------------------------------------------------------------ loading

        /// <summary>Fills the entity from one row (typed by the metadata); the other columns become extra columns.</summary>
        internal void LoadRow(DataRow row)
        {
            IMetadata meta = Meta;
            currentValues.Clear();
            extraColumns.Clear();
            foreach (DataColumn dc in row.Table.Columns)
            {
                esColumnMetadata col = meta == null ? null : meta.Columns.FindByColumnName(dc.ColumnName);
                if (col != null) currentValues[col.Name] = esSqlite.FromDb(row[dc], col.esType);
                else extraColumns[dc.ColumnName] = row[dc] is DBNull ? null : row[dc];
            }
            rowState = esDataRowState.Unchanged;
            AcceptChanges();
        }

        protected bool OnQueryLoaded(DataTable table)
        {
            if (table.Rows.Count == 0) return false;
            LoadRow(table.Rows[0]);
            return true;
        }

        protected bool Load(esQueryType queryType, string query, esParameters parms)
        {
            esSqlite.CheckText(queryType, query);
            return OnQueryLoaded(esSqlite.Fill(connection, query, parms));
        }

        // ------------------------------------------------------------ saving

        protected void SetPreSave(string name, esEntity entity) { preSaves[name] = entity; }
        protected void RemovePreSave(string name) { preSaves.Remove(name); }
        protected void SetPostSave(string name, esEntityCollectionBase coll) { postSaves[name] = coll; }
        protected void RemovePostSave(string name) { postSaves.Remove(name); }

        internal bool IsGraphDirtyInternal(HashSet<object> seen)
        {
            if (!seen.Add(this)) return false;
            return IsDirtyInternal || preSaves.Values.Any(p => p != null && p.IsGraphDirtyInternal(seen))
                || postSaves.Values.Any(c => c != null && c.IsGraphDirtyInternal(seen));
        }

        public virtual void Save()
        {
            using (esScope scope = esScope.Enter(connection))
            {
                SaveGraph(scope, new HashSet<object>());
                scope.Complete();
            }
        }

        /// <summary>All SQL here is dynamic: the access type chosen makes no difference.</summary>
        public virtual void Save(esSqlAccessType sqlAccessType) { Save(); }

        /// <summary>Parents first (their keys copied in by ApplyPreSaveKeys), the row, then the children (ApplyPostSaveKeys).</summary>
        internal void SaveGraph(esScope scope, HashSet<object> seen)
        {
            if (!seen.Add(this)) return;
            foreach (esEntity parent in preSaves.Values.ToList())
                if (parent != null) parent.SaveGraph(scope, seen);
            ApplyPreSaveKeys();
            if (IsDirtyInternal)
            {
                esSqlite.SaveRow(this, scope);
                scope.OnCommit(AcceptChanges);
            }
            ApplyPostSaveKeys();
            foreach (esEntityCollectionBase children in postSaves.Values.ToList())
                if (children != null) children.SaveGraph(scope, seen);
        }
    }

    [Serializable]
    public class esCollectionWCFPacket<T>
    {
        public T Collection { get; set; }
    }

    /// <summary>A bindable property of an entity (e.g. its child collection) by reflection on the entity's type.</summary>
    public class esPropertyDescriptor : PropertyDescriptor
    {
        private readonly Type componentType;
        private readonly Type propertyType;

        public esPropertyDescriptor(object containingObject, string name, Type propertyType)
            : base(name, null)
        {
            this.componentType = containingObject.GetType();
            this.propertyType = propertyType;
        }

        public esPropertyDescriptor(object containingObject, string name, Type propertyType, esEntity containedEntity)
            : this(containingObject, name, propertyType)
        {
        }

        public override bool CanResetValue(object component) { return false; }
        public override Type ComponentType { get { return componentType; } }
        public override object GetValue(object component) { return componentType.GetProperty(Name).GetValue(component, null); }
        public override bool IsReadOnly { get { return !componentType.GetProperty(Name).CanWrite; } }
        public override Type PropertyType { get { return propertyType; } }
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { componentType.GetProperty(Name).SetValue(component, value, null); }
        public override bool ShouldSerializeValue(object component) { return false; }
    }

    [Serializable]
    public class esMetadata
    {
        public delegate esProviderSpecificMetadata MapToMeta(string mapName);
        protected esColumnMetadataCollection m_columns = new esColumnMetadataCollection();
        protected Guid m_dataID = Guid.NewGuid();
        protected Dictionary<string, esProviderSpecificMetadata> m_providerMetadataMaps = new Dictionary<string, esProviderSpecificMetadata>();
    }
}
