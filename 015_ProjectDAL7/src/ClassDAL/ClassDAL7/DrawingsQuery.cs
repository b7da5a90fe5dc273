/*
 * Dynamic query type for Drawings rows. It can carry a join alias and converts to and from an XML
 * string through explicit casts. It also exposes the base class's lookup of a query item by column
 * name.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DrawingsQuery : esDrawingsQuery
	{
		public DrawingsQuery()
		{
		}
		
		public DrawingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DrawingsQuery";
		}

		#region Serialize / DESerialize
		public static explicit operator string(DrawingsQuery query)
		{
            // Casting a query to string serializes it to XML; the reverse cast rebuilds a
            // DrawingsQuery from that XML.
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DrawingsQuery(string query)
		{
            return (DrawingsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DrawingsQuery));
		}
		#endregion

        public esQueryItem GetQueryItemFromName(string name)
        {
            return this.QueryItemFromName(name);
        }
	}
}
