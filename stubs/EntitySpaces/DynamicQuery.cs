// Stands in for EntitySpaces (EntitySpaces.DynamicQuery): query items, comparisons, joins, ordering, and the XML form of a query.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using EntitySpaces.Interfaces;

namespace EntitySpaces.DynamicQuery
{
    public enum esSystemType
    {
        Boolean, Byte, Char, DateTime, Decimal, Double, Guid, Int16, Int32, Int64, SByte, Single, String,
        TimeSpan, UInt16, UInt32, UInt64, ByteArray,
        Image = ByteArray, Binary = ByteArray
    }

    public enum esQueryType
    {
        StoredProcedure, Text,
        ByPrimaryKey = StoredProcedure, ByStoredProcedure = StoredProcedure, SQL = Text
    }

    public enum esOrderByDirection { Ascending, Descending }
    public enum esTransactionMode { }
    public enum esQueryReason { }

    /// <summary>
    /// Only equality, inequality, null, LIKE and AND conditions exist here. EntitySpaces also has
    /// ordering comparisons, IN, BETWEEN and OR conditions.
    /// </summary>
    public enum esComparisonOperand { Equal, NotEqual, IsNull, Like, And }

    /// <summary>A condition: item (op) value-or-item, or two conditions joined by AND.</summary>
    [Serializable]
    public class esComparison
    {
        internal esComparisonOperand Operand;
        internal esQueryItem Item;
        internal object Value;          // a value, or an esQueryItem for column-to-column
        internal esComparison Left, Right;

        internal esComparison(esComparisonOperand operand, esQueryItem item, object value)
        { Operand = operand; Item = item; Value = value; }

        internal esComparison(esComparisonOperand operand, esComparison left, esComparison right)
        { Operand = operand; Left = left; Right = right; }

        public static esComparison operator &(esComparison a, esComparison b) { return new esComparison(esComparisonOperand.And, a, b); }
    }

    [Serializable]
    public class esOrderByItem
    {
        internal esQueryItem Item;
        internal string Column;
        internal esOrderByDirection Direction;
        internal esOrderByItem(esQueryItem item, string column, esOrderByDirection direction) { Item = item; Column = column; Direction = direction; }
    }

    [Serializable]
    internal class esJoin
    {
        internal esDynamicQuerySerializable Query;
        internal esComparison On;
    }

    public class esJoinItem
    {
        private readonly esDynamicQuerySerializable parent;
        private readonly esJoin join;
        internal esJoinItem(esDynamicQuerySerializable parent, esJoin join) { this.parent = parent; this.join = join; }

        public esDynamicQuerySerializable On(params object[] items)
        {
            esComparison all = null;
            foreach (esComparison c in esDynamicQuerySerializable.Flatten(items))
                all = all == null ? c : all & c;
            join.On = all;
            return parent;
        }
    }

    /// <summary>One column of one query (the query gives table and alias).</summary>
    [Serializable]
    public class esQueryItem
    {
        internal readonly esDynamicQuerySerializable Query;
        internal readonly string Column;
        internal readonly esSystemType DataType;

        public esQueryItem(esDynamicQuerySerializable query, string columnName, esSystemType datatype)
        {
            Query = query;
            Column = columnName;
            DataType = datatype;
        }

        public static esComparison operator ==(esQueryItem item, object value)
        {
            return new esComparison(value == null ? esComparisonOperand.IsNull : esComparisonOperand.Equal, item, value);
        }

        public static esComparison operator !=(esQueryItem item, object value)
        {
            return new esComparison(esComparisonOperand.NotEqual, item, value);
        }

        public esComparison IsNull() { return new esComparison(esComparisonOperand.IsNull, this, null); }
        public esComparison Like(string value) { return new esComparison(esComparisonOperand.Like, this, value); }

        /// <summary>
        /// Only Ascending exists on a query item here, unlike EntitySpaces, which also offers
        /// Descending. A descending order can still be given through OrderBy with a column name and
        /// a direction.
        /// </summary>
        public esOrderByItem Ascending { get { return new esOrderByItem(this, null, esOrderByDirection.Ascending); } }

        public static explicit operator string(esQueryItem item) { return item.Column; }
    }

