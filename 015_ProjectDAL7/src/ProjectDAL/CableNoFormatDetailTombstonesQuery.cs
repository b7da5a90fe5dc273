/*
 * Query type for CableNoFormatDetail tombstone rows. It can take a join alias and converts to and
 * from XML text through explicit string casts that use the EntitySpaces serializer.
 */
using System;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CableNoFormatDetailTombstonesQuery : esCableNoFormatDetailTombstonesQuery
	{
		public CableNoFormatDetailTombstonesQuery()
		{
		}

		public CableNoFormatDetailTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CableNoFormatDetailTombstonesQuery";
		}

		public static explicit operator string(CableNoFormatDetailTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Parses XML text back into a query of this type.
		/// </summary>
		public static explicit operator CableNoFormatDetailTombstonesQuery(string query)
		{
			return (CableNoFormatDetailTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CableNoFormatDetailTombstonesQuery));
		}
	}
}
