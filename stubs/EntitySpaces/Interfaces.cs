// Stands in for EntitySpaces (EntitySpaces.Interfaces): connection registry, table metadata, parameters and the
// dynamic query that loads rows from SQLite. Every connection string is "Data Source=<file>", whatever provider key it names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace EntitySpaces.Interfaces
{
    /// <summary>
    /// Only DynamicSQL exists in this stub, while EntitySpaces also offers a StoredProcedure access
    /// type.
    /// </summary>
    public enum esSqlAccessType { DynamicSQL }
    public enum esDataRowState { Invalid, Unchanged, Added, Deleted, Modified }
    public enum esParameterDirection { Input }

    /// <summary>One named connection: the code only ever names it (es.Connection.Name); loads and saves find it here.</summary>
    public class esConnectionElement
    {
        public string Name { get; set; }
        public string ConnectionString { get; set; }
        public string Provider { get; set; }
        public string ProviderClass { get; set; }
        public string ProviderMetadataKey { get; set; }
        public esSqlAccessType SqlAccessType { get; set; }
    }

    public class esConnectionElementCollection : IEnumerable<esConnectionElement>
    {
        private readonly List<esConnectionElement> items = new List<esConnectionElement>();

        public void Add(esConnectionElement element)
        {
            lock (items)
            {
                items.RemoveAll(e => string.Equals(e.Name, element.Name, StringComparison.OrdinalIgnoreCase));
                items.Add(element);
            }
        }

        public void Remove(esConnectionElement element) { lock (items) items.Remove(element); }

        /// <summary>The element of that name; with no name, the default one (ConnectionInfo.Default, else the first).</summary>
        internal esConnectionElement this[string name]
        {
            get
            {
                lock (items)
                {
                    if (string.IsNullOrEmpty(name))
                        name = esConfigSettings.ConnectionInfo.Default;
                    if (string.IsNullOrEmpty(name))
                        return items.Count > 0 ? items[0] : null;
                    return items.Find(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));
                }
            }
        }

        public IEnumerator<esConnectionElement> GetEnumerator() { lock (items) return items.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

    }

    public class esConfigSettingsConnectionInfo
    {
        private readonly esConnectionElementCollection connections = new esConnectionElementCollection();
        public esConnectionElementCollection Connections { get { return connections; } }
        /// <summary>Name of the connection used by objects whose connection has no name.</summary>
        public string Default { get; set; }
    }

    public class esConfigSettings
    {
        private static readonly esConfigSettingsConnectionInfo info = new esConfigSettingsConnectionInfo();
        public static esConfigSettingsConnectionInfo ConnectionInfo { get { return info; } }
    }

    public interface IMetadata
    {
        esColumnMetadataCollection Columns { get; }
        esProviderSpecificMetadata GetProviderMetadata(string mapName);
    }

    [Serializable]
    public class esColumnMetadata
    {
        /// <summary>
        /// In this stub the ordinal and type arguments are dropped, so a column keeps only its
        /// name, its esSystemType and a PropertyName equal to the name, whereas EntitySpaces keeps
        /// them as the column's Ordinal and Type.
        /// </summary>
        public esColumnMetadata(string name, int ordinal, Type type, esSystemType esType)
        {
            this.Name = name;
            this.esType = esType;
            this.PropertyName = name;
        }

        internal string Name { get; set; }
        public string ColumnName { get { return Name; } }
        internal esSystemType esType { get; set; }
        public string PropertyName { get; set; }
        public bool IsInPrimaryKey { get; set; }
        public bool IsNullable { get; set; }
        public long CharacterMaxLength { get; set; }
        public int NumericPrecision { get; set; }
        public int NumericScale { get; set; }
        public bool HasDefault { get; set; }
        public string Default { get; set; }
        public bool IsAutoIncrement { get; set; }
        public bool IsComputed { get; set; }
        public string Description { get; set; }
    }

    [Serializable]
    public class esColumnMetadataCollection : IEnumerable<esColumnMetadata>
    {
        private readonly List<esColumnMetadata> list = new List<esColumnMetadata>();
        private readonly Dictionary<string, esColumnMetadata> byColumn = new Dictionary<string, esColumnMetadata>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, esColumnMetadata> byProperty = new Dictionary<string, esColumnMetadata>(StringComparer.OrdinalIgnoreCase);

        public void Add(esColumnMetadata column)
        {
            list.Add(column);
            if (column.Name != null && !byColumn.ContainsKey(column.Name)) byColumn[column.Name] = column;
            if (column.PropertyName != null && !byProperty.ContainsKey(column.PropertyName)) byProperty[column.PropertyName] = column;
        }

        public esColumnMetadata FindByColumnName(string columnName)
        {
            esColumnMetadata c;
            if (columnName != null && byColumn.TryGetValue(columnName, out c)) return c;
            // the data layers' Sync code looks columns up by PropertyName here (PK_Doc / PKDoc): both names find the column
            return columnName != null && byProperty.TryGetValue(columnName, out c) ? c : null;
        }

        public esColumnMetadata FindByPropertyName(string propertyName)
        {
            esColumnMetadata c;
            if (propertyName != null && byProperty.TryGetValue(propertyName, out c)) return c;
            // PropertyName may be set after Add (object-initialiser form)
            return list.Find(x => string.Equals(x.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase));
        }

        public esColumnMetadata this[string columnName] { get { return FindByColumnName(columnName); } }
        public esColumnMetadata this[int index] { get { return list[index]; } }
        public int Count { get { return list.Count; } }

        /// <summary>A column by column name or, failing that, by property name.</summary>
        internal esColumnMetadata Resolve(string name) { return FindByColumnName(name) ?? FindByPropertyName(name); }

        public IEnumerator<esColumnMetadata> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    [Serializable]
    public class esProviderSpecificMetadata
    {
        /// <summary>SQLite needs no SQL type names: values are converted by the column's esSystemType.</summary>
        public void AddTypeMap(string propertyName, esTypeMap map) { }
        public string Source { get; set; }
        public string Destination { get; set; }
        public string spInsert { get; set; }
        public string spUpdate { get; set; }
        public string spDelete { get; set; }
        public string spLoadAll { get; set; }
        public string spLoadByPrimaryKey { get; set; }
    }

    [Serializable]
    public class esTypeMap
    {
        /// <summary>
        /// Both arguments are ignored in this stub, whereas EntitySpaces keeps the SQL type name
        /// and the .NET type name that the map pairs.
        /// </summary>
        public esTypeMap(string sqlType, string netType) { }
    }

    /// <summary>Parameters of raw SQL: each name is bound as @name in the text.</summary>
    public class esParameters : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();
        public void Add(string name, object value) { list.Add(new KeyValuePair<string, object>(name, value)); }
        /// <summary>
        /// In this stub the direction, DbType and size are dropped, so every parameter binds as
        /// input and takes its type from its value, whereas EntitySpaces keeps them on the
        /// parameter.
        /// </summary>
        public void Add(string name, object value, esParameterDirection direction, DbType dbType, int size) { Add(name, value); }
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public delegate void esPrefetchDelegate(esPrefetchParameters data);

    public class esPrefetchMap
    {
        public esPrefetchDelegate PrefetchDelegate { get; set; }
        public string PropertyName { get; set; }
        public string MyColumnName { get; set; }
        public string ParentColumnName { get; set; }
        public bool IsMultiPartKey { get; set; }
    }

    public class esPrefetchParameters
    {
        private int alias;
        public esDynamicQuery Root { get; set; }
        public esDynamicQuery You { get; set; }
        public string NextAlias() { return "pf" + (++alias); }
    }

    public class esQueryProps
    {
        private readonly esDynamicQuery query;
        internal esQueryProps(esDynamicQuery query) { this.query = query; }
        public esDataConnection Connection { get { return query.connection; } set { query.connection = value; } }
        public bool HasConnection { get { return query.connection != null; } }
        public string JoinAlias { get { return query.joinAlias; } set { query.joinAlias = value; } }
        public bool Distinct { get { return query.distinct; } set { query.distinct = value; } }
    }

    public class esQueryProps2
    {
        private readonly esDynamicQuery query;
        internal esQueryProps2(esDynamicQuery query) { this.query = query; }
        public esDataConnection Connection { get { return query.connection; } set { query.connection = value; } }
        public bool HasConnection { get { return query.connection != null; } }
    }

    /// <summary>A query on one table (its metadata) that runs as a SELECT and hands the rows to its owner.</summary>
    [Serializable]
    public abstract class esDynamicQuery : esDynamicQuerySerializable
    {
        public delegate bool QueryLoadedDelegate(DataTable table);

        [NonSerialized] internal esDataConnection connection;
        [NonSerialized] public QueryLoadedDelegate OnLoadDelegate;

        protected virtual IMetadata Meta { get { return null; } }
        internal override IMetadata QueryMeta { get { return Meta; } }

        protected virtual string GetQueryName() { return GetType().Name; }

        protected virtual esQueryItem QueryItemFromName(string name)
        {
            IMetadata meta = Meta;
            esColumnMetadata col = meta == null ? null : meta.Columns.Resolve(name);
            return col == null ? null : new esQueryItem(this, col.Name, col.esType);
        }

        /// <summary>Runs the query; the rows go to OnLoadDelegate. True when rows came back.</summary>
        public virtual bool Load()
        {
            DataTable table = esSqlite.Select(this, connection);
            if (OnLoadDelegate != null)
                return OnLoadDelegate(table);
            return table.Rows.Count > 0;
        }

        public esQueryProps2 es2 { get { return new esQueryProps2(this); } }
        public esQueryProps es { get { return new esQueryProps(this); } }
    }
}
