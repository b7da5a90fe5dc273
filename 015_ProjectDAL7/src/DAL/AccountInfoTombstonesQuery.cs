/*
 * Defines the dynamic query type for account tombstone rows, built the same way as the account
 * query. An optional join alias is used in joins, and GetQueryName returns a fixed name. Explicit
 * conversions turn the query into XML text and read it back through the EntitySpaces serialize
 * helper, casting the result to this type.
 */
using System;
            

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class AccountInfoTombstonesQuery : esAccountInfoTombstonesQuery
	{
		public AccountInfoTombstonesQuery()
		{

		}
		
		public AccountInfoTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		override protected string GetQueryName()
		{
			return "AccountInfoTombstonesQuery";
		}
		
		#region Explicit Casting
		
		static public explicit operator string(AccountInfoTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator AccountInfoTombstonesQuery(string query)
		{
			return (AccountInfoTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AccountInfoTombstonesQuery));
		}
		#endregion
	}
}
