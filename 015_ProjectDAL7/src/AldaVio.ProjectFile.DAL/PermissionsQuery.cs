/*
 * Query builder for Permissions. It can carry a join alias for use in joined queries, and it
 * converts to and from XML text with explicit casts through SerializeHelper.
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
	public class PermissionsQuery : esPermissionsQuery
	{
		public PermissionsQuery()
		{

		}

		public PermissionsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "PermissionsQuery";
		}

		public static explicit operator string(PermissionsQuery query)
		{
			return (SerializeHelper.ToXml(query));
		}
			
		/// <summary>
		/// Casting a string parses it as XML back into a PermissionsQuery.
		/// </summary>
		public static explicit operator PermissionsQuery (string query)
		{
			return (PermissionsQuery)SerializeHelper.FromXml(query, typeof(PermissionsQuery));
		}
		
	}
}
