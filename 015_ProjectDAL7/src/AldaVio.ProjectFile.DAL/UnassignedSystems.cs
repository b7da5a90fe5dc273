/*
 * Represents one UnassignedSystems row keyed by SysNameGUID, built on the EntitySpaces base
 * entity. When a row that belongs to a collection is deleted, it first adds a tombstone with its
 * key and the deletion time to that collection's tombstone set, which Sync later uses to spread
 * the deletion. The parent Drawings row is lazy-loaded through FKDrawing and cached. Its name is
 * exposed as an extra bindable DrawingName column.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[DataContract, KnownType(typeof(UnassignedSystems))]
	[XmlType("UnassignedSystems")]
	[DebuggerDisplay("Data = {Debug}")]
    public class UnassignedSystems : esUnassignedSystems
	{
		#region Constructors

		public UnassignedSystems() : base()
		{
		}
		#endregion

		#region MarkAsDeleted
		
		/// <summary>
		/// A tombstone is added only when the entity sits in a collection, so a standalone entity,
		/// such as the one built by the static Delete methods, leaves no tombstone. The tombstone
		/// is only added here and is written when the collection's Save saves its tombstone set.
		/// </summary>
		public override void MarkAsDeleted()
		{
			if (((UnassignedSystemsCollection)base.GetCollection()) != null)
			{
				UnassignedSystemsTombstonesCollection tsc = ((UnassignedSystemsCollection)base.GetCollection()).GetTombstonesCollection();
				AldaVio.ProjectFile.DAL.UnassignedSystemsTombstones ts = tsc.AddNew();
				// Sync treats a live row whose ModifiedOn is later than this local time as a
				// conflict; for example, a row modified at 10:05 with a tombstone at 10:00 is
				// listed as a conflict and still deleted.
				ts.DeletedDate = System.DateTime.Now;
				ts.DeletedPK = this.SysNameGUID;
				ts.Id = Guid.NewGuid();
			}
			base.MarkAsDeleted();
		}

        /// <summary>
        /// RootHidden makes the debugger show the array's elements directly instead of the array
        /// node.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }			
		#endregion

		#region CustomProperties
			
		#endregion
		
		#region CreateInstance Method
		
		/// <summary>
		/// Lets the base code create rows of this concrete type rather than the generated base
		/// type.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new AldaVio.ProjectFile.DAL.UnassignedSystems();
		}
		#endregion

        #region Static Quick Access Methods

		/// <summary> 
		/// Deletes a row from the 'UnassignedSystems' table via UnassignedSystems object.
		/// The delete is saved to the db by this method.
		/// </summary>
		/// <param name="sysNameGUID">Key field Sys NameGUID</param>
		static public void Delete(System.Guid sysNameGUID)
		{
			UnassignedSystems entity = new UnassignedSystems();
			entity.SysNameGUID = sysNameGUID;
            // AcceptChanges makes the key-only entity count as an existing unchanged row, so the
            // following MarkAsDeleted and Save delete it by key instead of treating it as new
            // data.
            entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary> 
		/// Deletes a row from the 'UnassignedSystems' table via UnassignedSystems object.
		/// The delete is saved to the db by this method using the given access type.
		/// </summary>
		/// <param name="sysNameGUID">Key field Sys NameGUID</param>
		static public void Delete(System.Guid sysNameGUID, esSqlAccessType sqlAccessType)
		{
			// Same as the overload above, but Save uses the given access type.
			UnassignedSystems entity = new UnassignedSystems();
			entity.SysNameGUID = sysNameGUID;
            entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
        }
			
        #endregion

		#region WCF Proxy Stub

        public static implicit operator AldaVio.ProjectFile.DAL.UnassignedSystemsProxyStub(AldaVio.ProjectFile.DAL.UnassignedSystems entity)
        {
            return new AldaVio.ProjectFile.DAL.UnassignedSystemsProxyStub(entity);
        }
		#endregion
	
        #region Query Logic

		#region UpToDrawingsByFKDrawing - esParentChild
		
        [XmlIgnore]
		
		public AldaVio.ProjectFile.DAL.Drawings UpToDrawingsByFKDrawing
		{
			get
			{
				// With lazy loading disabled the getter returns null even when FKDrawing is set,
				// and it does not touch the cached value.
				if(base.es.IsLazyLoadDisabled) return null;

				// Loads at most once: later reads return the cached parent until the setter
				// replaces it, and a null FKDrawing gives null without a query.
				if(this._UpToDrawingsByFKDrawing == null && FKDrawing != null)
				{					
					this._UpToDrawingsByFKDrawing = new AldaVio.ProjectFile.DAL.Drawings();
					// Copying the connection name makes the parent query run against the same
					// database as this row.
					this._UpToDrawingsByFKDrawing.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToDrawingsByFKDrawing", this._UpToDrawingsByFKDrawing);
					this._UpToDrawingsByFKDrawing.Query.Where(this._UpToDrawingsByFKDrawing.Query.DrawingGUID == this.FKDrawing);
					this._UpToDrawingsByFKDrawing.Query.Load();
				}

				return this._UpToDrawingsByFKDrawing;
			}
			
			set
			{
				// The previous pre-save registration is dropped first, so assigning null leaves no
				// parent whose key could be copied back later.
				this.RemovePreSave("UpToDrawingsByFKDrawing");
				
				// Compares references, so assigning the same parent object again does not raise
				// PropertyChanged, while an equal but distinct object does.
				bool changed = !object.ReferenceEquals(this._UpToDrawingsByFKDrawing, value);

				if(value == null)
				{
					this.FKDrawing = null;
					this._UpToDrawingsByFKDrawing = null;
				}
				else
				{
					this.FKDrawing = value.DrawingGUID;
					this._UpToDrawingsByFKDrawing = value;
					this.SetPreSave("UpToDrawingsByFKDrawing", this._UpToDrawingsByFKDrawing);
					
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToDrawingsByFKDrawing");
				}
			}
		}
		#endregion

		/// <summary>
		/// Just before saving, the key is copied again from the linked parent, so a key given to
		/// the parent after the link was made still reaches FKDrawing. Deleted rows are skipped.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToDrawingsByFKDrawing != null)
			{
				this.FKDrawing = this._UpToDrawingsByFKDrawing.DrawingGUID;
			}
		}


		#endregion

        /// <summary>
        /// Reading this can trigger a database load of the parent through the lazy property. It
        /// returns null when there is no FKDrawing or when lazy loading is disabled.
        /// </summary>
        public string DrawingName
        {
            get 
            {
			    if (FKDrawing != null && UpToDrawingsByFKDrawing != null)
			    {
				    return UpToDrawingsByFKDrawing.DrawingName;
			    }
			
                return null;
            }
        }

        /// <summary>
        /// Adds DrawingName as one extra string property for data binding, next to the table's own
        /// columns.
        /// </summary>
        protected override System.Collections.Generic.List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			System.Collections.Generic.List<esPropertyDescriptor> props = new System.Collections.Generic.List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "DrawingName", typeof(System.String))); 		
			return props;
		}

    }
}
