/*
 * Does the same for esCableNoFormatMasterTombstonesQuery: an optional join alias, a fixed query
 * name, and explicit casts between the query and its XML string form through the same
 * SerializeHelper.
 */
using System;
using AldaVio.ES.Common;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CableNoFormatMasterTombstonesQuery : esCableNoFormatMasterTombstonesQuery
	{
		public CableNoFormatMasterTombstonesQuery()
		{

		}
	
		public CableNoFormatMasterTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CableNoFormatMasterTombstonesQuery";
		}


		public static explicit operator string(CableNoFormatMasterTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}

		public static explicit operator CableNoFormatMasterTombstonesQuery(string query)
		{
			// FromXml is passed this class's type, so its result can be cast to this class. The
			// expected input is a string made by the string operator above.
			return (CableNoFormatMasterTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CableNoFormatMasterTombstonesQuery));
		}
    }
}
