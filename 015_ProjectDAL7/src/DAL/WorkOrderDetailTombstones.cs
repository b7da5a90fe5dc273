/*
 * Dynamic query type for work order detail tombstones. It gives the EntitySpaces query engine a
 * fixed name, accepts a join alias and converts to and from XML text through explicit casts.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Xml.Serialization;
	using System.Data.Linq;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public partial class WorkOrderDetailTombstonesQuery : esWorkOrderDetailTombstonesQuery
	{
		public WorkOrderDetailTombstonesQuery()
		{
		}

		public WorkOrderDetailTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		/// <summary>
		/// The returned name identifies this query type to the EntitySpaces engine.
		/// </summary>
		protected override string GetQueryName()
		{
			return "WorkOrderDetailTombstonesQuery";
		}

		public static explicit operator string(WorkOrderDetailTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)query);
		}

		/// <summary>
		/// Rebuilds the query from XML produced by the string cast above, casting the helper's
		/// result to this concrete type.
		/// </summary>
		public static explicit operator WorkOrderDetailTombstonesQuery(string query)
		{
			return (WorkOrderDetailTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WorkOrderDetailTombstonesQuery));
		}
	}
}
