/*
 * Wraps esCableNoFormatMasterQuery as a concrete, serializable query class. One constructor sets
 * the join alias used when this query is joined with others, GetQueryName returns a fixed name,
 * and two explicit casts turn a query into XML text and back.
 */
using System;
using AldaVio.ES.Common;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CableNoFormatMasterQuery : esCableNoFormatMasterQuery
	{
		public CableNoFormatMasterQuery()
		{

		}
	
		public CableNoFormatMasterQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CableNoFormatMasterQuery";
		}


		public static explicit operator string(CableNoFormatMasterQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}

		public static explicit operator CableNoFormatMasterQuery(string query)
		{
			return (CableNoFormatMasterQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CableNoFormatMasterQuery));
		}
    }
}
