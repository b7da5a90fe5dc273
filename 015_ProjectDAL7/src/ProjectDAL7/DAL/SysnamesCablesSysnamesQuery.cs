/*
 * Query class for Sysnames_Cables_Sysnames that can be created with a join alias, reports a fixed
 * query name and converts to and from an XML string.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SysnamesCablesSysnamesQuery : esSysnamesCablesSysnamesQuery
	{
		public SysnamesCablesSysnamesQuery()
		{

		}

		public SysnamesCablesSysnamesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
		{
			return "SysnamesCablesSysnamesQuery";
		}

		/// <summary>
		/// Serializes the query to XML, and the operator below restores it from that XML; both
		/// conversions are explicit.
		/// </summary>
		public static explicit operator string(SysnamesCablesSysnamesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator SysnamesCablesSysnamesQuery(string query)
		{
			return (SysnamesCablesSysnamesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SysnamesCablesSysnamesQuery));
		}

	}
}
