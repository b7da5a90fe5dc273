using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ViasQuery : esViasQuery
	{
		public ViasQuery()
		{
		}
		
		public ViasQuery(string joinAlias)
		{
			// Under this alias, the query can be joined with other queries.
			this.es.JoinAlias = joinAlias;
		}
		
		/// <summary>
		/// Returns this query type's own fixed name in place of the base query's name.
		/// </summary>
		protected override string GetQueryName()
		{
			return "ViasQuery";
		}
		
		// Casts to a string with full Xml Schema Information
		public static explicit operator string(ViasQuery query)
		{
			// The XML string holds full schema information, so the string-to-query cast below can
			// rebuild the query from it.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		// Casts to ViasQuery from a string with full Xml Schema Information
		public static explicit operator ViasQuery(string query)
		{
			return (ViasQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ViasQuery));
		}
	}
}
