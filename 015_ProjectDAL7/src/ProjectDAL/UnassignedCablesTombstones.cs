/*
 * Defines the dynamic query class for the UnassignedCablesTombstones table. It adds a constructor
 * that sets a join alias and the query name the class reports. It also adds explicit casts that
 * serialize a query to XML text and rebuild it from that text through the EntitySpaces serialize
 * helper.
 */
using System;
using System.Data.Linq;
using System.Xml.Serialization;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using AldaVio.ES.Common;
using System.Diagnostics;
using EntitySpaces.Core;
using System.Data.SqlClient;
using System.Data.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class UnassignedCablesTombstonesQuery : esUnassignedCablesTombstonesQuery
	{
		public UnassignedCablesTombstonesQuery()
		{

		}
	
		public UnassignedCablesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "UnassignedCablesTombstonesQuery";
		}

		public static explicit operator string(UnassignedCablesTombstonesQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		public static explicit operator UnassignedCablesTombstonesQuery(string query)
		{
			return (UnassignedCablesTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UnassignedCablesTombstonesQuery));
		}

	}
}
