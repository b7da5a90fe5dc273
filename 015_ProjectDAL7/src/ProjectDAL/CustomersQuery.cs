/*
 * A query type for customers. The alias constructor sets the name used when the query is joined,
 * as the prefetch delegates do. The explicit string casts turn a query into XML and back through
 * the serializer helper.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CustomersQuery : esCustomersQuery
	{
		public CustomersQuery()
		{

		}
		
		public CustomersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "CustomersQuery";
		}
		
		public static explicit operator string(CustomersQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator CustomersQuery(string query)
		{
			return (CustomersQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomersQuery));
		}
		
	}
}
