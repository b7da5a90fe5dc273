// Stands in for EntitySpaces (its data providers): the SQL that EntitySpaces would send, run on SQLite through
// Microsoft.Data.Sqlite. Connections are found by name in esConfigSettings.ConnectionInfo.Connections.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using Microsoft.Data.Sqlite;

namespace EntitySpaces.Core
{
    /// <summary>One open connection + transaction per connection string and thread; nested saves join it, the outermost commits.</summary>
    internal sealed class esScope : IDisposable
    {
        [ThreadStatic] private static Dictionary<string, esScope> open;

        internal SqliteConnection Connection;
        internal SqliteTransaction Transaction;
        private readonly string key;
        private int depth;
        private bool failed;
        private readonly List<Action> onCommit = new List<Action>();
        private bool completedThisLevel;
        private readonly Stack<bool> levels = new Stack<bool>();

        private esScope(string key) { this.key = key; }

        /// <summary>Joins the open scope of this database or opens one; a write scope holds a transaction.</summary>
        internal static esScope Enter(esDataConnection connection, bool write = true)
        {
            string cs = esSqlite.ConnectionString(connection);
            if (open == null) open = new Dictionary<string, esScope>();
            esScope scope;
            if (!open.TryGetValue(cs, out scope))
            {
                scope = new esScope(cs);
                scope.Connection = new SqliteConnection(cs);
                scope.Connection.Open();
                open[cs] = scope;
            }
            if (write && scope.Transaction == null)
                scope.Transaction = scope.Connection.BeginTransaction();
            scope.levels.Push(scope.completedThisLevel);
            scope.completedThisLevel = false;
            scope.depth++;
            return scope;
        }

        internal SqliteCommand Command(string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            SqliteCommand cmd = Connection.CreateCommand();
            cmd.Transaction = Transaction;
            cmd.CommandText = sql;
            if (parameters != null)
                foreach (var p in parameters)
                    cmd.Parameters.AddWithValue(p.Key.StartsWith("@") || p.Key.StartsWith(":") || p.Key.StartsWith("$") ? p.Key : "@" + p.Key,
                        esSqlite.ToDb(p.Value) ?? DBNull.Value);
            return cmd;
        }

        internal void OnCommit(Action action) { onCommit.Add(action); }

        internal void Complete() { completedThisLevel = true; }

        public void Dispose()
        {
            if (!completedThisLevel) failed = true;
            completedThisLevel = levels.Pop();
            if (--depth > 0) return;
            open.Remove(key);
            try
            {
                if (Transaction != null && failed) Transaction.Rollback();
                else
                {
                    if (Transaction != null) Transaction.Commit();
                    foreach (Action a in onCommit) a();
                }
            }
            finally
            {
                if (Transaction != null) Transaction.Dispose();
                Connection.Dispose();
            }
        }
    }

    internal static class esSqlite
    {
        private static readonly object initLock = new object();
        private static bool initialised;

        internal static esConnectionElement Element(esDataConnection connection)
        {
            string name = connection == null ? null : connection.Name;
            esConnectionElement e = esConfigSettings.ConnectionInfo.Connections[name];
            if (e == null)
                throw new InvalidOperationException("EntitySpaces: no connection named '" + name + "' in esConfigSettings.ConnectionInfo.Connections");
            return e;
        }

        internal static string ConnectionString(esDataConnection connection)
        {
            lock (initLock)
            {
                if (!initialised) { SQLitePCL.Batteries_V2.Init(); initialised = true; }
            }
            var b = new SqliteConnectionStringBuilder(Element(connection).ConnectionString);
            if (Path.DirectorySeparatorChar == '/' && b.DataSource != null)
                b.DataSource = b.DataSource.Replace('\\', '/');   // Windows paths from the code, on Mono
            return b.ToString();
        }

        /// <summary>Provider map of the connection's key (esDefault when the key is missing or the table has no such map).</summary>
        internal static esProviderSpecificMetadata ProviderMap(IMetadata meta, esDataConnection connection)
        {
            string key = null;
            try { key = Element(connection).ProviderMetadataKey; } catch (InvalidOperationException) { }
            if (string.IsNullOrEmpty(key)) key = "esDefault";
            try { return meta.GetProviderMetadata(key); }
            catch (KeyNotFoundException) { return meta.GetProviderMetadata("esDefault"); }
        }

