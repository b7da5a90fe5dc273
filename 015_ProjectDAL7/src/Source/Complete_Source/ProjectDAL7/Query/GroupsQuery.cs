/*
 * Dynamic query for groups. It can take a join alias and converts to and from an XML string
 * through SerializeHelper, so a query can travel as text and be rebuilt.
 */
using System;
using AldaVio.ES.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class GroupsQuery : esGroupsQuery
	{
		public GroupsQuery()
		{
		}

		public GroupsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "GroupsQuery";
		}
		
		public static explicit operator string(GroupsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// The cast fails if the XML does not describe a GroupsQuery.
		/// </summary>
		public static explicit operator GroupsQuery(string query)
		{
			return (GroupsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GroupsQuery));
		}
	}
}
