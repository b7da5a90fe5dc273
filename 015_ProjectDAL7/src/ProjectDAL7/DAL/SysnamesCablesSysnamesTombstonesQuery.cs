/*
 * Query class for the tombstones of Sysnames_Cables_Sysnames that takes an optional join alias,
 * reports a fixed query name and converts to and from XML.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SysnamesCablesSysnamesTombstonesQuery : esSysnamesCablesSysnamesTombstonesQuery
	{
		public SysnamesCablesSysnamesTombstonesQuery()
		{

		}

		public SysnamesCablesSysnamesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	
        protected override string GetQueryName()
		{
			return "SysnamesCablesSysnamesTombstonesQuery";
		}

		/// <summary>
		/// The explicit casts turn the query into an XML string and back through SerializeHelper,
		/// using this class as the target type.
		/// </summary>
		public static explicit operator string(SysnamesCablesSysnamesTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator SysnamesCablesSysnamesTombstonesQuery(string query)
		{
			return (SysnamesCablesSysnamesTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SysnamesCablesSysnamesTombstonesQuery));
		}

	}
}
