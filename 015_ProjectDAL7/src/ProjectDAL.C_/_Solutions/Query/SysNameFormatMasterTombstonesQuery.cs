/*
 * Concrete query for the SysNameFormatMasterTombstones entity, built like the other query classes.
 * It reports its own query name to the es base, can take a join alias, and converts to and from a
 * string with the SerializeHelper ToXml and FromXml calls.
 */
using System;
#region AldaVio.ES.Common
using AldaVio.ES.Common;
#endregion
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class SysNameFormatMasterTombstonesQuery : esSysNameFormatMasterTombstonesQuery
	{
		public SysNameFormatMasterTombstonesQuery() { }
		public SysNameFormatMasterTombstonesQuery(string joinAlias) { this.es.JoinAlias = joinAlias; } 
		
		#region Parsers

		protected override string GetQueryName()
		{
			return "SysNameFormatMasterTombstonesQuery";
		}

		#region Static Query Language converters

		/// <summary>
		/// The string holds the whole query, so it can be stored or sent and later turned back into
		/// a query object with the opposite cast.
		/// </summary>
		public static explicit operator string(SysNameFormatMasterTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator SysNameFormatMasterTombstonesQuery(string query)
		{
			// The untyped FromXml result is cast here, so text that yields another type throws
			// InvalidCastException.
			return (SysNameFormatMasterTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SysNameFormatMasterTombstonesQuery));
		}
		
		#endregion
		
		#endregion
	}
}
