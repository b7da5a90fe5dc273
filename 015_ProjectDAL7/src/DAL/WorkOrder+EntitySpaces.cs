/*
 * Dynamic query type for work orders: it gives the EntitySpaces query engine a fixed name, can
 * carry a join alias, and converts to and from XML text through explicit casts.
 */
using System;
using System.Xml.Serialization;
using System.Data.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public partial class WorkOrderQuery : esWorkOrderQuery
	{
		public WorkOrderQuery()
		{
		}

		/// <summary>
		/// Stores the alias in the es settings so this query can be referred to when it takes part
		/// in a join.
		/// </summary>
		public WorkOrderQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "WorkOrderQuery";
		}

		/// <summary>
		/// Casting to string serializes the query through the EntitySpaces XML helper; the reverse
		/// cast below rebuilds a WorkOrderQuery from such text.
		/// </summary>
		public static explicit operator string(WorkOrderQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)query);
		}
		public static explicit operator WorkOrderQuery(string query)
		{
			return (WorkOrderQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WorkOrderQuery));
		}

	}
}
