/*
 * Dynamic query for the cables table, with a join-alias constructor and explicit XML string
 * conversions. It also looks up query columns by name and overrides Load while keeping the base
 * result.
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
	public class CablesQuery : esCablesQuery
	{
		public CablesQuery()
		{

		}
		
				
		/// <summary>
		/// Returns exactly what the base Load returns: true only when the base reports success.
		/// </summary>
		public override bool Load()
		{
			if(base.Load())
			return true;
			
			return false;
		}
		
	
		public CablesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CablesQuery";
		}

		#region Parameters

		#endregion

		public static explicit operator string(CablesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator CablesQuery(string query)
		{
			return (CablesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CablesQuery));
		}
		
		/// <summary>
		/// Finds a query column from its name string, so callers can build conditions on columns
		/// chosen at run time.
		/// </summary>
		public esQueryItem GetQueryItemFromString(string columnName)
		{
			return this.QueryItemFromName(columnName);
		}

		
		
	}
}
