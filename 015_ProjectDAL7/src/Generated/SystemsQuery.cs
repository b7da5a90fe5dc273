/*
 * Typed dynamic query for the Systems table on the esSystemsQuery base; it reports its name as
 * SystemsQuery, converts to and from XML through explicit string casts, and exposes column lookup
 * by name.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SystemsQuery : esSystemsQuery
	{
		public SystemsQuery()
		{
		}
				
		public SystemsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "SystemsQuery";
		}
		
		public static explicit operator string(SystemsQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}
		
		public static explicit operator SystemsQuery(string query)
		{
			return (SystemsQuery)SerializeHelper.FromXml(query, typeof(SystemsQuery));
		}

        /// <summary>
        /// Returns the query item for a column name through the base lookup.
        /// </summary>
        public esQueryItem GetQueryItemFromString(string columnName)
        {
            return base.QueryItemFromName(columnName);
        }
	}
}
