/*
 * Query class for SchemaVersion with a join-alias constructor, its fixed query name, and explicit
 * casts that serialize it to and from XML text.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class SchemaVersionQuery : esSchemaVersionQuery
	{
		public SchemaVersionQuery()
		{
		}

		public SchemaVersionQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "SchemaVersionQuery";
		}

		/// <summary>
		/// The string cast produces XML that the reverse cast reads back into a SchemaVersionQuery.
		/// </summary>
		public static explicit operator string(SchemaVersionQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator SchemaVersionQuery(string query)
		{
			return (SchemaVersionQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SchemaVersionQuery));
		}
	}
}
