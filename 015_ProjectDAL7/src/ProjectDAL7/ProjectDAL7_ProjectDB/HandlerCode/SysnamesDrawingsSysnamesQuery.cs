/*
 * Supplies the concrete dynamic query for the Sysnames_Drawings_Sysnames entity on top of its
 * generated base. An optional join alias is stored in es.JoinAlias for joins, GetQueryName gives
 * the base the query's name, and two explicit string casts turn a query into XML and back through
 * the EntitySpaces serialize helper.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SysnamesDrawingsSysnamesQuery : esSysnamesDrawingsSysnamesQuery
	{
		public SysnamesDrawingsSysnamesQuery()
		{

		}	
		
		public SysnamesDrawingsSysnamesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "SysnamesDrawingsSysnamesQuery";
		}

		#region Serialize/Deserialize

		public static explicit operator string(SysnamesDrawingsSysnamesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator SysnamesDrawingsSysnamesQuery(string query)
		{
			// The cast throws InvalidCastException if the helper returns another type.
			return (SysnamesDrawingsSysnamesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SysnamesDrawingsSysnamesQuery));
		}

		#endregion
	}
}
