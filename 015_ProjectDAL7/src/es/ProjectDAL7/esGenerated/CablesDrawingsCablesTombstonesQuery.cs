/*
 * Dynamic query for the cables-drawings-cables tombstones table. It can carry a join alias and
 * converts to and from XML text through the EntitySpaces serialize helper, so a query can be
 * passed around as a string and rebuilt later.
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
	public class CablesDrawingsCablesTombstonesQuery : esCablesDrawingsCablesTombstonesQuery
	{
		public CablesDrawingsCablesTombstonesQuery()
		{

		}	
	
		/// <summary>
		/// The alias stored here names this query when it is joined into another query.
		/// </summary>
		public CablesDrawingsCablesTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CablesDrawingsCablesTombstonesQuery";
		}

		#region Parameters

		#endregion

		public static explicit operator string(CablesDrawingsCablesTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Rebuilds a query from XML made by the string conversion above and casts the result to
		/// this type.
		/// </summary>
		public static explicit operator CablesDrawingsCablesTombstonesQuery(string query)
		{
			return (CablesDrawingsCablesTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CablesDrawingsCablesTombstonesQuery));
		}
		
	}
}