        internal static string Destination(IMetadata meta, esDataConnection connection)
        {
            if (meta == null) throw new InvalidOperationException("EntitySpaces: the object has no metadata");
            esProviderSpecificMetadata map = ProviderMap(meta, connection);
            return map.Destination ?? map.Source;
        }

        internal static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        // ---------------------------------------------------------------- values

        /// <summary>The value as SQLite stores it: Guids as text, bools as 0/1, dates as ISO text.</summary>
        internal static object ToDb(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is Guid) return ((Guid)v).ToString("D");
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture);
            if (v is decimal) return (double)(decimal)v;
            if (v is char) return v.ToString();
            if (v is Enum) return Convert.ToInt64(v);
            return v;
        }

        /// <summary>A stored value as the column's .NET type.</summary>
        internal static object FromDb(object v, esSystemType type)
        {
            if (v == null || v is DBNull) return null;
            var inv = CultureInfo.InvariantCulture;
            switch (type)
            {
                case esSystemType.String: return v is byte[] ? Encoding.UTF8.GetString((byte[])v) : Convert.ToString(v, inv);
                case esSystemType.Boolean:
                    if (v is bool) return v;
                    if (v is string)
                    {
                        string s = ((string)v).Trim();
                        return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("yes", StringComparison.OrdinalIgnoreCase);
                    }
                    return Convert.ToDouble(v, inv) != 0;
                case esSystemType.Guid:
                    if (v is Guid) return v;
                    if (v is byte[] && ((byte[])v).Length == 16) return new Guid((byte[])v);
                    return Guid.Parse(Convert.ToString(v, inv).Trim('{', '}', ' '));
                case esSystemType.DateTime:
                    if (v is DateTime) return v;
                    if (v is string) return DateTime.Parse((string)v, inv, DateTimeStyles.RoundtripKind);
                    if (v is double) return DateTime.FromOADate((double)v - 2415018.5);   // julian day
                    return new DateTime(1970, 1, 1).AddSeconds(Convert.ToDouble(v, inv)); // unix time
                case esSystemType.Int16: return Convert.ToInt16(v, inv);
                case esSystemType.Int32: return Convert.ToInt32(v, inv);
                case esSystemType.Int64: return Convert.ToInt64(v, inv);
                case esSystemType.Byte: return Convert.ToByte(v, inv);
                case esSystemType.SByte: return Convert.ToSByte(v, inv);
                case esSystemType.UInt16: return Convert.ToUInt16(v, inv);
                case esSystemType.UInt32: return Convert.ToUInt32(v, inv);
                case esSystemType.UInt64: return Convert.ToUInt64(v, inv);
                case esSystemType.Decimal: return Convert.ToDecimal(v, inv);
                case esSystemType.Double: return Convert.ToDouble(v, inv);
                case esSystemType.Single: return Convert.ToSingle(v, inv);
                case esSystemType.Char: return Convert.ToString(v, inv)[0];
                case esSystemType.TimeSpan: return v is TimeSpan ? v : TimeSpan.Parse(Convert.ToString(v, inv), inv);
                case esSystemType.ByteArray: return v is byte[] ? v : Encoding.UTF8.GetBytes(Convert.ToString(v, inv));
                default: return v;
            }
        }

        // ---------------------------------------------------------------- running SQL

        internal static DataTable Fill(esDataConnection connection, string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            using (esScope scope = esScope.Enter(connection, false))
            {
                var table = new DataTable();
                using (SqliteCommand cmd = scope.Command(sql, parameters))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        string name = r.GetName(i), unique = name;
                        for (int n = 1; table.Columns.Contains(unique); n++) unique = name + n;
                        table.Columns.Add(unique, typeof(object));
                    }
                    var values = new object[r.FieldCount];
                    while (r.Read())
                    {
                        r.GetValues(values);
                        table.Rows.Add(values);
                    }
                }
                scope.Complete();
                return table;
            }
        }

        internal static int NonQuery(esDataConnection connection, string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            using (esScope scope = esScope.Enter(connection))
            using (SqliteCommand cmd = scope.Command(sql, parameters))
            {
                int n = cmd.ExecuteNonQuery();
                scope.Complete();
                return n;
            }
        }

        /// <summary>First column of the first row; an integer that fits is an int, as SQL Server's COUNT(*) is.</summary>
        internal static object Scalar(esDataConnection connection, string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            using (esScope scope = esScope.Enter(connection))
            using (SqliteCommand cmd = scope.Command(sql, parameters))
            {
                object v = cmd.ExecuteScalar();
                scope.Complete();
                if (v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue) return (int)(long)v;
                return v;
            }
        }

        /// <summary>Raw SQL of the code: only Text runs here; stored procedures do not exist in SQLite.</summary>
        internal static void CheckText(esQueryType type, string sql)
        {
            if (type != esQueryType.Text)
                throw new NotSupportedException("EntitySpaces on SQLite runs DynamicSQL and raw SQL text only; no stored procedure '" + sql + "'");
        }

        /// <summary>params object[] form: {0}, {1} … in the text become @p0, @p1 …</summary>
        internal static List<KeyValuePair<string, object>> Positional(ref string sql, object[] values)
        {
            var list = new List<KeyValuePair<string, object>>();
            if (values == null) return list;
            for (int i = 0; i < values.Length; i++)
            {
                sql = sql.Replace("{" + i + "}", "@p" + i);
                list.Add(new KeyValuePair<string, object>("@p" + i, values[i]));
            }
            return list;
        }

        // ---------------------------------------------------------------- dynamic queries

        internal static DataTable Select(esDynamicQuery query, esDataConnection connection)
        {
            var values = new List<object>();
            string sql = BuildSelect(query, connection, values);
            return Fill(connection, sql, values.Select((v, i) => new KeyValuePair<string, object>("@w" + i, v)));
        }

        private static string Alias(esDynamicQuerySerializable q, esDataConnection connection)
        {
            return q.joinAlias ?? Destination(q.QueryMeta, connection);
        }

        internal static string BuildSelect(esDynamicQuery query, esDataConnection connection, List<object> values)
        {
            var sb = new StringBuilder("SELECT ");
            if (query.distinct) sb.Append("DISTINCT ");
            if (query.selects.Count == 0)
                sb.Append(Quote(Alias(query, connection))).Append(".*");
            else
                sb.Append(string.Join(", ", query.selects.Select(s =>
                {
                    var item = s as esQueryItem;
                    if (item is null) return Quote(Alias((esDynamicQuerySerializable)s, connection)) + ".*";
                    return Item(item, connection) + " AS " + Quote(item.Column);
                })));
            sb.Append(" FROM ").Append(Quote(Destination(query.QueryMeta, connection))).Append(" AS ").Append(Quote(Alias(query, connection)));
            foreach (esJoin j in query.joins)
            {
                // In this stub every join is written as INNER JOIN, whereas EntitySpaces also
                // builds LEFT, RIGHT, FULL and CROSS joins.
                sb.Append(" INNER JOIN ").Append(Quote(Destination(j.Query.QueryMeta, connection))).Append(" AS ").Append(Quote(Alias(j.Query, connection)));
                if (j.On != null) sb.Append(" ON ").Append(Condition(j.On, connection, values));
            }
            if (query.wheres.Count > 0)
                sb.Append(" WHERE ").Append(string.Join(" AND ", query.wheres.Select(c => Condition(c, connection, values))));
            if (query.orderBys.Count > 0)
                sb.Append(" ORDER BY ").Append(string.Join(", ", query.orderBys.Select(o =>
                    (o.Item is object ? Item(o.Item, connection) : Quote(o.Column)) + (o.Direction == esOrderByDirection.Descending ? " DESC" : " ASC"))));
            return sb.ToString();
        }

        private static string Item(esQueryItem item, esDataConnection connection)
        {
            return Quote(Alias(item.Query, connection)) + "." + Quote(item.Column);
        }

        private static string Condition(esComparison c, esDataConnection connection, List<object> values)
        {
            switch (c.Operand)
            {
                case esComparisonOperand.And: return "(" + Condition(c.Left, connection, values) + " AND " + Condition(c.Right, connection, values) + ")";
                case esComparisonOperand.IsNull: return Item(c.Item, connection) + " IS NULL";
            }
            string left = Item(c.Item, connection);
            string right;
            var other = c.Value as esQueryItem;
            if (other is object) right = Item(other, connection);
            else if (c.Value == null)
                return left + (c.Operand == esComparisonOperand.NotEqual ? " IS NOT NULL" : " IS NULL");
            else
            {
                values.Add(c.Value);
                right = "@w" + (values.Count - 1);
            }
            string collate = c.Item.DataType == esSystemType.Guid ? " COLLATE NOCASE" : "";
            switch (c.Operand)
            {
                case esComparisonOperand.Equal: return left + " = " + right + collate;
                case esComparisonOperand.NotEqual: return left + " <> " + right + collate;
                case esComparisonOperand.Like: return left + " LIKE " + right;
            }
            // Only equality, inequality, LIKE, IS NULL and AND grouping are translated here, and
            // any other operand throws NotSupportedException, whereas EntitySpaces also translates
            // comparisons such as greater-than, BETWEEN, IN and OR.
            throw new NotSupportedException(c.Operand.ToString());
        }

        // ---------------------------------------------------------------- saving one entity

        /// <summary>INSERT / UPDATE (changed columns) / DELETE of one row; after INSERT the stored row is read back (keys, defaults).</summary>
        internal static void SaveRow(esEntity entity, esScope scope)
        {
            IMetadata meta = entity.MetaInternal;
            esDataConnection connection = entity.ConnectionInternal;
            string table = Quote(Destination(meta, connection));
            var parms = new List<KeyValuePair<string, object>>();
            Func<object, string> p = v => { parms.Add(new KeyValuePair<string, object>("@v" + parms.Count, v)); return "@v" + (parms.Count - 1); };

            switch (entity.rowState)
            {
                case esDataRowState.Added:
                {
                    var cols = meta.Columns.Where(c => !c.IsComputed && entity.currentValues.ContainsKey(c.Name)
                        && !(c.IsAutoIncrement && entity.currentValues[c.Name] == null)).ToList();
                    string sql = cols.Count == 0
                        ? "INSERT INTO " + table + " DEFAULT VALUES"
                        : "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => Quote(c.Name))) + ") VALUES ("
                          + string.Join(", ", cols.Select(c => p(entity.currentValues[c.Name]))) + ")";
                    using (SqliteCommand cmd = scope.Command(sql, parms)) cmd.ExecuteNonQuery();
                    using (SqliteCommand cmd = scope.Command("SELECT * FROM " + table + " WHERE rowid = last_insert_rowid()", null))
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read())
                            for (int i = 0; i < r.FieldCount; i++)
                            {
                                esColumnMetadata col = meta.Columns.FindByColumnName(r.GetName(i));
                                if (col != null) entity.currentValues[col.Name] = FromDb(r.GetValue(i), col.esType);
                            }
                    }
                    break;
                }
                case esDataRowState.Modified:
                {
                    var cols = entity.modifiedColumns.Select(n => meta.Columns.Resolve(n)).Where(c => c != null && !c.IsComputed && !c.IsAutoIncrement)
                        .Distinct().ToList();
                    if (cols.Count == 0) break;
                    string set = string.Join(", ", cols.Select(c => Quote(c.Name) + " = " + p(entity.GetValueInternal(c.Name))));
                    using (SqliteCommand cmd = scope.Command("UPDATE " + table + " SET " + set + " WHERE " + KeyCondition(entity, meta, p), parms))
                        cmd.ExecuteNonQuery();
                    break;
                }
                case esDataRowState.Deleted:
                    using (SqliteCommand cmd = scope.Command("DELETE FROM " + table + " WHERE " + KeyCondition(entity, meta, p), parms))
                        cmd.ExecuteNonQuery();
                    break;
            }
        }

        /// <summary>The row as it was read: its primary key, or every original column where the table has no key.</summary>
        private static string KeyCondition(esEntity entity, IMetadata meta, Func<object, string> p)
        {
            var keys = meta.Columns.Where(c => c.IsInPrimaryKey).ToList();
            if (keys.Count == 0)
                keys = meta.Columns.Where(c => entity.originalValues.ContainsKey(c.Name) && c.esType != esSystemType.ByteArray).ToList();
            if (keys.Count == 0) throw new InvalidOperationException("EntitySpaces: no key to find the row by");
            return string.Join(" AND ", keys.Select(c =>
            {
                object v;
                if (!entity.originalValues.TryGetValue(c.Name, out v)) v = entity.GetValueInternal(c.Name);
                return v == null ? Quote(c.Name) + " IS NULL"
                    : Quote(c.Name) + " = " + p(v) + (c.esType == esSystemType.Guid ? " COLLATE NOCASE" : "");
            }));
        }
    }
}
