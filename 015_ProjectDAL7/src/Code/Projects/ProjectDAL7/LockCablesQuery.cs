/*
 * Dynamic query type for LockCables. The optional join alias names it inside joins, and the
 * explicit conversions turn a query into XML text and back through the library's serialize helper,
 * so a query can be stored or sent as a string.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class LockCablesQuery : esLockCablesQuery
	{
		public LockCablesQuery()
		{		
			
		}
		
		public LockCablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "LockCablesQuery";
		}

        #region Serialize / Deserialize

			public static explicit operator string(LockCablesQuery query)
			{
				return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
			}

			public static explicit operator LockCablesQuery(string query)
			{
				return (LockCablesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(LockCablesQuery));
			}

		#endregion		
	}
}
