/*
 * Query type for ProjectInfo rows. The optional alias names the query inside joins, GetQueryName
 * returns its fixed name, and the explicit string casts turn a query into XML and back through the
 * EntitySpaces serializer, so queries can travel as text.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectInfoQuery : esProjectInfoQuery
	{
		public ProjectInfoQuery()
		{
		}
		
		public ProjectInfoQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ProjectInfoQuery";
		}
		
		#region Explicit Casts to String and ProjectInfoQuery
		
		public static explicit operator string(ProjectInfoQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ProjectInfoQuery(string query)
	    {
			return (ProjectInfoQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectInfoQuery));
	    }
		#endregion
	}
}
