/*
 * Query type for drawing revision rows. The alias constructor names it inside joins, GetQueryName
 * returns its fixed name, and the explicit string conversions serialize the query to XML and
 * rebuild it through the EntitySpaces serializer helper.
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
	public class DrawingRevisionsQuery : esDrawingRevisionsQuery
	{
		public DrawingRevisionsQuery()
		{
		}

		public DrawingRevisionsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DrawingRevisionsQuery";
		}

		// Casting to/from XML String
		public static explicit operator string(DrawingRevisionsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds the query from XML produced by the string conversion above.
		/// </summary>
		public static explicit operator DrawingRevisionsQuery(string query)
		{
			return (DrawingRevisionsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DrawingRevisionsQuery));
		}
	}
}
