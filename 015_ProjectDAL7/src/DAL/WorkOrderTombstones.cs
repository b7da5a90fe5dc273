/*
 * Dynamic query type for work order tombstones, following the same pattern as the other query
 * types here: a join-alias constructor, a fixed query name and explicit casts to and from XML
 * text.
 */
using System;
using AldaVio.ES.Common;
using System.Diagnostics;
using EntitySpaces.Core;
using System.Xml.Serialization;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public partial class WorkOrderTombstonesQuery : esWorkOrderTombstonesQuery
	{
		public WorkOrderTombstonesQuery()
		{
		}

		/// <summary>
		/// Stores the alias in the es settings for use when this query is joined.
		/// </summary>
		public WorkOrderTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "WorkOrderTombstonesQuery";
		}

		/// <summary>
		/// Serializes the query to XML text through the EntitySpaces helper after casting it to its
		/// serializable base.
		/// </summary>
		public static explicit operator string(WorkOrderTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)query);
		}

		public static explicit operator WorkOrderTombstonesQuery(string query)
		{
			return (WorkOrderTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WorkOrderTombstonesQuery));
		}
	}
}
