/*
 * Entity for a SysnamesCablesSysnames row that ties a cable (CableID) to a system (SysNameID).
 * Marking a row deleted also adds a tombstone with the delete time and the row's SysCabSysGUID to
 * the owning collection's tombstones collection. The UpTo properties lazily load the related
 * Cables and Systems entities and register them for pre-save. ApplyPreSaveKeys then copies their
 * GUIDs back into the foreign-key columns. Read-only string properties pass values through from
 * those related entities and are offered for data binding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
				
namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'SysnamesCablesSysnames' table
	/// </summary>
	[Serializable]
	[DataContract]
	[KnownType(typeof(SysnamesCablesSysnames))]
	[XmlType("SysnamesCablesSysnames")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public partial class SysnamesCablesSysnames : esSysnamesCablesSysnames
	{
		public SysnamesCablesSysnames()
		{
		}

		public override void MarkAsDeleted()
		{
			// If GetCollection returns null, as for an entity created on its own, no tombstone is
			// added and only the base delete runs.
			SysnamesCablesSysnamesCollection thisCollection  = (SysnamesCablesSysnamesCollection)this.GetCollection();
			if(thisCollection != null) {
				var tombstones = thisCollection.GetTombstonesCollection();
				var tmp = tombstones.AddNew();
				
				//Mark Tombstone for OnDelete.				
				tmp.DeletedDate = DateTime.Now;
				// The tombstone keeps this row's SysCabSysGUID as the deleted key, gets its own
				// new Id, and takes its DeletedDate in local time, not UTC.
				tmp.DeletedPK = this.SysCabSysGUID;		
				tmp.Id = Guid.NewGuid();
			}
			// The base call runs after the tombstone step in both cases.
			base.MarkAsDeleted();				
		}	
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}  
		
		
		/// <summary>
		/// 
		/// 
		/// WARNING! DON'T USE ESENTITY'S CreateInstance() METHOD IN A CLONE METHOD!!!
		/// 
		/// 
		/// </summary>
		public override esEntity CreateInstance()
		{
			// Returns a new, empty entity of this class rather than a copy of the current one.
			return new AldaVio.ProjectFile.DAL.SysnamesCablesSysnames();
		}
		#region Static Functions
		
		/// <summary>
		/// Deletes a row without loading it. The entity is filled with the four key values,
		/// AcceptChanges makes it an unchanged row, and then MarkAsDeleted and Save issue the
		/// delete.
		/// </summary>
		public static void Delete(System.Guid cableID, System.String figureHandle, System.Guid sysCabSysGUID, System.Guid sysNameID)
		{
			SysnamesCablesSysnames obj = new SysnamesCablesSysnames();
			obj.CableID = cableID;
			obj.FigureHandle = figureHandle;
			obj.SysCabSysGUID = sysCabSysGUID;
			obj.SysNameID = sysNameID;
			obj.AcceptChanges();
			
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		/// <summary>
		/// Same as the overload above, except that sqlAccessType is passed on to Save.
		/// </summary>
		public static void Delete(System.Guid cableID, System.String figureHandle, System.Guid sysCabSysGUID, System.Guid sysNameID, esSqlAccessType sqlAccessType)
		{
			SysnamesCablesSysnames obj = new SysnamesCablesSysnames();
			obj.CableID = cableID;
			obj.FigureHandle = figureHandle;
			obj.SysCabSysGUID = sysCabSysGUID;
			obj.SysNameID = sysNameID;			
			obj.AcceptChanges();
			
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
		

		
		
		#region Foreign Key Properties

		/// <summary>
		/// Static implicit conversion method.
		/// Converts an object of type SysnamesCablesSysnames
		/// to an object of type SysnamesCablesSysnamesProxyStub.
		/// </summary>
		/// <param name="entity"></param>
		public static implicit operator SysnamesCablesSysnamesProxyStub(SysnamesCablesSysnames entity)
		{
			return new SysnamesCablesSysnamesProxyStub(entity);
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.Cables UpToCablesByCableID
		{
			get
			{
				// This check comes before the cache, so when lazy loading is disabled the getter
				// returns null even after a parent was assigned through the setter.
				if(base.es.IsLazyLoadDisabled) return null;
	
				// The Cables row whose CableGUID equals CableID is loaded only on first access and
				// cached in the field, so later reads run no query. It uses this entity's
				// connection name and is registered for pre-save before loading.
				if(this._UpToCablesByCableID == null && CableID != null)
				{
					this._UpToCablesByCableID = new AldaVio.ProjectFile.DAL.Cables();
					this._UpToCablesByCableID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCablesByCableID", this._UpToCablesByCableID);
					this._UpToCablesByCableID.Query.Where(this._UpToCablesByCableID.Query.CableGUID == this.CableID);
					this._UpToCablesByCableID.Query.Load();
				}

				return this._UpToCablesByCableID;
			}
			set
			{
				// The old pre-save entry is always removed, and only a non-null value is
				// registered again. Setting null clears both CableID and the cache.
				this.RemovePreSave("UpToCablesByCableID");


				bool changed = this._UpToCablesByCableID != value;

				if(value == null)
				{
					this.CableID = null;
					this._UpToCablesByCableID = null;
				}
				else
				{
					this.CableID = value.CableGUID;
					this._UpToCablesByCableID = value;
					this.SetPreSave("UpToCablesByCableID", this._UpToCablesByCableID);
				}
				
				// changed compares references before the assignment, so assigning the same
				// instance again raises no PropertyChanged.
				if (changed)
				    this.OnPropertyChanged("UpToCablesByCableID");
			}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.Systems UpToSystemsBySysNameID
		{
			get
			{
				if(base.es.IsLazyLoadDisabled) return null;
	
				// Works like UpToCablesByCableID, matching the Systems row's SysNameGUID against
				// SysNameID.
				if(this._UpToSystemsBySysNameID == null && SysNameID != null)
				{
					this._UpToSystemsBySysNameID = new AldaVio.ProjectFile.DAL.Systems();
					this._UpToSystemsBySysNameID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToSystemsBySysNameID", this._UpToSystemsBySysNameID);
					this._UpToSystemsBySysNameID.Query.Where(this._UpToSystemsBySysNameID.Query.SysNameGUID == this.SysNameID);
					this._UpToSystemsBySysNameID.Query.Load();
				}

				return this._UpToSystemsBySysNameID;
			}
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
				    this.OnPropertyChanged("UpToSystemsBySysNameID");
			}
		}

		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows are skipped, so their keys stay as loaded. For other rows, the cached
			// parents' GUIDs overwrite CableID and SysNameID, which carries over a key changed on
			// a parent after it was assigned.
			if(!this.es.IsDeleted && this._UpToCablesByCableID != null)
			{
				this.CableID = this._UpToCablesByCableID.CableGUID;
			}
			if(!this.es.IsDeleted && this._UpToSystemsBySysNameID != null)
			{
				this.SysNameID = this._UpToSystemsBySysNameID.SysNameGUID;
			}
		}
		#endregion 

				
			
		#region Properties


		#endregion
		
		
			
       
		#region String Properties

		public string TheSysName
		{
			get
			{
				// Reading this property can trigger the lazy load of the Systems row. It returns
				// null when SysNameID is null or lazy loading is disabled.
				if(SysNameID != null && UpToSystemsBySysNameID != null)
				{
					return this.UpToSystemsBySysNameID.Sysname;
				}
				return null;
			}
		}
		public string FullCableType
		{
			get 
			{
				if (CableID != null && this.UpToCablesByCableID != null)
				{
					// For example, CableTypeManu "ABC" and CableType "12" give "ABC-12". A null
					// part formats as empty, so two nulls give "-".
					return String.Format("{0}-{1}", this.UpToCablesByCableID.CableTypeManu, this.UpToCablesByCableID.CableType);
				}
				return null;
			}
		}
		public string QualifiedSrcLocation
		{
			get 
			{
				if (CableID != null && this.UpToCablesByCableID != null)
				{
					// This property and the cable properties below pass one Cables field through
					// and return null when there is no CableID or no loaded cable.
					return this.UpToCablesByCableID.QualifiedSrcLocation;
				}
				return null;
			}
		}
		public string SRCConn
		{
			get
			{
				if (CableID != null && this.UpToCablesByCableID != null)
				{
					return this.UpToCablesByCableID.SRCConn;
				}
				return null;
			}
		}
		public string QualifiedDestLocation
		{
			get
			{
				if (CableID != null && this.UpToCablesByCableID != null)
				{
					return this.UpToCablesByCableID.QualifiedDestLocation;
				}
				return null;
			}
		}
		public string DestConn
		{
			get
			{
				if (CableID != null && this.UpToCablesByCableID != null)
				{
					return this.UpToCablesByCableID.DestConn;
				}
				return null;
			}
		}

		public string SignalType
		{
			get
			{
				if (CableID != null && this.UpToCablesByCableID != null)
				{
					return this.UpToCablesByCableID.SignalType;
				}
				return null;
			}
		}

		#endregion
        
		
		

		#region Custom SubClass Additions
		protected override List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			// Each entry names one of the computed string properties above as a string, so
			// renaming a property means updating its entry here too.
			return new List<esPropertyDescriptor>()
			{
				new esPropertyDescriptor(this, "TheSysName", typeof(System.String)),
				new esPropertyDescriptor(this, "FullCableType", typeof(System.String)),
				new esPropertyDescriptor(this, "QualifiedSrcLocation", typeof(System.String)),
				new esPropertyDescriptor(this, "SRCConn", typeof(System.String)),
				new esPropertyDescriptor(this, "QualifiedDestLocation", typeof(System.String)),
				new esPropertyDescriptor(this, "DestConn", typeof(System.String)),
				new esPropertyDescriptor(this, "SignalType", typeof(System.String)),
			};
		}
		#endregion
	}
}
