/*
 * Query class for SalesRowData that adds a constructor setting the join alias, reports its fixed
 * query name, and converts to and from XML text through explicit casts.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class SalesRowDataQuery : esSalesRowDataQuery
	{
		public SalesRowDataQuery()
		{
		}

		public SalesRowDataQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "SalesRowDataQuery";
		}

		/// <summary>
		/// Casting to string serializes the query to XML; casting a string back deserializes it
		/// into a new query.
		/// </summary>
		public static explicit operator string(SalesRowDataQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator SalesRowDataQuery(string query)
		{
			return (SalesRowDataQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SalesRowDataQuery));
		}
	}
}
