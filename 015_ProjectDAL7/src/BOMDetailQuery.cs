/*
 * Dynamic query over BOMDetail rows that can be given a join alias. Explicit casts turn it into an
 * XML string and back, so a query can be passed on as text.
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
	public class BOMDetailQuery : esBOMDetailQuery
	{
		public BOMDetailQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query's table when it is joined with other queries.
		/// </summary>
		public BOMDetailQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
				
		protected override string GetQueryName()
		{
			return "BOMDetailQuery";
		}
		
		/// <summary>
		/// Serializes the whole query to XML text.
		/// </summary>
		public static explicit operator string(BOMDetailQuery query)
		{
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a BOMDetailQuery from XML made by the cast above.
		/// </summary>
		public static explicit operator BOMDetailQuery(string query)
		{
			return (BOMDetailQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(BOMDetailQuery));
		}
	}
}
