/*
 * Defines the dynamic query for SalesMasterData tombstone rows. It can carry a join alias and
 * reports its query name. Explicit casts turn a query into XML text and back, so a built query can
 * be stored or passed as a string and restored as this type.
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
	public class SalesMasterDataTombstonesQuery : esSalesMasterDataTombstonesQuery
	{
		public SalesMasterDataTombstonesQuery()
		{

		}
		
		public SalesMasterDataTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "SalesMasterDataTombstonesQuery";
		}
	
		public static explicit operator string(SalesMasterDataTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator SalesMasterDataTombstonesQuery(string query)
		{
			return (SalesMasterDataTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SalesMasterDataTombstonesQuery));
		}
	}
}
