/*
 * Query class for NamedPaths rows, built on the EntitySpaces dynamic query base. It can take a
 * join alias and be turned into an XML string and back with the library's serialize helper, so a
 * query can travel as text.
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
	public class NamedPathsQuery : esNamedPathsQuery
	{
		public NamedPathsQuery()
		{
		}

		public NamedPathsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "NamedPathsQuery";
		}

		public static explicit operator string(NamedPathsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator NamedPathsQuery(string query)
		{
			return (NamedPathsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(NamedPathsQuery));
		}
	}
}
