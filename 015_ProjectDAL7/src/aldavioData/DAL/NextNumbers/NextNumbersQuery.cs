/*
 * Query class for NextNumbers rows on the EntitySpaces dynamic query base. It has an optional join
 * alias, a fixed query name, and explicit conversion to and from an XML string through the
 * library's serialize helper.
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
	public class NextNumbersQuery : esNextNumbersQuery
	{
		public NextNumbersQuery()
		{
		}

		public NextNumbersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "NextNumbersQuery";
		}

		public static explicit operator string(NextNumbersQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator NextNumbersQuery(string query)
		{
			return (NextNumbersQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(NextNumbersQuery));
		}
	}
}
