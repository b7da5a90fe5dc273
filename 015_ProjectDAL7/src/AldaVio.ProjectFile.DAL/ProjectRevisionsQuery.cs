using System;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable so a built query can be passed around whole; the explicit string operators
	/// below round-trip it through XML.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]	
	public class ProjectRevisionsQuery : esProjectRevisionsQuery
	{ 
		public ProjectRevisionsQuery() : base()
		{
		}	
	
		public ProjectRevisionsQuery(string joinAlias) : base()
		{
			// JoinAlias names this query when it is joined to another one; the parameterless
			// constructor leaves it unset.
			this.es.JoinAlias = joinAlias;	
		}

		protected override string GetQueryName() 
		{
			// The name handed to the base class must stay in step with the class name.
			return "ProjectRevisionsQuery";
		}	
		
		#region Serialization

		/// <summary>
		/// Serializes the current query.
		/// </summary>
		/// <param name="query">The query to serialize.</param>
		/// <returns>An <see cref="System.String">String</see> instance that contains the current query in xml format.</returns>
		static public explicit operator string (ProjectRevisionsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Deserializes a query.
		/// </summary>
		/// <param name="query">An <see cref="System.String">String</see> instance that contains the query in xml format.</param>
		/// <returns>A <see cref="ProjectRevisionsQuery">ProjectRevisionsQuery</see> instance.</returns>
		/// <example>
		/// <code>
		///	ProjectRevisionsQuery myQuery = new ProjectRevisionsQuery();
		/// myQuery = (ProjectRevisionsQuery)SerializeHelper.FromXml(myString, myQuery.GetType());
		///	</code>
		/// </example>
		static public explicit operator ProjectRevisionsQuery(string query)
		{
			// A direct cast, so a result of any other type throws InvalidCastException rather than
			// giving null.
			return (ProjectRevisionsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectRevisionsQuery));
		}
		
		#endregion
	}
}
