/*
 * Typed EntitySpaces dynamic query for DrawingStatesEnum rows, with an optional join alias for use
 * inside joins and explicit conversions to and from an XML string, so a query can be serialized
 * and rebuilt.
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
	public class DrawingStatesEnumQuery : esDrawingStatesEnumQuery
	{
		public DrawingStatesEnumQuery()
		{
		}
	
		public DrawingStatesEnumQuery(string joinAlias)
		{
			base.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "DrawingStatesEnumQuery";
		}
			
		#region Serialization
		/// <summary>
		/// The string form is XML from the EntitySpaces serialize helper; the reverse conversion
		/// casts the parsed result back to this query type.
		/// </summary>
		public static explicit operator string(DrawingStatesEnumQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}		
		
		public static explicit operator DrawingStatesEnumQuery(string query)
		{
			return (DrawingStatesEnumQuery) esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DrawingStatesEnumQuery));
		}		
		#endregion
	}
}
