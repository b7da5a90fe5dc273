/*
 * Query type for the tombstone rows written when a drawing revision is deleted. The alias
 * constructor names it inside joins, GetQueryName returns its fixed name, and the explicit string
 * conversions turn the query into XML and back through the EntitySpaces serializer helper.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DrawingRevisionsTombstonesQuery : esDrawingRevisionsTombstonesQuery
	{
		public DrawingRevisionsTombstonesQuery()
		{
		}

		public DrawingRevisionsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DrawingRevisionsTombstonesQuery";
		}

		// Casting to/from XML String
		public static explicit operator string(DrawingRevisionsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds the query from XML produced by the string conversion above.
		/// </summary>
		public static explicit operator DrawingRevisionsTombstonesQuery(string query)
		{
			return (DrawingRevisionsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DrawingRevisionsTombstonesQuery));
		}
	}
}
