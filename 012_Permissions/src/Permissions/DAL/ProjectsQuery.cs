/*
 * Concrete dynamic query over the Projects table, with an optional join alias and explicit
 * conversions to and from its XML form.
 */
using System;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ProjectsQuery : esProjectsQuery
	{	
		public ProjectsQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it takes part in a join.
		/// </summary>
		public ProjectsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ProjectsQuery";
		}
		
		#region Explicit Operators
		
		public static explicit operator string(ProjectsQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ProjectsQuery(string query)
		{
			return (ProjectsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectsQuery));
		}
		
		#endregion
	}
}
