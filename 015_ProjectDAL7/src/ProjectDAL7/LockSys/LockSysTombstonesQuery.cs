/*
 * Query object for LockSysTombstones rows, the deletion records that LockSysCollection reads
 * during Sync. A join alias can be given at construction. The explicit casts serialize the query
 * to XML and back into a LockSysTombstonesQuery.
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
	public class LockSysTombstonesQuery : esLockSysTombstonesQuery
	{
		public LockSysTombstonesQuery() {}
		public LockSysTombstonesQuery(string joinAlias) { this.es.JoinAlias = joinAlias; }
 
		protected override string GetQueryName() { return "LockSysTombstonesQuery"; }
 
		static public explicit operator string(LockSysTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
 
		static public explicit operator LockSysTombstonesQuery(string query)
		{
			return (LockSysTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(LockSysTombstonesQuery));
		}
	}
}
