/*
 * Declares the work order detail collection and its dynamic query. The collection can be
 * enumerated as WorkOrderDetail items and serialized as a data contract. The query accepts a join
 * alias and converts to and from XML text through explicit casts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract, XmlType("WorkOrderDetailCollection")]
	public partial class WorkOrderDetailCollection : esWorkOrderDetailCollection, IEnumerable<WorkOrderDetail>
	{
		public WorkOrderDetailCollection()
		{
		}

		/// <summary>
		/// Only the Name of the supplied connection element is copied onto this collection's
		/// connection settings.
		/// </summary>
		public WorkOrderDetailCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}
	}

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public partial class WorkOrderDetailQuery : esWorkOrderDetailQuery
	{
		public WorkOrderDetailQuery()
		{
		}

		public WorkOrderDetailQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		/// <summary>
		/// Returns the fixed name that the EntitySpaces query engine uses for this query type.
		/// </summary>
		protected override string GetQueryName()
		{
			return "WorkOrderDetailQuery";
		}

		public static explicit operator string(WorkOrderDetailQuery query)
		{
			// The cast to the serializable base type selects the helper's XML serializer; FromXml
			// below needs the concrete type to rebuild a WorkOrderDetailQuery.
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)query);
		}
		public static explicit operator WorkOrderDetailQuery(string query)
		{
			return (WorkOrderDetailQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WorkOrderDetailQuery));
		}

	}
}
