/*
 * Represents one link between a cable and a drawing at a figure handle, extending the generated
 * base entity. Deleting an entity that belongs to a collection first adds a tombstone row
 * recording its key to that collection. The static Delete methods build a detached entity from key
 * values and save it as a deletion. The parent Cables and Drawings rows are lazy-loaded by foreign
 * key and registered as pre-save objects, so ApplyPreSaveKeys copies their keys back just before
 * saving. Read-only pass-through properties expose parent fields, and GetLocalBindingProperties
 * publishes them for data binding.
 */
using System;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract, XmlType("CablesDrawingsCables")]
	[KnownType(typeof(CablesDrawingsCables))]
    public class CablesDrawingsCables : esCablesDrawingsCables
	{
		public CablesDrawingsCables()
		{
			
		}

        /// <summary>
        /// A tombstone is written only when GetCollection returns a collection; otherwise only the
        /// base deletion runs.
        /// </summary>
        public override void MarkAsDeleted()
        {
            CablesDrawingsCablesCollection coll = (CablesDrawingsCablesCollection)GetCollection();
            if (coll != null)
            {
                CablesDrawingsCablesTombstones tombstone
                    = coll.GetTombstonesCollection().AddNew();
                // The deletion time is taken from the local clock, not UTC.
                tombstone.DeletedDate = DateTime.Now;
                tombstone.DeletedPK = CableDrawCableGuid;
                tombstone.Id = Guid.NewGuid();
            }
            // The tombstone is added before the base call, while the key value is still readable
            // on a live entity.
            base.MarkAsDeleted();
        }

        #region EntitySpaces version property

        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get { return base.Debug; }
        }

        #endregion

        public override esEntity CreateInstance()
        {
            return new CablesDrawingsCables();
        }
        /// <summary>
        /// No load is done. AcceptChanges makes the assigned values the accepted state, so
        /// MarkAsDeleted and Save treat the entity as an existing row identified by these values
        /// rather than as a new one.
        /// </summary>
        public static void Delete(Guid cableDrawCableGuid, Guid cableID, Guid drawingID, string figureHandle)
        {
            CablesDrawingsCables entity = new CablesDrawingsCables
            {
                CableDrawCableGuid = cableDrawCableGuid,
                CableID = cableID,
                DrawingID = drawingID,
                FigureHandle = figureHandle
            };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }
        /// <summary>
        /// Same as the other overload, but the access type is passed through to Save.
        /// </summary>
        public static void Delete(Guid cableDrawCableGuid, Guid cableID, Guid drawingID, string figureHandle, esSqlAccessType sqlAccessType)
        {
            CablesDrawingsCables entity = new CablesDrawingsCables
            {
                CableDrawCableGuid = cableDrawCableGuid,
                CableID = cableID,
                DrawingID = drawingID,
                FigureHandle = figureHandle
            };
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
        /// <summary>
        /// Lets an entity be used wherever a proxy stub is expected by wrapping it in a new stub.
        /// </summary>
        public static implicit operator CablesDrawingsCablesProxyStub(CablesDrawingsCables entity)
        {
            return new CablesDrawingsCablesProxyStub(entity);
        }
		#region UpToCablesByCableID - FK_CablesDrawingsCables_Cables

		/// <summary>
		/// If set, is the parent objecr to this object. Used for UpdateByXYZ() methods.
		/// </summary>
		[XmlIgnore]
		public Cables UpToCablesByCableID
		{
			get
			{
				// When lazy loading is disabled this returns null even if a parent was set or
				// cached earlier.
				if(this.es.IsLazyLoadDisabled) return null;

				// The parent is loaded at most once; if the query finds no row, the empty Cables
				// instance stays cached and is not queried again.
				if(_UpToCablesByCableID == null && CableID != null)
				{
					_UpToCablesByCableID = new Cables();
					_UpToCablesByCableID.es.Connection.Name = this.es.Connection.Name;
					// Registering the parent as a pre-save object lets ApplyPreSaveKeys copy its
					// key into CableID at save time.
					this.SetPreSave("UpToCablesByCableID", _UpToCablesByCableID);				
					
					_UpToCablesByCableID.Query.Where(_UpToCablesByCableID.Query.CableGUID == this.CableID);
					_UpToCablesByCableID.Query.Load();
				}

				return _UpToCablesByCableID;
			}
			
			set
			{
				// The old registration is removed first, so at most one parent is registered under
				// this name.
				this.RemovePreSave("UpToCablesByCableID");

				// This is computed before the field is overwritten so the change notification
				// fires only when a different object is assigned.
				bool changed = _UpToCablesByCableID != value;

				if(value == null)
				{
					this.CableID = null;
				
					_UpToCablesByCableID = null;
				}
				else
				{
					// The key is copied now so it can be read at once, and copied again in
					// ApplyPreSaveKeys in case the parent's key changes before saving.
					this.CableID = value.CableGUID;
				
					_UpToCablesByCableID = value;
					this.SetPreSave("UpToCablesByCableID", _UpToCablesByCableID);
					
				}

				if(changed)
				{
					this.OnPropertyChanged("UpToCablesByCableID");
				}
				
			}
		}

		#endregion

		#region UpToDrawingsByDrawingID - FK_CablesDrawingsCables_Drawings

		/// <summary>
		/// If set, is the parent objecr to this object. Used for UpdateByXYZ() methods.
		/// </summary>
		[XmlIgnore]
		public Drawings UpToDrawingsByDrawingID
		{
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;

				// Same rules as the cable parent: this returns null when DrawingID is null, and an
				// empty result is cached.
				if(_UpToDrawingsByDrawingID == null && DrawingID != null)
				{
					_UpToDrawingsByDrawingID = new Drawings();
					_UpToDrawingsByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToDrawingsByDrawingID", _UpToDrawingsByDrawingID);				
					
					_UpToDrawingsByDrawingID.Query.Where(_UpToDrawingsByDrawingID.Query.DrawingGUID == this.DrawingID);
					_UpToDrawingsByDrawingID.Query.Load();
				}

				return _UpToDrawingsByDrawingID;
			}
			
			set
			{
				this.RemovePreSave("UpToDrawingsByDrawingID");

				bool changed = _UpToDrawingsByDrawingID != value;

				if(value == null)
				{
					this.DrawingID = null;
				
					_UpToDrawingsByDrawingID = null;
				}
				else
				{
					this.DrawingID = value.DrawingGUID;
				
					_UpToDrawingsByDrawingID = value;
					this.SetPreSave("UpToDrawingsByDrawingID", _UpToDrawingsByDrawingID);
					
				}

				if(changed)
				{
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
				}
				
			}
		}

		#endregion

		/// <summary>
		/// This reads the backing fields rather than the properties, so it never starts a lazy
		/// load, and it skips deleted entities so their key values stay as they are.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			#region UpToCablesByCableID - FK_CablesDrawingsCables_Cables

			if(!this.es.IsDeleted && _UpToCablesByCableID != null)
            {
				this.CableID = _UpToCablesByCableID.CableGUID;
            }

			#endregion

			#region UpToDrawingsByDrawingID - FK_CablesDrawingsCables_Drawings

			if(!this.es.IsDeleted && _UpToDrawingsByDrawingID != null)
            {
				this.DrawingID = _UpToDrawingsByDrawingID.DrawingGUID;
            }

			#endregion

		}

        public string DrawingName
        {
            get
            {
                // Reading UpToDrawingsByDrawingID may run a database query the first time.
                if (this.DrawingID != null && UpToDrawingsByDrawingID != null)
                {
                    return UpToDrawingsByDrawingID.DrawingName;
                }
                return null;
            }
        }
        public string FullCableType
        {
            get
            {
                if (this.CableID != null && UpToCablesByCableID != null)
                {
                    // Joins the manufacturer and type with a hyphen; for example, "ABC" and "X1"
                    // give "ABC-X1".
                    return string.Format("{0}-{1}", UpToCablesByCableID.CableTypeManu, UpToCablesByCableID.CableType);
                }
                return null;
            }
        }
        public string QualifiedSrcLocation
        {
            get
            {
                // This and the following pass-through properties return null when there is no
                // CableID or no parent is available.
                if (this.CableID != null && UpToCablesByCableID != null)
                {
                    return UpToCablesByCableID.QualifiedSrcLocation;
                }
                return null;
            }
        }
        public string SRCConn
        {
            get
            {
                if (this.CableID != null && UpToCablesByCableID != null)
                {
                    return UpToCablesByCableID.SRCConn;
                }
                return null;
            }
        }
        public string QualifiedDestLocation
        {
            get
            {
                if (this.CableID != null && UpToCablesByCableID != null)
                {
                    return UpToCablesByCableID.QualifiedDestLocation;
                }
                return null;
            }
        }
        public string DestConn
        {
            get
            {
                if (this.CableID != null && UpToCablesByCableID != null)
                {
                    return UpToCablesByCableID.DestConn;
                }
                return null;
            }
        }
        public string SignalType
        {
            get
            {
                if (this.CableID != null && UpToCablesByCableID != null)
                {
                    return UpToCablesByCableID.SignalType;
                }
                return null;
            }
        }


        /// <summary>
        /// Each descriptor name must match a property above exactly, or binding cannot find that
        /// property.
        /// </summary>
        protected override List<esPropertyDescriptor> GetLocalBindingProperties()
        {
            return new List<esPropertyDescriptor> {
                new esPropertyDescriptor(this, "DrawingName", typeof(System.String)),
                new esPropertyDescriptor(this, "FullCableType", typeof(System.String)),
                new esPropertyDescriptor(this, "QualifiedSrcLocation", typeof(System.String)),
                new esPropertyDescriptor(this, "SRCConn", typeof(System.String)),
                new esPropertyDescriptor(this, "QualifiedDestLocation", typeof(System.String)),
                new esPropertyDescriptor(this, "DestConn", typeof(System.String)),
                new esPropertyDescriptor(this, "SignalType", typeof(System.String)),
                };
        }
	}
}
