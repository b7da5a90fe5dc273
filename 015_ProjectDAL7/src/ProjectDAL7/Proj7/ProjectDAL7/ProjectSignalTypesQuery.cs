namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	///	Represents the DataAccessLayer ProviderSpecific Class for Query ProjectSignalTypesQuery
	/// </summary>
	[Serializable()]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectSignalTypesQuery : esProjectSignalTypesQuery
	{
	
		/// <summary>
		/// Returns the name this query is registered under; it matches the class name.
		/// </summary>
		protected override string GetQueryName()
		{
			return "ProjectSignalTypesQuery";
		}

		/// <summary>
		/// Serializes the query to XML so it can be passed around as a string. The string operator
		/// below turns it back into a query.
		/// </summary>
		public static explicit operator string(ProjectSignalTypesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		/// <summary>
		/// Rebuilds a query from XML produced by the string operator above.
		/// </summary>
		public static explicit operator ProjectSignalTypesQuery(string query)
		{
			return (ProjectSignalTypesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectSignalTypesQuery));
		}


        /// <summary>
        /// Default Constructor
        /// </summary>
        public ProjectSignalTypesQuery()
        {

        }

    	/// <summary>
    	/// Constructor which allows you to set the JoinAlias
    	/// </summary>
    	/// <param name="joinAlias">The string joinAlias.</param>
    	public ProjectSignalTypesQuery(string joinAlias)
		{	
			// The alias names this query's table when it is used in a join.
			this.es.JoinAlias = joinAlias;
		}
	}
}
