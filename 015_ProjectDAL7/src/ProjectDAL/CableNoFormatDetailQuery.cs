/*
 * Query type for CableNoFormatDetail rows that can take a join alias and is turned into XML text
 * and back through explicit string casts, using the EntitySpaces serializer.
 */
using System;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CableNoFormatDetailQuery : esCableNoFormatDetailQuery
	{
		public CableNoFormatDetailQuery()
		{
		}

		public CableNoFormatDetailQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CableNoFormatDetailQuery";
		}

		/// <summary>
		/// The two casts pass through the same serializer helper.
		/// </summary>
		public static explicit operator string(CableNoFormatDetailQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator CableNoFormatDetailQuery(string query)
		{
			return (CableNoFormatDetailQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CableNoFormatDetailQuery));
		}
	}
}
