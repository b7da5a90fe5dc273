/*
 * Dynamic query over BOMDetail tombstone rows, the delete records that Sync reads. It can be given
 * a join alias, and explicit casts turn it into an XML string and back.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Xml.Serialization;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class BOMDetailTombstonesQuery : esBOMDetailTombstonesQuery
	{
		public BOMDetailTombstonesQuery()
		{
		}
		
		/// <summary>
		/// The alias names the tombstone table when this query is joined with others.
		/// </summary>
		public BOMDetailTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
				
		protected override string GetQueryName()
		{
			return "BOMDetailTombstonesQuery";
		}
		
		/// <summary>
		/// Serializes the query to XML text.
		/// </summary>
		public static explicit operator string(BOMDetailTombstonesQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a BOMDetailTombstonesQuery from XML made by the cast above.
		/// </summary>
		public static explicit operator BOMDetailTombstonesQuery(string query)
		{
			return (BOMDetailTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(BOMDetailTombstonesQuery));
		}
	}
}
