/*
 * Query object for the cable-conductor tombstone rows that the collection's sync reads as
 * deletions. A join alias can name it inside a join, and the explicit string casts turn a query
 * into XML text and rebuild it from that text with the EntitySpaces serialize helper.
 */
#region Using directives
using System;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
#endregion

namespace AldaVio.ProjectFile.DAL
{
    [Serializable, DebuggerDisplay("Query = {Parse()}")]
	public class CableConductorsTombstonesQuery : esCableConductorsTombstonesQuery
	{
		public CableConductorsTombstonesQuery()
		{
		}
	
		public CableConductorsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CableConductorsTombstonesQuery";
		}
		
		#region Explicit Cast Operators
		public static explicit operator string(CableConductorsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}


		public static explicit operator CableConductorsTombstonesQuery(string query)
		{
			return (CableConductorsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CableConductorsTombstonesQuery));
		}

		#endregion
	}
	
}
