/*
 * An EntitySpaces entity for a row that points to a Drawings row through DrawingID and to a
 * Systems row through SysNameID. Deleting a row that belongs to a collection also adds a tombstone
 * record to that collection. Static Delete helpers build a row from its column values and delete
 * it. Both parent references load lazily on first read, share this entity's connection name and
 * are registered for pre-save so their keys are copied back in ApplyPreSaveKeys. Read-only
 * properties pass Systems columns through and are published to data binding.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DymSupport = EntitySpaces.Interfaces;
using ES = EntitySpaces;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace AldaVio.ProjectFile.DAL

{
	/// <summary>
	/// The XML and data-contract attributes let the entity be serialized under this type name,
	/// alongside the proxy-stub conversion below.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("SysnamesDrawingsSysnames")]
	[KnownType(typeof(SysnamesDrawingsSysnames))]
	[DataContract]
    public class SysnamesDrawingsSysnames : esSysnamesDrawingsSysnames
	{
        public SysnamesDrawingsSysnames()
        {
            
        }

        /// <summary>
        /// The tombstone is added before base.MarkAsDeleted runs. When GetCollection returns null,
        /// no tombstone is written and the row is only marked deleted.
        /// </summary>
        public override void MarkAsDeleted()
        {
            // This is a direct cast, so a collection of any other type throws InvalidCastException
            // rather than skipping the tombstone.
            SysnamesDrawingsSysnamesCollection parent = (SysnamesDrawingsSysnamesCollection)this.GetCollection();
            if (parent != null)
            {
                // The tombstone keeps this row's SysDrawSysGUID as the deleted key and a local
                // timestamp. It gets a fresh Guid of its own, so deleting the same key twice
                // yields two tombstones.
                SysnamesDrawingsSysnamesTombstones sysnamesDrawSys = parent.GetTombstonesCollection().AddNew();
                sysnamesDrawSys.DeletedDate = DateTime.Now;
                sysnamesDrawSys.DeletedPK = this.SysDrawSysGUID;
                sysnamesDrawSys.Id = Guid.NewGuid();
            }
            base.MarkAsDeleted();
        }

		#region SysnamesDrawingsSysnamesMetadata
		
		/// <summary>
		/// This re-exposes the base debugger rows with the root hidden, and the DebuggerDisplay
		/// attribute on the class reads them.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		#endregion
		
		#region CreateInstance
		
		/// <summary>
		/// The framework calls this when it needs a new row of this concrete type, for example when
		/// filling a collection.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new SysnamesDrawingsSysnames();
		}

        /// <summary>
        /// No query is run first. The entity is built in memory from the four values and then
        /// deleted through the normal save path.
        /// </summary>
        public static void Delete(System.Guid drawingID, string figureHandle, System.Guid sysDrawSysGUID, System.Guid sysNameID)
        {
            SysnamesDrawingsSysnames sysnamesDrawingsSysnames = new SysnamesDrawingsSysnames()
            {
                DrawingID = drawingID,
                FigureHandle = figureHandle,
                SysDrawSysGUID = sysDrawSysGUID,
                SysNameID = sysNameID
            };

            // AcceptChanges clears the pending changes from the initializer, so the entity counts
            // as an existing, unchanged row rather than a new one before it is marked deleted.
            sysnamesDrawingsSysnames.AcceptChanges();
            sysnamesDrawingsSysnames.MarkAsDeleted();
            sysnamesDrawingsSysnames.Save();

        }

        /// <summary>
        /// This is the same steps as the other Delete, except that Save receives the given
        /// esSqlAccessType.
        /// </summary>
        public static void Delete(System.Guid drawingID, string figureHandle, System.Guid sysDrawSysGUID, System.Guid sysNameID, DymSupport.esSqlAccessType sqlAccessType)
        {
            SysnamesDrawingsSysnames sysnamesDrawingsSysnames = new SysnamesDrawingsSysnames()
            {
                DrawingID = drawingID,
                FigureHandle = figureHandle,
                SysDrawSysGUID = sysDrawSysGUID,
                SysNameID = sysNameID
            };

            sysnamesDrawingsSysnames.AcceptChanges();
            sysnamesDrawingsSysnames.MarkAsDeleted();
            sysnamesDrawingsSysnames.Save(sqlAccessType);
        }

		#endregion
		
		#region Serialize
		
		/// <summary>
		/// Lets an entity be passed wherever a SysnamesDrawingsSysnamesProxyStub is expected,
		/// wrapping it for serialization.
		/// </summary>
		public static implicit operator SysnamesDrawingsSysnamesProxyStub(SysnamesDrawingsSysnames entity)
		{
			return new SysnamesDrawingsSysnamesProxyStub(entity);
		}

		#endregion
		
		#region Parent
		
		#region UpToDrawingsByDrawingID - many to one
		
		/// <summary>
		/// Many to One
		/// Foreign Key from: SysnamesDrawingsSysnames.DrawingID
		/// To Primary Key on: Drawings.DrawingGUID
		/// </summary>
		[XmlIgnore]
		public Drawings UpToDrawingsByDrawingID
		{
			// When lazy loading is disabled, this returns null even if a parent was cached through
			// the setter. The query runs at most once while the cache is set. If no Drawings row
			// matches, the new, unloaded Drawings object is still cached and returned, not null.
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				
				if(this._UpToDrawingsByDrawingID == null && DrawingID != null)				
				{
					this._UpToDrawingsByDrawingID = new Drawings();
					this._UpToDrawingsByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);		
					
					this._UpToDrawingsByDrawingID.Query.Where(this._UpToDrawingsByDrawingID.Query.DrawingGUID == this.DrawingID);
					this._UpToDrawingsByDrawingID.Query.Load();
				}

				return this._UpToDrawingsByDrawingID;
			}
			
			// Any earlier pre-save registration is removed first, so only the latest parent is
			// saved ahead of this row. Assigning null clears DrawingID, and assigning a parent
			// copies its DrawingGUID.
			set
			{
                this.RemovePreSave("UpToDrawingsByDrawingID");

				bool changed = this._UpToDrawingsByDrawingID != value;

				if(value == null)
				{
					this.DrawingID = null;
					this._UpToDrawingsByDrawingID = null;
				}
				else
				{
					this.DrawingID = value.DrawingGUID;
					this._UpToDrawingsByDrawingID = value;
					this.SetPreSave("UpToDrawingsByDrawingID", this._UpToDrawingsByDrawingID);
				}
				
				// DrawingID is rewritten even when the same parent is assigned again, but the
				// change event only fires when the value differs from the cached one.
				if (changed)
				{
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
				}
			}
		}
		#endregion
		
		#region UpToSystemsBySysNameID - many to one
		
		/// <summary>
		/// Many to One
		/// Foreign Key from: SysnamesDrawingsSysnames.SysNameID
		/// To Primary Key on: Systems.SysNameGUID
		/// </summary>
		[XmlIgnore]
		public Systems UpToSystemsBySysNameID
		{
			// This follows the same lazy-load rules as UpToDrawingsByDrawingID, keyed on SysNameID
			// and Systems.SysNameGUID. Every pass-through property below reads through it.
			get
			{
				if(es.IsLazyLoadDisabled) return null;
				
				if(this._UpToSystemsBySysNameID == null && SysNameID != null)				
				{
					this._UpToSystemsBySysNameID = new Systems();
					this._UpToSystemsBySysNameID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToSystemsBySysNameID", this._UpToSystemsBySysNameID);		
					
					this._UpToSystemsBySysNameID.Query.Where(this._UpToSystemsBySysNameID.Query.SysNameGUID == this.SysNameID);
					this._UpToSystemsBySysNameID.Query.Load();
				}

				return this._UpToSystemsBySysNameID;
			}
			
			// Assigning null clears SysNameID. Assigning a Systems object copies its SysNameGUID
			// and registers it to be saved before this row.
			set
			{
                this.RemovePreSave("UpToSystemsBySysNameID");

				bool changed = this._UpToSystemsBySysNameID != value;

				if(value == null)
				{
					this.SysNameID = null;
					this._UpToSystemsBySysNameID = null;
				}
				else
				{
					this.SysNameID = value.SysNameGUID;
					this._UpToSystemsBySysNameID = value;
					this.SetPreSave("UpToSystemsBySysNameID", this._UpToSystemsBySysNameID);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToSystemsBySysNameID");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// This runs before save and copies each cached parent's current key into the foreign key
		/// column. A key the parent received during its own save therefore reaches this row.
		/// Deleted rows are skipped.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted && this._UpToDrawingsByDrawingID != null)
			{
				this.DrawingID = this._UpToDrawingsByDrawingID.DrawingGUID;
			}
			if(!this.es.IsDeleted && this._UpToSystemsBySysNameID != null)
			{
				this.SysNameID = this._UpToSystemsBySysNameID.SysNameGUID;
			}
		}
				#endregion

        #region Properties

        /// <summary>
        /// Reading this can trigger the Systems query on first access. It returns null when
        /// SysNameID is null or lazy loading is disabled. If SysNameID has no matching Systems row,
        /// it reads Alias from the empty cached Systems object instead.
        /// </summary>
        public System.String Alias
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.Alias : null;
            }
        }

        /// <summary>
        /// This uses the same null rules and Systems lookup as Alias. The eight properties that
        /// follow repeat this pattern, each for its own Systems column.
        /// </summary>
        public System.String QualifiedLocation
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.QualifiedLocation : null;
            }
        }

        public System.String Manufacturer
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.Manufacturer : null;
            }
        }

        public System.String EquipmentName
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.EquipmentName : null;
            }
        }

        public System.String IPAddress
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.IPAddress : null;
            }
        }

        public System.String SubnetMask
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.SubnetMask : null;
            }
        }

        public System.String User1
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.User1 : null;
            }
        }

        public System.String User2
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.User2 : null;
            }
        }

        public System.String User3
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.User3 : null;
            }
        }

        public System.String User4
        {
            get
            {
                return (SysNameID != null && UpToSystemsBySysNameID != null) ? UpToSystemsBySysNameID.User4 : null;
            }
        }

        #endregion

        #region Local Binding Properties

        /// <summary>
        /// These descriptors expose the ten pass-through properties to data binding. Each name
        /// string must match a property name exactly, or the bound column will not resolve.
        /// </summary>
        protected override List<esPropertyDescriptor> GetLocalBindingProperties()
        {
            return new List<esPropertyDescriptor>{
                new esPropertyDescriptor(this, "Alias", typeof( System.String))
                , new esPropertyDescriptor(this, "QualifiedLocation", typeof( System.String))
                , new esPropertyDescriptor(this, "Manufacturer", typeof( System.String))
                , new esPropertyDescriptor(this, "EquipmentName", typeof( System.String))
                , new esPropertyDescriptor(this, "IPAddress", typeof( System.String))
                , new esPropertyDescriptor(this, "SubnetMask", typeof( System.String))                           
                , new esPropertyDescriptor(this, "User1", typeof( System.String))
                , new esPropertyDescriptor(this, "User2", typeof( System.String))
                , new esPropertyDescriptor(this, "User3", typeof( System.String))
                , new esPropertyDescriptor(this, "User4", typeof( System.String))};
        }

        #endregion
    }
}
