/*
 * Query type for ProjectInfoTombstones rows. A join alias can be given at construction, and
 * GetQueryName returns the query's fixed name. The explicit casts to and from string serialize the
 * query as XML through the EntitySpaces helper and rebuild it from that text.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectInfoTombstonesQuery : esProjectInfoTombstonesQuery
	{
		public ProjectInfoTombstonesQuery()
		{
		}
		
		public ProjectInfoTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ProjectInfoTombstonesQuery";
		}
		
		#region Explicit Casts to String and ProjectInfoTombstonesQuery
		
		public static explicit operator string(ProjectInfoTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ProjectInfoTombstonesQuery(string query)
	    {
			return (ProjectInfoTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectInfoTombstonesQuery));
	    }
		#endregion
	}
}
