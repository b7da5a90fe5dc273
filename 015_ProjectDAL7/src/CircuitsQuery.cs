/*
 * Declares the concrete query type for Circuits. It can carry a join alias, reports its name as
 * CircuitsQuery, and converts to and from an XML string through the EntitySpaces serialization
 * helper.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CircuitsQuery : esCircuitsQuery
	{
		public CircuitsQuery()
		{

		}

		public CircuitsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CircuitsQuery";
		}
		
		public static explicit operator string(CircuitsQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator CircuitsQuery(string query)
		{
			// The cast throws InvalidCastException if the helper returns an object of another
			// type.
			return (CircuitsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CircuitsQuery));
		}
	}
}
