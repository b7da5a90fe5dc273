/*
 * A query over related-projects records that can be given a join alias and turned into an XML
 * string and back through explicit casts. The EntitySpaces serialization helper does the work in
 * both directions.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RelatedProjectsQuery : esRelatedProjectsQuery
	{
		public RelatedProjectsQuery()
		{

		}
		
		public RelatedProjectsQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query, so that its columns
			// can be told apart.
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "RelatedProjectsQuery";
        }

		public static explicit operator string(RelatedProjectsQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator RelatedProjectsQuery(string query)
		{
			return (RelatedProjectsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RelatedProjectsQuery));
		}
	}
}
