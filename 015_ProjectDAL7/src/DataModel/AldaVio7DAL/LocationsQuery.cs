/*
 * Query over the locations table that can carry a join alias and be cast to and from XML text;
 * GetQueryName supplies the name the framework uses.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class LocationsQuery : esLocationsQuery
	{
		public LocationsQuery()
		{
		}

		public LocationsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "LocationsQuery";
		}

		/// <summary>
		/// Both explicit casts go through the EntitySpaces XML serializer, so a query can travel as
		/// text.
		/// </summary>
		public static explicit operator string(LocationsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator LocationsQuery(string query)
		{
			return (LocationsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(LocationsQuery));
		}
	}
}