    /// <summary>Writes a query (select list, joins, conditions, order) as XML and reads it back into a query of a given type.</summary>
    public class esSerializeHelper
    {
        public string ToXml(esDynamicQuerySerializable query)
        {
            var queries = new List<esDynamicQuerySerializable> { query };
            queries.AddRange(query.joins.Select(j => j.Query));
            Func<esDynamicQuerySerializable, int> index = q =>
            {
                int i = queries.IndexOf(q);
                if (i < 0) throw new InvalidOperationException("A query item belongs to a query that is neither this query nor one of its joins.");
                return i;
            };

            var root = new XElement("esDynamicQuery",
                new XAttribute("type", query.GetType().AssemblyQualifiedName),
                query.joinAlias == null ? null : new XAttribute("alias", query.joinAlias),
                new XAttribute("distinct", query.distinct));
            var select = new XElement("Select");
            foreach (object s in query.selects)
            {
                var item = s as esQueryItem;
                select.Add(item is object ? ItemXml("Item", item, index) : new XElement("All", new XAttribute("q", index((esDynamicQuerySerializable)s))));
            }
            root.Add(select);
            foreach (esJoin j in query.joins)
                root.Add(new XElement("Join", new XAttribute("type", j.Query.GetType().AssemblyQualifiedName),
                    j.Query.joinAlias == null ? null : new XAttribute("alias", j.Query.joinAlias),
                    j.On == null ? null : ComparisonXml(j.On, index)));
            root.Add(new XElement("Where", query.wheres.Select(c => ComparisonXml(c, index))));
            root.Add(new XElement("OrderBy", query.orderBys.Select(o =>
            {
                XElement e = o.Item is object ? ItemXml("Item", o.Item, index) : new XElement("Column", new XAttribute("name", o.Column));
                e.Add(new XAttribute("dir", o.Direction));
                return e;
            })));
            return root.ToString(SaveOptions.DisableFormatting);
        }

        public object FromXml(string xml, Type type)
        {
            XElement root = XElement.Parse(xml);
            var query = (esDynamicQuerySerializable)Activator.CreateInstance(type);
            query.joinAlias = (string)root.Attribute("alias");
            query.distinct = (bool)root.Attribute("distinct");
            var queries = new List<esDynamicQuerySerializable> { query };
            var joins = root.Elements("Join").ToList();
            foreach (XElement j in joins)
            {
                var jq = (esDynamicQuerySerializable)Activator.CreateInstance(Type.GetType((string)j.Attribute("type"), true));
                jq.joinAlias = (string)j.Attribute("alias");
                queries.Add(jq);
            }
            for (int i = 0; i < joins.Count; i++)
            {
                XElement on = joins[i].Elements().FirstOrDefault();
                query.joins.Add(new esJoin { Query = queries[i + 1], On = on == null ? null : ReadComparison(on, queries) });
            }
            foreach (XElement s in root.Element("Select").Elements())
                query.selects.Add(s.Name == "All" ? (object)queries[(int)s.Attribute("q")] : ReadItem(s, queries));
            foreach (XElement c in root.Element("Where").Elements())
                query.wheres.Add(ReadComparison(c, queries));
            foreach (XElement o in root.Element("OrderBy").Elements())
            {
                var dir = (esOrderByDirection)Enum.Parse(typeof(esOrderByDirection), (string)o.Attribute("dir"));
                query.orderBys.Add(o.Name == "Item" ? new esOrderByItem(ReadItem(o, queries), null, dir) : new esOrderByItem(null, (string)o.Attribute("name"), dir));
            }
            return query;
        }

        private static XElement ItemXml(string name, esQueryItem item, Func<esDynamicQuerySerializable, int> index)
        {
            return new XElement(name, new XAttribute("q", index(item.Query)), new XAttribute("column", item.Column), new XAttribute("type", item.DataType));
        }

        private static esQueryItem ReadItem(XElement e, List<esDynamicQuerySerializable> queries)
        {
            return new esQueryItem(queries[(int)e.Attribute("q")], (string)e.Attribute("column"),
                (esSystemType)Enum.Parse(typeof(esSystemType), (string)e.Attribute("type")));
        }

