/*
 * Query class for SalesRowDataTombstones: one constructor sets the join alias used when the query
 * takes part in a join, GetQueryName returns its fixed name, and explicit casts convert it to and
 * from XML.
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
	public class SalesRowDataTombstonesQuery : esSalesRowDataTombstonesQuery
	{
		public SalesRowDataTombstonesQuery()
		{
		}

		public SalesRowDataTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "SalesRowDataTombstonesQuery";
		}

		/// <summary>
		/// Casting to string and back round-trips the query through the XML serialize helper.
		/// </summary>
		public static explicit operator string(SalesRowDataTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator SalesRowDataTombstonesQuery(string query)
		{
			return (SalesRowDataTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SalesRowDataTombstonesQuery));
		}
	}
}
