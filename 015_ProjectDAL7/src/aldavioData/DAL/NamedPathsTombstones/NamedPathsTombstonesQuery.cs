/*
 * Query class for NamedPathsTombstones rows, which record deleted NamedPaths keys. A join alias
 * can be set at construction, GetQueryName reports a fixed name, and the explicit operators turn a
 * query into XML text and back through the library's serialize helper.
 */
using System;



using System.Data.SqlClient;

using System.Data.SqlTypes;

using EntitySpaces.Core;

using EntitySpaces.Interfaces;

using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class NamedPathsTombstonesQuery : esNamedPathsTombstonesQuery
	{
		public NamedPathsTombstonesQuery()
		{
		}

		public NamedPathsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "NamedPathsTombstonesQuery";
		}

		public static explicit operator string(NamedPathsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator NamedPathsTombstonesQuery(string query)
		{
			return (NamedPathsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(NamedPathsTombstonesQuery));
		}
	}
}
