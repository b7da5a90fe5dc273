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
	public class VIASTombstonesQuery : esVIASTombstonesQuery
	{
		public VIASTombstonesQuery()
		{
		}
		
		public VIASTombstonesQuery(string joinAlias)
		{
            this.es.JoinAlias = joinAlias;
		}
		
		/// <summary>
		/// Returns this query type's own fixed name in place of the base query's name.
		/// </summary>
		protected override string GetQueryName()
		{
			return "VIASTombstonesQuery";
		}
		
		// Casts to a string with full Xml Schema Information
		public static explicit operator string(VIASTombstonesQuery query)
		{
			// The XML string holds full schema information, so the string-to-query cast below can
			// rebuild the query from it.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		// Casts to VIASTombstonesQuery from a string with full Xml Schema Information
		public static explicit operator VIASTombstonesQuery(string query)
		{
			return (VIASTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VIASTombstonesQuery));
		}
	}
}
