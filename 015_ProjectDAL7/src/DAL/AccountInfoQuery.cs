/*
 * Defines the dynamic query type for account rows. A join alias can be set when the query takes
 * part in a join, and GetQueryName returns a fixed name. The explicit conversions turn a query
 * into XML text and back through the EntitySpaces serialize helper, casting the result to this
 * type.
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
	public class AccountInfoQuery : esAccountInfoQuery
	{
		public AccountInfoQuery()
		{

		}
		
		public AccountInfoQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		override protected string GetQueryName()
		{
			return "AccountInfoQuery";
		}
		
		#region Explicit Casting
		
		static public explicit operator string(AccountInfoQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator AccountInfoQuery(string query)
		{
			return (AccountInfoQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AccountInfoQuery));
		}
		#endregion
	}
}
