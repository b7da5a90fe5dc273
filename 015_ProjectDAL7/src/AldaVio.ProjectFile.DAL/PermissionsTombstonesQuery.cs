/*
 * Query builder for PermissionsTombstones, the rows whose DeletedPK and DeletedDate Sync reads to
 * decide deletions. The alias constructor names it for joins, and explicit casts turn it into XML
 * text and back through SerializeHelper.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class PermissionsTombstonesQuery : esPermissionsTombstonesQuery
	{
		public PermissionsTombstonesQuery()
		{

		}

		public PermissionsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "PermissionsTombstonesQuery";
		}

		public static explicit operator string(PermissionsTombstonesQuery query)
		{
			return (SerializeHelper.ToXml(query));
		}
			
		/// <summary>
		/// The string must be XML of the form the string cast produces, since SerializeHelper
		/// parses it into this query type.
		/// </summary>
		public static explicit operator PermissionsTombstonesQuery (string query)
		{
			return (PermissionsTombstonesQuery)SerializeHelper.FromXml(query, typeof(PermissionsTombstonesQuery));
		}
		
	}
}
