/*
 * Typed EntitySpaces query classes for ProjectSettings and its tombstone table. Each reports a
 * fixed query name through GetQueryName and converts to and from an XML string through
 * SerializeHelper with explicit casts.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectSettingsQuery : esProjectSettingsQuery
	{
		public ProjectSettingsQuery() : base() {}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ProjectSettingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "ProjectSettingsQuery";
		}
		#region static XML helpers

		/// <summary>
		/// Serializes the query definition to XML. The matching cast below rebuilds it.
		/// </summary>
		public static explicit operator string(ProjectSettingsQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator ProjectSettingsQuery(string query)
		{
			return (ProjectSettingsQuery)SerializeHelper.FromXml(query, typeof(ProjectSettingsQuery));
		}

		#endregion
	}
	/// <summary>
	/// Mirrors ProjectSettingsQuery for the tombstone rows that record deleted settings.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectSettingsTombstonesQuery : esProjectSettingsTombstonesQuery
	{
		public ProjectSettingsTombstonesQuery() : base() {}

		public ProjectSettingsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "ProjectSettingsTombstonesQuery";
		}
		#region static XML helpers

		public static explicit operator string(ProjectSettingsTombstonesQuery query)
		{
			return SerializeHelper.ToXml(query);
		}

		public static explicit operator ProjectSettingsTombstonesQuery(string query)
		{
			return (ProjectSettingsTombstonesQuery)SerializeHelper.FromXml(query, typeof(ProjectSettingsTombstonesQuery));
		}

		#endregion
	}
}
