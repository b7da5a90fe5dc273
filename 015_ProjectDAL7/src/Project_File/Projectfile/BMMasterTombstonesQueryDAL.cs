/*
 * Query class for the BOMMaster tombstone records, which can be built with or without a join
 * alias. Explicit conversions turn a query into XML and back through the library's
 * SerializeHelper.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class BOMMasterTombstonesQuery : esBOMMasterTombstonesQuery
	{
		public BOMMasterTombstonesQuery() { }

		public BOMMasterTombstonesQuery(string joinAlias)
		{	
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "BOMMasterTombstonesQuery";
		}

		/// <summary>
		/// Serializes the query to XML.
		/// </summary>
		public static explicit operator string(BOMMasterTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a BOMMasterTombstonesQuery from its XML form.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public static explicit operator BOMMasterTombstonesQuery(string query)
		{
			// The XML must describe a BOMMasterTombstonesQuery, because the result of FromXml is
			// cast to that type.
			return (BOMMasterTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(BOMMasterTombstonesQuery));
		}
	}
}
