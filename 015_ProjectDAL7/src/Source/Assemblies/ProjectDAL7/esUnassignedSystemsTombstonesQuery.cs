/*
 * Query type for UnassignedSystemsTombstones, named by GetQueryName. The optional constructor
 * argument sets a join alias, and the explicit casts convert the query to an XML string and back.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class UnassignedSystemsTombstonesQuery : esUnassignedSystemsTombstonesQuery
	{
		public UnassignedSystemsTombstonesQuery()  
		{
		}
	
		public UnassignedSystemsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "UnassignedSystemsTombstonesQuery";
		}

		#region Fluent API
		public static explicit operator string(UnassignedSystemsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// FromXml is told to build this type and its result is cast to it, so the string must hold
		/// a serialized query of this type.
		/// </summary>
		public static explicit operator UnassignedSystemsTombstonesQuery(string query)
		{
			return (UnassignedSystemsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(UnassignedSystemsTombstonesQuery));
		}
		#endregion

	}
}
