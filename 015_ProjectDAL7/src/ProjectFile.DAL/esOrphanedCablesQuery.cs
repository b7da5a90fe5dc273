/*
 * Builds dynamic queries over orphaned cables and converts them to and from XML strings through
 * the shared serialize helper. GetQueryName supplies the fixed name for the Serialize/Deserialize
 * override.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class OrphanedCablesQuery : esOrphanedCablesQuery
    {
        public OrphanedCablesQuery() : base()
		{
		}
		
		/// <summary>
		/// Stores the alias on es.JoinAlias so this query can be referenced by that alias when
		/// joined.
		/// </summary>
		public OrphanedCablesQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}

		#region Explicit Casts Out

		public static explicit operator string(OrphanedCablesQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }
        #endregion

        #region Explicit Casts In
		public static explicit operator OrphanedCablesQuery(string query)
        {
            // The cast throws InvalidCastException if the XML does not produce this query type.
            return (OrphanedCablesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrphanedCablesQuery));
        }
        #endregion

		#region Serialize/Deserialize

		protected override string GetQueryName()
        {
            return "OrphanedCablesQuery";
        }

        #endregion
    }
}
