/*
 * Dynamic query for the chases tombstones table. It supports a join alias, and its explicit string
 * conversions serialize it to XML and rebuild it through the EntitySpaces helper, so the query can
 * be stored or sent as text.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ChasesTombstonesQuery : esChasesTombstonesQuery
	{
		public ChasesTombstonesQuery()
		{

		}	
	
		/// <summary>
		/// The alias names this query when it takes part in a join.
		/// </summary>
		public ChasesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ChasesTombstonesQuery";
		}

		#region Parameters

		#endregion

		public static explicit operator string(ChasesTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ChasesTombstonesQuery(string query)
		{
			return (ChasesTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ChasesTombstonesQuery));
		}
		
	}
}
