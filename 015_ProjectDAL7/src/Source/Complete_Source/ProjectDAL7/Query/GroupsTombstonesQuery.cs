/*
 * Dynamic query for group tombstones, the records of deleted groups. Like GroupsQuery, it accepts
 * a join alias and converts explicitly to and from XML text through SerializeHelper.
 */
using System;
using AldaVio.ES.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class GroupsTombstonesQuery : esGroupsTombstonesQuery
	{
		public GroupsTombstonesQuery()
		{
		}

		public GroupsTombstonesQuery(string joinAlias)
		{
			// The alias names this query when it is joined with another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "GroupsTombstonesQuery";
		}
		
		public static explicit operator string(GroupsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator GroupsTombstonesQuery(string query)
		{
			return (GroupsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(GroupsTombstonesQuery));
		}
	}
}
