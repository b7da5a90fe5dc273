/*
 * Concrete dynamic query over the Groups table, with an optional join alias and explicit
 * conversions to and from its XML form.
 */
using System;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class GroupsQuery : esGroupsQuery
	{	
		public GroupsQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query inside a join, as the prefetch delegates do with
		/// data.NextAlias().
		/// </summary>
		public GroupsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "GroupsQuery";
		}
		
		#region Explicit Operators
		
		public static explicit operator string(GroupsQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator GroupsQuery(string query)
		{
			return (GroupsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GroupsQuery));
		}
		
		#endregion
	}
}
