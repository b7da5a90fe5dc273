/*
 * Query type for project input rows that can be given a join alias at construction and converted
 * to and from an XML string through the library's serializer helper, so a query can be turned into
 * text and rebuilt from it.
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
	public class ProjectInputsQuery : esProjectInputsQuery
	{
		public ProjectInputsQuery() : base() { }
		public ProjectInputsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName() { return "ProjectInputsQuery";	}
		static public explicit operator String(ProjectInputsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator ProjectInputsQuery(string query)
		{
			return (ProjectInputsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectInputsQuery));
		}
	}
}
