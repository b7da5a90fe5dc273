/*
 * Typed dynamic query over project outputs; the string constructor sets a join alias, and explicit
 * casts turn a query into XML text and back through the EntitySpaces serialize helper.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ProjectOutputsQuery : esProjectOutputsQuery
	{
		public ProjectOutputsQuery()
		{
		
		}
		
		public ProjectOutputsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ProjectOutputsQuery";
		}
		
		/// <summary>
		/// The XML produced here can be rebuilt into a query of this type by the reverse cast.
		/// </summary>
		public static explicit operator string(ProjectOutputsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
	
		public static explicit operator ProjectOutputsQuery (string query)
		{
			return (ProjectOutputsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectOutputsQuery));
		}
	}
}
