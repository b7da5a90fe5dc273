/*
 * Query object for SysNameFormatDetail rows. It can carry a join alias and be converted to and
 * from XML text through the EntitySpaces serializer, so a query can travel as a string and be
 * rebuilt from it.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class SysNameFormatDetailQuery : esSysNameFormatDetailQuery
    {
        public SysNameFormatDetailQuery()
            : base()
        {

        }

        /// <summary>
        /// The alias names this query when it is joined to another query.
        /// </summary>
        public SysNameFormatDetailQuery(string joinAlias)
            : base()
        {
            this.es.JoinAlias = joinAlias;
        }

        #region Parameters Region

        /// <summary>
        /// Fixed name that identifies this query type.
        /// </summary>
        protected override string GetQueryName()
        {
            return "SysNameFormatDetailQuery";
        }

        #endregion

        public static explicit operator string(SysNameFormatDetailQuery query)
        {
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator SysNameFormatDetailQuery(string query)
        {
            return (SysNameFormatDetailQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SysNameFormatDetailQuery));
        }    

    }
}
