/*
 * Typed dynamic query for the tombstone table on the esSystemsTombstonesQuery base; a join alias
 * can be given at construction, it reports its name as SystemsTombstonesQuery, and explicit string
 * casts serialize it to and from XML.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SystemsTombstonesQuery : esSystemsTombstonesQuery
	{
		public SystemsTombstonesQuery()
		{
		}
				
		public SystemsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "SystemsTombstonesQuery";
		}
		
		public static explicit operator string(SystemsTombstonesQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}
		
		public static explicit operator SystemsTombstonesQuery(string query)
		{
			return (SystemsTombstonesQuery)SerializeHelper.FromXml(query, typeof(SystemsTombstonesQuery));
		}
	}
}
