/*
 * Query type for UsersTombstones, the rows that record deleted users. Its name comes from
 * GetQueryName, a join alias can be set when it is built, and the explicit string casts round-trip
 * the query through XML.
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
	public class UsersTombstonesQuery : esUsersTombstonesQuery
	{
		public UsersTombstonesQuery()  
		{
		}
	
		public UsersTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "UsersTombstonesQuery";
		}

		#region Fluent API
		public static explicit operator string(UsersTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator UsersTombstonesQuery(string query)
		{
			return (UsersTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UsersTombstonesQuery));
		}
		#endregion

	}
}
