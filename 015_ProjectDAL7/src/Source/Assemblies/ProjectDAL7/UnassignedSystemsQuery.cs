/*
 * Query type for UnassignedSystems, which the dynamic query framework identifies by the name
 * returned from GetQueryName. A join alias can be given at construction, and the explicit string
 * casts turn a query into XML and parse XML back into this type.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class UnassignedSystemsQuery : esUnassignedSystemsQuery
	{
		public UnassignedSystemsQuery()  
		{
		}
	
		public UnassignedSystemsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "UnassignedSystemsQuery";
		}

		#region Fluent API
		public static explicit operator string(UnassignedSystemsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator UnassignedSystemsQuery(string query)
		{
			return (UnassignedSystemsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UnassignedSystemsQuery));
		}
		#endregion

	}
}
