/*
 * Defines the dynamic query for SalesMasterData rows. It can carry a join alias and reports its
 * query name. Explicit casts turn a query into an XML string and back again, so a query can be
 * stored or sent as text and rebuilt.
 */
#region Using directives

using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

#endregion


namespace AldaVio.ProjectFile.DAL
{
	[Serializable()]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SalesMasterDataQuery : esSalesMasterDataQuery
	{
		public SalesMasterDataQuery()
		{

		}
		
		public SalesMasterDataQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "SalesMasterDataQuery";
		}
	
		public static explicit operator string(SalesMasterDataQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// FromXml is told the target type, and its result is cast back to this query class.
		/// </summary>
		public static explicit operator SalesMasterDataQuery(string query)
		{
			return (SalesMasterDataQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SalesMasterDataQuery));
		}
	}
}
