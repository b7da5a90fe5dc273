/*
 * Typed EntitySpaces dynamic query for DrawingStatesEnumTombstones rows, with an optional join
 * alias and explicit conversions to and from an XML string for passing a query as text.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DrawingStatesEnumTombstonesQuery : esDrawingStatesEnumTombstonesQuery
	{
		public DrawingStatesEnumTombstonesQuery()
		{
		}
	
		/// <summary>
		/// The alias is stored in the query's es settings, so this query can be referred to by that
		/// name within a join.
		/// </summary>
		public DrawingStatesEnumTombstonesQuery(string joinAlias)
		{
			base.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "DrawingStatesEnumTombstonesQuery";
		}
			
		#region Serialization
		/// <summary>
		/// Serializes through the EntitySpaces helper; the reverse conversion casts its result back
		/// to this query type.
		/// </summary>
		public static explicit operator string(DrawingStatesEnumTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}		
		
		public static explicit operator DrawingStatesEnumTombstonesQuery(string query)
		{
			return (DrawingStatesEnumTombstonesQuery) esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DrawingStatesEnumTombstonesQuery));
		}		
		#endregion
	}
}
