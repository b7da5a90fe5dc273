/*
 * Concrete dynamic query over permissions rows, with an optional join alias and explicit
 * conversions to and from its XML form.
 */
using System;

namespace AldaVio.Permissions.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class PermissionsQuery : esPermissionsQuery
	{	
		public PermissionsQuery()
		{
		}
		
		/// <summary>
		/// The alias names this query inside a join; the Groups prefetch delegate builds one with
		/// data.NextAlias().
		/// </summary>
		public PermissionsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "PermissionsQuery";
		}
		
		#region Explicit Operators
		
		public static explicit operator string(PermissionsQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator PermissionsQuery(string query)
		{
			return (PermissionsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PermissionsQuery));
		}
		
		#endregion
	}
}
