/*
 * Dynamic query type for the LockCables tombstone rows that Sync reads. The optional join alias
 * names it inside joins, and the explicit conversions turn a query into XML text and back through
 * the library's serialize helper, so a query can travel as a string.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class LockCablesTombstonesQuery : esLockCablesTombstonesQuery
	{
		public LockCablesTombstonesQuery()
		{		
			
		}
		
		public LockCablesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "LockCablesTombstonesQuery";
		}

        #region Serialize / Deserialize

			public static explicit operator string(LockCablesTombstonesQuery query)
			{
				return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
			}

			public static explicit operator LockCablesTombstonesQuery(string query)
			{
				return (LockCablesTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(LockCablesTombstonesQuery));
			}

		#endregion		
	}
}
