/*
 * Typed dynamic query over related-projects tombstone rows. Passing a join alias to the
 * constructor names this query inside a join, and GetQueryName reports a fixed name. The explicit
 * casts convert the query to XML text and back through SerializeHelper, so it can be stored or
 * sent as a string.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class RelatedProjectsTombstonesQuery : esRelatedProjectsTombstonesQuery
	{
		public RelatedProjectsTombstonesQuery()
		{
		}

		public RelatedProjectsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "RelatedProjectsTombstonesQuery";
		}
		
		#region Explicit Casts
		public static explicit operator string(RelatedProjectsTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator RelatedProjectsTombstonesQuery(string query)
		{
			return (RelatedProjectsTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RelatedProjectsTombstonesQuery));
		}
		#endregion
	}
}
