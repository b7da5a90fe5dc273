/*
 * Typed dynamic query over related-project settings rows. The optional constructor argument sets
 * the alias used when this query is joined, and GetQueryName returns a fixed name. The two
 * explicit casts turn a query into XML text and back through SerializeHelper, so a query can
 * travel as a string.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RelatedProjectsSettingsQuery : esRelatedProjectsSettingsQuery
	{
		public RelatedProjectsSettingsQuery()
		{
		}

		public RelatedProjectsSettingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RelatedProjectsSettingsQuery";
		}
		
		#region Explicit Casts
		public static explicit operator string(RelatedProjectsSettingsQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator RelatedProjectsSettingsQuery(string query)
		{
			return (RelatedProjectsSettingsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RelatedProjectsSettingsQuery));
		}
		#endregion
	}
}
