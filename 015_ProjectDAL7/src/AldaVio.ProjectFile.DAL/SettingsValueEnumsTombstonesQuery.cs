using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	///<summary>
	/// Represents the dynamic query object of <see cref="SettingsValueEnumsTombstones"/> for LINQ and QueryFilters.
	///</summary>
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SettingsValueEnumsTombstonesQuery : esSettingsValueEnumsTombstonesQuery
	{
		///<summary>
		/// Default constructor.
		///</summary>
		public SettingsValueEnumsTombstonesQuery()
		{
		}

		///<summary>
		/// Parametered constructor to handle joins. 
		/// It automatically sets the 'JoinAlias'.
		///</summary>
		///<param name="joinAlias">Join alias.</param>
		public SettingsValueEnumsTombstonesQuery(string joinAlias)
		{
			// The alias names this query's tombstone table when it is joined with other queries.
			this.es.JoinAlias = joinAlias;
		}
		
		/// <summary>
        /// Returns the name of this query type.
        /// </summary>
        /// <returns>A <see cref="System.String">String</see> object.</returns>
        protected override string GetQueryName()
        {
            return "SettingsValueEnumsTombstonesQuery";
        }
        
        /// <summary>
        /// Converts a query object to its string representation.
        /// </summary>
        /// <param name="query">They <see cref="SettingsValueEnumsTombstonesQuery">query</see> object.</param>
        /// <returns>A <see cref="System.String">String</see> object.</returns>
        /// <remarks>Used for LINQ.</remarks>
		public static explicit operator string(SettingsValueEnumsTombstonesQuery query)
		{
			// Produces the XML form that the string-to-query operator below reads back.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
        /// Converts a string object to its <see cref="SettingsValueEnumsTombstonesQuery">query</see> object.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>An <see cref="SettingsValueEnumsTombstonesQuery">object</see>.</returns>
        /// <remarks>Used for LINQ.</remarks>
		public static explicit operator SettingsValueEnumsTombstonesQuery(string query)
		{
			// The string must be XML for a SettingsValueEnumsTombstonesQuery. The cast throws if
			// FromXml yields another type.
			return (SettingsValueEnumsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SettingsValueEnumsTombstonesQuery));
		}
		
	}
}
