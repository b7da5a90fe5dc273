/*
 * Typed EntitySpaces query built on esPermissionValueEnumsTombstonesQuery, the same shape as the
 * PermissionValueEnumsQuery class. The alias constructor sets the join alias for joins, and
 * GetQueryName returns a fixed name. Explicit casts serialize a query to XML text and rebuild one
 * from such text through SerializeHelper.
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
	public class PermissionValueEnumsTombstonesQuery : esPermissionValueEnumsTombstonesQuery
	{
		public PermissionValueEnumsTombstonesQuery()
		{

		}
		
		public PermissionValueEnumsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "PermissionValueEnumsTombstonesQuery";
		}
		
		public static explicit operator string(PermissionValueEnumsTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Parsing uses this class as the target type, so the text is read back as a tombstones
		/// query.
		/// </summary>
		public static explicit operator PermissionValueEnumsTombstonesQuery(string query)
		{
			System.Type t = typeof(PermissionValueEnumsTombstonesQuery);
			return (PermissionValueEnumsTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, t);
		}
	}
}
