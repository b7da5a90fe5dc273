/*
 * Query class for Rules tombstone records, giving the base class its query name and offering a
 * join-alias constructor plus explicit casts between the query and its XML string form.
 */
using System;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RulesTombstonesQuery : esRulesTombstonesQuery
	{
		public RulesTombstonesQuery() : base()
		{
			
		}
		
		/// <summary>
		/// The alias names this query when it takes part in a join.
		/// </summary>
		public RulesTombstonesQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
		

		
		protected override string GetQueryName()
		{
			return "RulesTombstonesQuery";
		}
		
		#region String Based Query Serialization
		
		public static explicit operator string(RulesTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator RulesTombstonesQuery(string query)
		{
			return (RulesTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RulesTombstonesQuery));
		}
		
		#endregion
	}
	
}
