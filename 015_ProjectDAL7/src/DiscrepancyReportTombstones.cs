/*
 * Concrete DiscrepancyReportTombstones entity that adds a factory method, delete by key and a
 * proxy conversion to the generated base class. Delete builds a throwaway entity that holds only
 * the key, accepts and marks it as deleted, then saves it, so no row is loaded first.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("DiscrepancyReportTombstones")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(DiscrepancyReportTombstones))]
	public class DiscrepancyReportTombstones : esDiscrepancyReportTombstones
	{
		/// <summary>
		/// RootHidden shows the entries of the base debug view directly under the entity in the
		/// debugger.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
		
		public override esEntity CreateInstance()
		{
			return new DiscrepancyReportTombstones();
		}
		
		public static void Delete(System.Guid id)
		{
			DiscrepancyReportTombstones entity = new DiscrepancyReportTombstones();
			entity.Id = id;
			// AcceptChanges runs before MarkAsDeleted so the new entity counts as an existing row;
			// Save then deletes by this Id.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			DiscrepancyReportTombstones entity = new DiscrepancyReportTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// The same steps as the other overload, but the save uses the access type given by the
			// caller.
			entity.Save(sqlAccessType);
		}
		
		public static implicit operator DiscrepancyReportTombstonesProxyStub(DiscrepancyReportTombstones entity)
		{
            return new DiscrepancyReportTombstonesProxyStub(entity);
		}
	}
}
