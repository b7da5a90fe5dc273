/*
 * Query object for LockSys rows. The optional constructor argument sets the join alias used when
 * this query takes part in a join. The two explicit casts turn a query into XML text and rebuild a
 * LockSysQuery from such text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class LockSysQuery : esLockSysQuery
	{
		public LockSysQuery() {}
		public LockSysQuery(string joinAlias) { this.es.JoinAlias = joinAlias; }
 
		protected override string GetQueryName() { return "LockSysQuery"; }
 
		static public explicit operator string(LockSysQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
 
		static public explicit operator LockSysQuery(string query)
		{
			return (LockSysQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(LockSysQuery));
		}
	}
}
