/*
 * Typed query for discrepancy reports that can join under an alias and convert to and from an XML
 * string through the EntitySpaces serialize helper. Both string conversions are explicit, so a
 * cast is needed.
 */
using System;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DiscrepancyReportQuery : esDiscrepancyReportQuery
	{
        public DiscrepancyReportQuery()
        {

        }

        public DiscrepancyReportQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

		protected override string GetQueryName() 
        {
			return "DiscrepancyReportQuery";
		}
	
		public static explicit operator string(DiscrepancyReportQuery query) 
        {
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

        public static explicit operator DiscrepancyReportQuery(string query)
        {
            // The XML must describe this query type, because FromXml's result is cast to it.
            return (DiscrepancyReportQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DiscrepancyReportQuery));
        }
	}	
}
