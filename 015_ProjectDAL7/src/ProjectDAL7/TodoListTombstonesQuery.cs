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
	public class TodoListTombstonesQuery : esTodoListTombstonesQuery
	{	
		public TodoListTombstonesQuery()
		{
		}
				
		public TodoListTombstonesQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "TodoListTombstonesQuery";
		}

        /// <summary>
        /// Casting to string serializes the query as XML, and casting a string back deserializes
        /// it, so a tombstone query can be stored or sent as text.
        /// </summary>
        public static explicit operator string(TodoListTombstonesQuery query)
        {
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator TodoListTombstonesQuery(string query)
        {
            return (TodoListTombstonesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(TodoListTombstonesQuery));
        }
	}
}
