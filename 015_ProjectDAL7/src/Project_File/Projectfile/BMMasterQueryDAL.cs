using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class BOMMasterQuery : esBOMMasterQuery
	{
		public BOMMasterQuery() { }

		/// <summary>
		/// joinAlias names this query when it is joined with other queries.
		/// </summary>
		public BOMMasterQuery(string joinAlias)
		{	
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "BOMMasterQuery";
		}

		/// <summary>
		/// Serializes the query to XML.
		/// </summary>
		public static explicit operator string(BOMMasterQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a BOMMasterQuery from its XML form.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public static explicit operator BOMMasterQuery(string query)
		{
			return (BOMMasterQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(BOMMasterQuery));
		}

	}
}
