/*
 * Entity for one drawing revision row. The constructor clears the twelve user flags and the
 * current flag. MarkAsDeleted writes a tombstone with the row's key and the deletion time into the
 * owning collection, then deletes the row. The static Delete helpers remove a row by key alone.
 * UpToDrawingsByDrawingID lazily loads the parent drawing whose DrawingGUID equals DrawingID, and
 * ApplyPreSaveKeys copies the held parent's key back into DrawingID.
 */
#region Using directives

using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	[XmlType("DrawingRevisions")]
	[DebuggerDisplay("Data = {Debug}")]
	[KnownType(typeof(DrawingRevisions))]
	public class DrawingRevisions : esDrawingRevisions
	{
		/// <summary>
		/// Sets the boolean columns to false rather than leaving them null, so a new row starts
		/// with every flag cleared.
		/// </summary>
		public DrawingRevisions()
		{
			UserBool1 = false;
			UserBool2 = false;
			UserBool3 = false;
			UserBool4 = false;
			UserBool5 = false;
			UserBool6 = false;
			UserBool7 = false;
			UserBool8 = false;
			UserBool9 = false;
			UserBool10 = false;
			UserBool11 = false;
			UserBool12 = false;
			Current = false;
		}
		public override void MarkAsDeleted()
		{
			// When no owning collection comes back, no tombstone is written and the row is only
			// marked deleted.
			DrawingRevisionsCollection thisCollection = (DrawingRevisionsCollection)GetCollection() ;
			if (thisCollection != null)
			{
				// Sync treats the tombstone's key as deleted on both sides, and the collection's
				// Save stores tombstones before the rows.
				DrawingRevisionsTombstones addTombstone = thisCollection.GetTombstonesCollection().AddNew();
				addTombstone.DeletedDate = DateTime.Now;
				addTombstone.DeletedPK = this.DwgRevGUID;
				addTombstone.Id = Guid.NewGuid();
			}
			base.MarkAsDeleted() ;
		}
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }
		override public esEntity CreateInstance()
		{
			return new DrawingRevisions();
		}
		public static void Delete(Guid dwgRevGUID)
		{
			// The entity holds only the key, and AcceptChanges makes it unchanged, so the save
			// deletes by key rather than inserting. No collection owns it, so no tombstone is
			// written.
			DrawingRevisions obj = new DrawingRevisions() { DwgRevGUID = dwgRevGUID };
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		public static void Delete(Guid dwgRevGUID, esSqlAccessType sqlAccessType)
		{
			DrawingRevisions obj = new DrawingRevisions() { DwgRevGUID = dwgRevGUID };
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		// WCF Proxy Stub
        public static implicit operator DrawingRevisionsProxyStub(DrawingRevisions entity)
        {
            return new DrawingRevisionsProxyStub(entity);
        }

		#region up_FK_DrawingRev_DwgDrawingGUID_cascade - FK_DrawingRev_DwgDrawingGUID_cascade

		[XmlIgnore]
		public Drawings UpToDrawingsByDrawingID
		{
			get
			{
				// With lazy loading disabled this returns null, even for a parent assigned through
				// the setter.
				if(es.IsLazyLoadDisabled) return null;

				// Loads only once. A cached parent or a null DrawingID skips the query, and the
				// parent uses this entity's connection name.
				if(this._UpToDrawingsByDrawingID == null && DrawingID != null)
				{
					this._UpToDrawingsByDrawingID = new Drawings();
					this._UpToDrawingsByDrawingID.es.Connection.Name = es.Connection.Name;
					this.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);
					this._UpToDrawingsByDrawingID.Query.Where(this._UpToDrawingsByDrawingID.Query.DrawingGUID == this.DrawingID);
					this._UpToDrawingsByDrawingID.Query.Load();
				}

				return this._UpToDrawingsByDrawingID;
			}
			
			set
			{
				this.RemovePreSave("UpToDrawingsByDrawingID");
				

				// This is a reference comparison, so assigning the same object again raises no
				// change notification.
				bool changed = this._UpToDrawingsByDrawingID != value;

				if(value == null)
				{
					this.DrawingID = default(System.Guid?);
					this._UpToDrawingsByDrawingID = null;
				}
				else
				{
					this.DrawingID = value.DrawingGUID;
					this._UpToDrawingsByDrawingID = value;
					this.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);
				
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
				}
			}
		}
		#endregion
		

		protected override void ApplyPreSaveKeys()
		{
			// For a row that is not deleted, this picks up the parent's current DrawingGUID, which
			// may be set after the parent was assigned.
			if(!this.es.IsDeleted && this._UpToDrawingsByDrawingID != null)
			{
				this.DrawingID = this._UpToDrawingsByDrawingID.DrawingGUID;
			}
		}

	}
}
