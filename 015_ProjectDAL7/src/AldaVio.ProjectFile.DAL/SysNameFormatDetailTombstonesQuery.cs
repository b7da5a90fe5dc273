/*
 * Query object for SysNameFormatDetailTombstones rows, the deletion records that the collection's
 * Sync applies. It can take a join alias and be turned into XML text and back through the
 * EntitySpaces serializer, so a query can be passed around as a string.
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
    public class SysNameFormatDetailTombstonesQuery : esSysNameFormatDetailTombstonesQuery
    {
        public SysNameFormatDetailTombstonesQuery()
            : base()
        {

        }

        public SysNameFormatDetailTombstonesQuery(string joinAlias)
            : base()
        {
            this.es.JoinAlias = joinAlias;
        }

        #region Parameters Region

        protected override string GetQueryName()
        {
            return "SysNameFormatDetailTombstonesQuery";
        }

        #endregion

        /// <summary>
        /// The string produced here is the XML that the string-to-query operator below reads back,
        /// so the two operators round-trip a query.
        /// </summary>
        public static explicit operator string(SysNameFormatDetailTombstonesQuery query)
        {
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator SysNameFormatDetailTombstonesQuery(string query)
        {
            return (SysNameFormatDetailTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SysNameFormatDetailTombstonesQuery));
        }    

    }
}
