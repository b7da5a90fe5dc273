/*
 * Typed EntitySpaces query built on esPermissionValueEnumsQuery. The alias constructor sets the
 * join alias used when the query joins others, and GetQueryName reports a fixed name. The two
 * explicit casts turn a query into XML text and back through the library's SerializeHelper.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class PermissionValueEnumsQuery : esPermissionValueEnumsQuery
	{
		public PermissionValueEnumsQuery()
		{

		}
		
		public PermissionValueEnumsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "PermissionValueEnumsQuery";
		}
		
		public static explicit operator string(PermissionValueEnumsQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// FromXml is told the target type, and its result is cast back to this query class.
		/// </summary>
		public static explicit operator PermissionValueEnumsQuery(string query)
		{
			System.Type t = typeof(PermissionValueEnumsQuery);
			return (PermissionValueEnumsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, t);
		}
	}
}