        private static XElement ComparisonXml(esComparison c, Func<esDynamicQuerySerializable, int> index)
        {
            var e = new XElement("Comparison", new XAttribute("op", c.Operand));
            if (c.Operand == esComparisonOperand.And)
            {
                e.Add(ComparisonXml(c.Left, index), ComparisonXml(c.Right, index));
                return e;
            }
            e.Add(ItemXml("Item", c.Item, index));
            var other = c.Value as esQueryItem;
            if (other is object)
                e.Add(ItemXml("Other", other, index));
            else if (c.Value != null)
                e.Add(new XElement("Value", new XAttribute("type", c.Value.GetType().FullName), ValueText(c.Value)));
            return e;
        }

        private static esComparison ReadComparison(XElement e, List<esDynamicQuerySerializable> queries)
        {
            var op = (esComparisonOperand)Enum.Parse(typeof(esComparisonOperand), (string)e.Attribute("op"));
            if (op == esComparisonOperand.And)
            {
                var parts = e.Elements("Comparison").ToList();
                return new esComparison(op, ReadComparison(parts[0], queries), ReadComparison(parts[1], queries));
            }
            esQueryItem item = ReadItem(e.Element("Item"), queries);
            object value = null;
            if (e.Element("Other") != null)
                value = ReadItem(e.Element("Other"), queries);
            else if (e.Element("Value") != null)
                value = ParseValue((string)e.Element("Value").Attribute("type"), e.Element("Value").Value);
            return new esComparison(op, item, value);
        }

        private static string ValueText(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("o", CultureInfo.InvariantCulture);
            if (v is byte[]) return Convert.ToBase64String((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static object ParseValue(string typeName, string text)
        {
            Type t = Type.GetType(typeName, true);
            if (t == typeof(Guid)) return Guid.Parse(text);
            if (t == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (t == typeof(byte[])) return Convert.FromBase64String(text);
            if (t == typeof(TimeSpan)) return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (t.IsEnum) return Enum.Parse(t, text);
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The query builder state: select list, joins, conditions (ANDed), order, DISTINCT, alias.</summary>
    [Serializable]
    public abstract class esDynamicQuerySerializable
    {
        private static readonly esSerializeHelper helper = new esSerializeHelper();
        public static esSerializeHelper SerializeHelper { get { return helper; } }

        internal string joinAlias;
        internal bool distinct;
        internal readonly List<object> selects = new List<object>();          // esQueryItem or a whole query (all its columns)
        internal readonly List<esJoin> joins = new List<esJoin>();
        internal readonly List<esComparison> wheres = new List<esComparison>();
        internal readonly List<esOrderByItem> orderBys = new List<esOrderByItem>();

        internal abstract IMetadata QueryMeta { get; }

        internal static IEnumerable<esComparison> Flatten(IEnumerable<object> items)
        {
            if (items == null) yield break;
            foreach (object o in items)
            {
                var c = o as esComparison;
                if (c != null) { yield return c; continue; }
                var many = o as System.Collections.IEnumerable;
                if (many != null && !(o is string))
                {
                    foreach (esComparison inner in Flatten(many.Cast<object>())) yield return inner;
                    continue;
                }
                if (o != null) throw new ArgumentException("Where/On take comparisons, not " + o.GetType().Name);
            }
        }

        public esDynamicQuerySerializable Where(params object[] items)
        {
            wheres.AddRange(Flatten(items));
            return this;
        }

        /// <summary>
        /// Inner joins are the only kind this stub offers. EntitySpaces also has left, right, full
        /// and cross joins.
        /// </summary>
        public esJoinItem InnerJoin(esDynamicQuerySerializable query)
        {
            var join = new esJoin { Query = query };
            joins.Add(join);
            return new esJoinItem(this, join);
        }

        public esDynamicQuerySerializable Select(params esQueryItem[] items)
        {
            selects.AddRange(items);
            return this;
        }

        public esDynamicQuerySerializable Select(esDynamicQuerySerializable subQuery)
        {
            selects.Add(subQuery);
            return this;
        }

        public esDynamicQuerySerializable OrderBy(params esOrderByItem[] items)
        {
            orderBys.AddRange(items);
            return this;
        }

        public esDynamicQuerySerializable OrderBy(string column, esOrderByDirection direction)
        {
            orderBys.Add(new esOrderByItem(null, column, direction));
            return this;
        }
    }
}
