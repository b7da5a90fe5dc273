/*
 * Typed dynamic query for default display settings rows. It adds only a join-alias constructor,
 * its query name and explicit conversions to and from an XML string through the EntitySpaces
 * serialize helper.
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
	public class DefaultDisplaySettingsQuery : esDefaultDisplaySettingsQuery
	{
		public DefaultDisplaySettingsQuery()
		{

		}
		
		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public DefaultDisplaySettingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DefaultDisplaySettingsQuery";
		}

		public static explicit operator string(DefaultDisplaySettingsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a query from XML produced by the string conversion above; the cast fails if the
		/// XML describes another query type.
		/// </summary>
		public static explicit operator DefaultDisplaySettingsQuery(string query)
		{
			return (DefaultDisplaySettingsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DefaultDisplaySettingsQuery));
		}
	}
}
