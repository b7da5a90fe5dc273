/*
 * Typed dynamic query for default display settings tombstone rows, the deletion records that Sync
 * reads. It adds a join-alias constructor, its query name and explicit conversions to and from an
 * XML string through the EntitySpaces serialize helper.
 */
using System;
using System.Data.Linq;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class DefaultDisplaySettingsTombstonesQuery : esDefaultDisplaySettingsTombstonesQuery
	{
		public DefaultDisplaySettingsTombstonesQuery()
		{

		}
		
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public DefaultDisplaySettingsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DefaultDisplaySettingsTombstonesQuery";
		}

		public static explicit operator string(DefaultDisplaySettingsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a query from XML produced by the string conversion above; the cast fails if the
		/// XML describes another query type.
		/// </summary>
		public static explicit operator DefaultDisplaySettingsTombstonesQuery(string query)
		{
			return (DefaultDisplaySettingsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DefaultDisplaySettingsTombstonesQuery));
		}
	}
}
