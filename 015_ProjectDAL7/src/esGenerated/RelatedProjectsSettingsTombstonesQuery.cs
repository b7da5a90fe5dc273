/*
 * Typed dynamic query over related-project settings tombstone rows. The string constructor sets
 * the join alias used when this query takes part in a join, and GetQueryName returns a fixed name.
 * The explicit casts serialize the query to XML text with SerializeHelper and rebuild it from that
 * text as this type.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RelatedProjectsSettingsTombstonesQuery : esRelatedProjectsSettingsTombstonesQuery
	{
		public RelatedProjectsSettingsTombstonesQuery()
		{
		}

		public RelatedProjectsSettingsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RelatedProjectsSettingsTombstonesQuery";
		}
		
		#region Explicit Casts
		public static explicit operator string(RelatedProjectsSettingsTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator RelatedProjectsSettingsTombstonesQuery(string query)
		{
			return (RelatedProjectsSettingsTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RelatedProjectsSettingsTombstonesQuery));
		}
		#endregion
	}
}
