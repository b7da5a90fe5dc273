/*
 * Dynamic query for the chases table. A join alias names it inside joined queries, and the
 * explicit string conversions turn it into XML and back through the EntitySpaces helper, so a
 * query can be passed as text.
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
	public class ChasesQuery : esChasesQuery
	{
		public ChasesQuery()
		{

		}	
	
		public ChasesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ChasesQuery";
		}

		#region Parameters

		#endregion

		public static explicit operator string(ChasesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator ChasesQuery(string query)
		{
			return (ChasesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ChasesQuery));
		}
		
	}
}
