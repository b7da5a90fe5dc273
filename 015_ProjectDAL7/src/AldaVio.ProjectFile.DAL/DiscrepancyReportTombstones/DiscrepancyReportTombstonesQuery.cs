/*
 * Typed query for discrepancy report tombstones, mirroring the discrepancy report query. It takes
 * an optional join alias, returns a fixed query name, and converts to and from XML strings through
 * explicit casts using the EntitySpaces serialize helper.
 */
using System;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DiscrepancyReportTombstonesQuery : esDiscrepancyReportTombstonesQuery
	{
        public DiscrepancyReportTombstonesQuery()
        {

        }

        public DiscrepancyReportTombstonesQuery(string joinAlias)
        {
            // The alias names this query when it is used in a join.
            this.es.JoinAlias = joinAlias;
        }

		protected override string GetQueryName() 
        {
			return "DiscrepancyReportTombstonesQuery";
		}
	
		public static explicit operator string(DiscrepancyReportTombstonesQuery query) 
        {
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

        public static explicit operator DiscrepancyReportTombstonesQuery(string query)
        {
            return (DiscrepancyReportTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DiscrepancyReportTombstonesQuery));
        }
	}	
}
