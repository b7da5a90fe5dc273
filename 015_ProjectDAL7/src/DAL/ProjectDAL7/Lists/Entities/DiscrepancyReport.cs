/*
 * Discrepancy report entity that records a tombstone when it is deleted from its collection, so
 * the deletion can be carried to other copies. It also offers static helpers that delete a row by
 * GUID without loading it first.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	[KnownType(typeof(DiscrepancyReport))]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("DiscrepancyReport")]
	public class DiscrepancyReport : esDiscrepancyReport
	{
		public DiscrepancyReport()
		{
		}
		
		/// <summary>
		/// A tombstone is added only when GetCollection returns an owning collection. It holds the
		/// current time, this report's GUID as DeletedPK and a fresh Id. The cast throws if the
		/// owner is not a DiscrepancyReportCollection.
		/// </summary>
		public override void MarkAsDeleted()
		{
			DiscrepancyReportCollection coll = (DiscrepancyReportCollection)this.GetCollection();

			if (coll != null)
			{
				DiscrepancyReportTombstones ts = coll.GetTombstonesCollection().AddNew();
				ts.DeletedDate = DateTime.Now;
				ts.DeletedPK = this.DiscrepGUID;
				ts.Id = Guid.NewGuid();
			}

			base.MarkAsDeleted();
		}
		
		/// <summary>
		/// RootHidden makes the debugger show the base debug entries directly instead of under a
		/// Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug;  }
		}

		public override esEntity CreateInstance()
		{
			return new DiscrepancyReport();
		}
		
		public static implicit operator DiscrepancyReportProxyStub (DiscrepancyReport entity)
        {
           return new DiscrepancyReportProxyStub(entity);
        }

		/// <summary>
		/// AcceptChanges makes the key-only entity look like an unchanged stored row, so
		/// MarkAsDeleted and Save issue a delete for that GUID rather than an insert.
		/// </summary>
		public static void Delete(Guid discrepGUID)
		{
			DiscrepancyReport d = new DiscrepancyReport();
			d.DiscrepGUID = discrepGUID;
			d.AcceptChanges();
			d.MarkAsDeleted();
            d.Save();
		}

        /// <summary>
        /// Same as the overload above, but saves with the given SQL access type.
        /// </summary>
        public static void Delete(Guid discrepGUID, esSqlAccessType sqlAccessType)
        {
            DiscrepancyReport d = new DiscrepancyReport();
            d.DiscrepGUID = discrepGUID;
            d.AcceptChanges();
            d.MarkAsDeleted();
            d.Save(sqlAccessType);
        }
	}
}
