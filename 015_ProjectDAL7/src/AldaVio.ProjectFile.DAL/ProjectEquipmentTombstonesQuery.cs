/*
 * Query object for ProjectEquipmentTombstones that can be built with or without a join alias and
 * turned into an XML string and back through the EntitySpaces serialization helper.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProjectEquipmentTombstonesQuery : esProjectEquipmentTombstonesQuery
	{
		public ProjectEquipmentTombstonesQuery()
		{

		}
		
		public ProjectEquipmentTombstonesQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ProjectEquipmentTombstonesQuery";
		}
		
		// CASTING OPERATORS
		public static explicit operator string(ProjectEquipmentTombstonesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
			
		public static explicit operator ProjectEquipmentTombstonesQuery(string query)
		{
			// The concrete type is passed so the helper rebuilds this class rather than the base
			// query.
			return (ProjectEquipmentTombstonesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProjectEquipmentTombstonesQuery));
		}
	}
}
