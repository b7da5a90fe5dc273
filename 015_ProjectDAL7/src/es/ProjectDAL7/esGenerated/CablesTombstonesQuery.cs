/*
 * Dynamic query for the cables tombstones table. It takes an optional join alias and has explicit
 * conversions to and from XML text through the EntitySpaces serialize helper, which let the query
 * travel as a string.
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
	public class CablesTombstonesQuery : esCablesTombstonesQuery
	{
		public CablesTombstonesQuery()
		{

		}	
	
		/// <summary>
		/// The alias names this query inside a joined query.
		/// </summary>
		public CablesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CablesTombstonesQuery";
		}

		#region Parameters

		#endregion

		public static explicit operator string(CablesTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator CablesTombstonesQuery(string query)
		{
			return (CablesTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CablesTombstonesQuery));
		}
		
	}
}
