/*
 * Concrete query for the SysNameFormatMaster entity. It gives its es base a fixed query name and
 * can take a join alias at construction. Explicit casts turn a query into a string through
 * SerializeHelper.ToXml and back through FromXml.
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
	public class SysNameFormatMasterQuery : esSysNameFormatMasterQuery
	{
		public SysNameFormatMasterQuery() { }
		/// <summary>
		/// The alias is stored on es.JoinAlias so this query can be referred to by that name when
		/// it takes part in a join.
		/// </summary>
		public SysNameFormatMasterQuery(string joinAlias) { this.es.JoinAlias = joinAlias; } 
		
		#region Parsers

		protected override string GetQueryName()
		{
			return "SysNameFormatMasterQuery";
		}

		#region Static Query Language converters

		public static explicit operator string(SysNameFormatMasterQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator SysNameFormatMasterQuery(string query)
		{
			// A null result passes the cast as null, while an object of another type throws
			// InvalidCastException.
			return (SysNameFormatMasterQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SysNameFormatMasterQuery));
		}
		
		#endregion
		
		#endregion
	}
}
