/*
 * Builds dynamic queries over orphaned systems and converts them to and from XML text via the
 * shared serialize helper. GetQueryName provides the fixed name used by the Serialize/Deserialize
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
    public class OrphanedSystemsQuery : esOrphanedSystemsQuery
    {
        public OrphanedSystemsQuery() : base()
		{
		}
		
		/// <summary>
		/// The alias is kept on es.JoinAlias so a join can refer to this query by that alias.
		/// </summary>
		public OrphanedSystemsQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}

		#region Explicit Casts Out

		public static explicit operator string(OrphanedSystemsQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }
        #endregion

        #region Explicit Casts In
		public static explicit operator OrphanedSystemsQuery(string query)
        {
            // Throws InvalidCastException when the XML does not yield this query type.
            return (OrphanedSystemsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrphanedSystemsQuery));
        }
        #endregion

		#region Serialize/Deserialize

		protected override string GetQueryName()
        {
            return "OrphanedSystemsQuery";
        }

        #endregion
    }
}
