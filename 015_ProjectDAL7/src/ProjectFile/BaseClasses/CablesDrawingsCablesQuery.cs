/*
 * Query class for Cables_Drawings_Cables rows that adds an optional join alias and converts
 * queries to and from XML strings.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CablesDrawingsCablesQuery : esCablesDrawingsCablesQuery
	{
		public CablesDrawingsCablesQuery()
		{
		}
        /// <summary>
        /// The alias names this query when it is joined into another query.
        /// </summary>
        public CablesDrawingsCablesQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "CablesDrawingsCablesQuery";
        }
        /// <summary>
        /// Rebuilds a query from XML; the reverse operator below turns a query back into XML.
        /// </summary>
        public static explicit operator CablesDrawingsCablesQuery(string query)
		{
            return (CablesDrawingsCablesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CablesDrawingsCablesQuery));
		}

        public static explicit operator string(CablesDrawingsCablesQuery query)
        {
            return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }
	}
}
