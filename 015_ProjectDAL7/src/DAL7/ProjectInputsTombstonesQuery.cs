/*
 * Query type for the tombstone rows that record deletions of project inputs; a join alias can be
 * set at construction, and explicit casts turn a query into an XML string and an XML string back
 * into a query through the library's serializer helper.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectInputsTombstonesQuery : esProjectInputsTombstonesQuery
	{
		public ProjectInputsTombstonesQuery() : base() { }
		public ProjectInputsTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName() { return "ProjectInputsTombstonesQuery";	}
		static public explicit operator String(ProjectInputsTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator ProjectInputsTombstonesQuery(string query)
		{
			return (ProjectInputsTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectInputsTombstonesQuery));
		}
	}
}
