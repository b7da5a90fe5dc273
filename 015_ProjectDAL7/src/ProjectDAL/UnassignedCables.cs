/*
 * Defines the dynamic query class for the UnassignedCables table. It adds a constructor that sets
 * a join alias and the query name the class reports. It also adds explicit casts that turn a query
 * into XML text and back through the EntitySpaces serialize helper.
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

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class UnassignedCablesQuery : esUnassignedCablesQuery
	{
		public UnassignedCablesQuery()
		{

		}
	
		public UnassignedCablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "UnassignedCablesQuery";
		}

		public static explicit operator string(UnassignedCablesQuery query)
		{
			return (esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		public static explicit operator UnassignedCablesQuery(string query)
		{
			return (UnassignedCablesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UnassignedCablesQuery));
		}

	}
}
