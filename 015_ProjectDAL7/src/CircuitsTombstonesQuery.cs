/*
 * Declares the concrete query type for circuit tombstones. It can carry a join alias, reports its
 * name as CircuitsTombstonesQuery, and converts to and from an XML string through the EntitySpaces
 * serialization helper, so the query can travel as text.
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
	public class CircuitsTombstonesQuery : esCircuitsTombstonesQuery
	{
		public CircuitsTombstonesQuery()
		{

		}

		public CircuitsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CircuitsTombstonesQuery";
		}
		
		public static explicit operator string(CircuitsTombstonesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator CircuitsTombstonesQuery(string query)
		{
			// The cast throws InvalidCastException if the helper returns an object of another
			// type.
			return (CircuitsTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CircuitsTombstonesQuery));
		}
	}
}
