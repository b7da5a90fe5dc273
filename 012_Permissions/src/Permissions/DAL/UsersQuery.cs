/*
 * Concrete dynamic query over the Users table, with an optional join alias and explicit
 * conversions to and from its XML form.
 */
using System;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class UsersQuery : esUsersQuery
	{	
		public UsersQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query when it takes part in a join.
		/// </summary>
		public UsersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "UsersQuery";
		}
		
		#region Explicit Operators
		
		public static explicit operator string(UsersQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator UsersQuery(string query)
		{
			return (UsersQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UsersQuery));
		}
		
		#endregion
	}
}
