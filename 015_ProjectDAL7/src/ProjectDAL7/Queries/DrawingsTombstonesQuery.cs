/*
 * Typed EntitySpaces dynamic query for DrawingsTombstones rows, with an optional join alias and
 * explicit conversions to and from an XML string, so a query can be serialized and rebuilt.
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
	public class DrawingsTombstonesQuery : esDrawingsTombstonesQuery
	{
		public DrawingsTombstonesQuery()
		{
		}
	
		public DrawingsTombstonesQuery(string joinAlias)
		{
			base.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "DrawingsTombstonesQuery";
		}
			
		#region Serialization
		public static explicit operator string(DrawingsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}		
		
		/// <summary>
		/// Parses the XML with the EntitySpaces helper and casts the result to this query type.
		/// </summary>
		public static explicit operator DrawingsTombstonesQuery(string query)
		{
			return (DrawingsTombstonesQuery) esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DrawingsTombstonesQuery));
		}		
		#endregion
	}
}
