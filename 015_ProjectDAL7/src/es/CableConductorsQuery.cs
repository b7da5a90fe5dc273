/*
 * Query object for cable-conductor rows. A join alias can name it inside a join, and the explicit
 * string casts turn a query into XML text and rebuild it from that text through the EntitySpaces
 * serialize helper.
 */
#region Using directives
using System;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, DebuggerDisplay("Query = {Parse()}")]
	public class CableConductorsQuery : esCableConductorsQuery
	{
		public CableConductorsQuery()
		{

		}
	
		public CableConductorsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CableConductorsQuery";
		}

		#region Explicit Cast Operators
		public static explicit operator string(CableConductorsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}


		public static explicit operator CableConductorsQuery(string query)
		{
			return (CableConductorsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CableConductorsQuery));
		}

		#endregion
	}
	
}
