/*
 * Query type for Users, identified by the name UsersQuery. The optional constructor argument sets
 * a join alias, and the explicit string casts serialize the query to XML and rebuild it from XML.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class UsersQuery : esUsersQuery
	{
		public UsersQuery()  
		{
		}
	
		public UsersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "UsersQuery";
		}

		#region Fluent API
		public static explicit operator string(UsersQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator UsersQuery(string query)
		{
			return (UsersQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UsersQuery));
		}
		#endregion

	}
}
