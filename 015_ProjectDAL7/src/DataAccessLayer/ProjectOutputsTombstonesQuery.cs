/*
 * Typed dynamic query over project-output tombstones, the rows that record deletions; a join alias
 * can be given at construction, and explicit casts convert the query to XML text and back.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ProjectOutputsTombstonesQuery : esProjectOutputsTombstonesQuery
	{
		public ProjectOutputsTombstonesQuery()
		{
		
		}
		
		public ProjectOutputsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ProjectOutputsTombstonesQuery";
		}
		
		public static explicit operator string(ProjectOutputsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
	
		/// <summary>
		/// The XML must describe a tombstones query, because the deserialised result is cast to
		/// this type.
		/// </summary>
		public static explicit operator ProjectOutputsTombstonesQuery (string query)
		{
			return (ProjectOutputsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectOutputsTombstonesQuery));
		}
	}
}
