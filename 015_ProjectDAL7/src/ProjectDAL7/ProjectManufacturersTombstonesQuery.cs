/*
 * Query type for ProjectManufacturersTombstones, the rows that record deleted manufacturer keys.
 * It can take a join alias and converts to and from XML: an explicit cast to string serialises the
 * query with SerializeHelper.ToXml, and a cast from string rebuilds it with FromXml.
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
	public class ProjectManufacturersTombstonesQuery : esProjectManufacturersTombstonesQuery
	{
		public ProjectManufacturersTombstonesQuery()
		{
		}
		
		public ProjectManufacturersTombstonesQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ProjectManufacturersTombstonesQuery";
		}

        #region Explicit Operators
        public static explicit operator string(ProjectManufacturersTombstonesQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator ProjectManufacturersTombstonesQuery(string query)
        {
            return (ProjectManufacturersTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectManufacturersTombstonesQuery));
        }
        #endregion
	}
}
