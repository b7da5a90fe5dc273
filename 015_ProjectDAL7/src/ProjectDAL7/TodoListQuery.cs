#region Using Directives

using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using System.Xml.Serialization;

using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class TodoListQuery : esTodoListQuery
	{	
		public TodoListQuery()
		{
		}
				
		public TodoListQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "TodoListQuery";
		}

        /// <summary>
        /// Casting to string serializes the query as XML, and casting a string back deserializes
        /// it, so a query can be stored or sent as text.
        /// </summary>
        public static explicit operator string(TodoListQuery query)
        {
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator TodoListQuery(string query)
        {
            return (TodoListQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(TodoListQuery));
        }

        /// <summary>
        /// Looks up a column's query item by name, for callers that have the column only as a
        /// string.
        /// </summary>
        public esQueryItem GetQueryItemFromString(string columnName)
        {
            return this.QueryItemFromName(columnName);
        }
	}
}
