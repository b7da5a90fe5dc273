/*
 * Query type for ProjectManufacturers that can be created with a join alias and converted to and
 * from an XML string. An explicit cast to string serialises the query through
 * SerializeHelper.ToXml; a cast from string parses it back with FromXml and casts the result to
 * this type.
 */
using System;
using System.Diagnostics;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectManufacturersQuery : esProjectManufacturersQuery
	{
		public ProjectManufacturersQuery()
		{
		}
		
		public ProjectManufacturersQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ProjectManufacturersQuery";
		}

        #region Explicit Operators
        public static explicit operator string(ProjectManufacturersQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ProjectManufacturersQuery(string query)
        {
            return (ProjectManufacturersQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectManufacturersQuery));
        }
        #endregion
	}
}
