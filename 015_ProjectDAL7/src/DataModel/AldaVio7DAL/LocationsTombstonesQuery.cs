/*
 * Query over the location tombstone rows that can carry a join alias and be cast to and from XML
 * text; GetQueryName supplies its framework name.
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
	public class LocationsTombstonesQuery : esLocationsTombstonesQuery
	{
		public LocationsTombstonesQuery()
		{
		}

		public LocationsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "LocationsTombstonesQuery";
		}

		/// <summary>
		/// Both explicit casts use the EntitySpaces XML serializer, so a tombstone query can be
		/// sent as a string and rebuilt from it.
		/// </summary>
		public static explicit operator string(LocationsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator LocationsTombstonesQuery(string query)
		{
			return (LocationsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(LocationsTombstonesQuery));
		}
	}
}
