/*
 * Vias entity that, when deleted inside a ViasCollection, first adds a tombstone row (deletion
 * time, deleted key, fresh id) to that collection's shared tombstone collection, which a later
 * Sync reads to carry the delete to the other side. Static Delete helpers remove a row by key
 * without loading it first. Two lazy properties fetch the parent Cables and Circuits rows through
 * FKCables and FKCircuits and register them for pre-save, and ApplyPreSaveKeys copies those
 * parents' keys back into the foreign keys before the row is saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("Vias")]
	[DataContract]
	[KnownType(typeof(Vias))]
	[DebuggerDisplay("Data = {Debug}")]
	public class Vias : esVias
	{
		public Vias()
		{
		}

		public override void MarkAsDeleted()
		{
            ViasCollection coll = (ViasCollection)GetCollection();

            // When GetCollection returns null, no tombstone is recorded and only the row itself is
            // marked deleted.
            if (coll != null)
            {
                VIASTombstonesCollection tombstones = coll.GetTombstonesCollection();
                VIASTombstones delRecord = tombstones.AddNew();

                // Sync compares DeletedDate with each row's ModifiedOn, and ViasCollection.Save
                // also stamps ModifiedOn with DateTime.Now, so both sides use local time.
                delRecord.DeletedDate = DateTime.Now;
                delRecord.DeletedPK = Viaguid;
                delRecord.Id = Guid.NewGuid();
            }

            base.MarkAsDeleted();
		}


		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		/// <summary>
		/// Used internally by the entity framework. Do not call yourself.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new Vias();
		}

#region Static Quick Access Methods
		
		/// <summary>
		/// Deletes the record with the given key.
		/// </summary>
		public static void Delete(System.Guid viaguid)
		{
			Vias obj = new Vias();
			obj.Viaguid = viaguid;
			// AcceptChanges makes the key just set count as the row's unchanged state, so
			// MarkAsDeleted and Save act on an existing row with that key rather than on a new
			// one.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}		

		/// <summary>
		/// Deletes the record with the given key using the given access type.
		/// </summary>
		public static void Delete(System.Guid viaguid, esSqlAccessType sqlAccessType)
		{
			// Same as above, but the save runs with the given access type.
			Vias obj = new Vias();
			obj.Viaguid = viaguid;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
#endregion
		
#region Auto Generated Proxy (This code is custom)

		public static implicit operator ViasProxyStub(Vias entity)
		{
			return new ViasProxyStub(entity);
		}


#endregion

		#region Cables - fkvias_cables - FK_vias_Cables
		/// <summary>
		/// Up_Cables by FK_vias_Cables
		/// </summary>
		[XmlIgnore]
		public Cables UpToCablesByFKCables
		{
			get
			{
				// With lazy loading disabled this returns null even if a parent is already cached.
				if(this.es.IsLazyLoadDisabled) return null;

				// The parent is queried once and cached; while FKCables is null the field stays
				// null and the getter returns null.
				if(_UpToCablesByFKCables == null)
				{
					if(FKCables != null)
					{
						_UpToCablesByFKCables = new Cables();
						// The parent reads through the same connection name as this entity.
						_UpToCablesByFKCables.es.Connection.Name = this.es.Connection.Name;
						// Registering the parent for pre-save is what lets ApplyPreSaveKeys copy
						// its CableGUID into FKCables at save time.
						this.SetPreSave("UpToCablesByFKCables", _UpToCablesByFKCables);
					
						_UpToCablesByFKCables.Query.Where(_UpToCablesByFKCables.Query.CableGUID == FKCables);
					
						_UpToCablesByFKCables.Query.Load();
					}
				}
			
				return _UpToCablesByFKCables;
			}			
			
			set
			{
				this.RemovePreSave("UpToCablesByFKCables");
				
				// Compared before the field changes, so OnPropertyChanged fires only when a
				// different object is assigned.
				bool mustSetModifiedState = _UpToCablesByFKCables != value;

				// Assigning null clears both the foreign key and the cached parent and leaves
				// nothing registered for pre-save.
				if (value == null)
				{
					FKCables = null;
					_UpToCablesByFKCables = null;
				}
				else
				{
					FKCables = value.CableGUID;
					_UpToCablesByFKCables = value;
					this.SetPreSave("UpToCablesByFKCables", _UpToCablesByFKCables);
				}
				
				if(mustSetModifiedState) 
                    OnPropertyChanged("UpToCablesByFKCables");
			}
		}
		#endregion

		#region Circuits - fkvias_circuits - FK_vias_Circuits
		/// <summary>
		/// Up_Circuits by FK_vias_Circuits
		/// </summary>
		[XmlIgnore]
		public Circuits UpToCircuitsByFKCircuits
		{
			// Same lazy load, cache and pre-save pattern as UpToCablesByFKCables, matching
			// FKCircuits against CktGUID.
			get
			{
				if(this.es.IsLazyLoadDisabled) return null;

				if(_UpToCircuitsByFKCircuits == null)
				{
					if(FKCircuits != null)
					{
						_UpToCircuitsByFKCircuits = new Circuits();
						_UpToCircuitsByFKCircuits.es.Connection.Name = this.es.Connection.Name;
						this.SetPreSave("UpToCircuitsByFKCircuits", _UpToCircuitsByFKCircuits);
					
						_UpToCircuitsByFKCircuits.Query.Where(_UpToCircuitsByFKCircuits.Query.CktGUID == FKCircuits);
					
						_UpToCircuitsByFKCircuits.Query.Load();
					}
				}
			
				return _UpToCircuitsByFKCircuits;
			}			
			
			set
			{
				this.RemovePreSave("UpToCircuitsByFKCircuits");
				
				bool mustSetModifiedState = _UpToCircuitsByFKCircuits != value;

				if (value == null)
				{
					FKCircuits = null;
					_UpToCircuitsByFKCircuits = null;
				}
				else
				{
					FKCircuits = value.CktGUID;
					_UpToCircuitsByFKCircuits = value;
					this.SetPreSave("UpToCircuitsByFKCircuits", _UpToCircuitsByFKCircuits);
				}
				
				if(mustSetModifiedState) 
                    OnPropertyChanged("UpToCircuitsByFKCircuits");
			}
		}
		#endregion
		
		/// <summary>
		/// Rows marked deleted keep their foreign keys; otherwise each cached parent's current key
		/// overwrites the matching foreign key, so the parent object last assigned or loaded
		/// decides what is saved.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
            if (!this.es.IsDeleted && _UpToCablesByFKCables != null)
            {
                this.FKCables = _UpToCablesByFKCables.CableGUID;
            }
            if (!this.es.IsDeleted && _UpToCircuitsByFKCircuits != null)
            {
                this.FKCircuits = _UpToCircuitsByFKCircuits.CktGUID;
            }
		}
	}
}
