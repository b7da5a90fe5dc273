/*
 * Entity for one chase row that records a tombstone when it is deleted from inside a collection,
 * so a later sync can carry the deletion to the other side. It also gives a lazily loaded link to
 * its circuit through the CircuitID foreign key and copies the circuit's key into CircuitID before
 * saving. Static Delete helpers remove a row when only its key is known.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	[DebuggerDisplay("Data = {Debug}")]
	[KnownType(typeof(Chases))]
	[XmlType("Chases")]
	public class Chases : esChases
	{	
		public Chases()
		{
			// All twelve user flags start as false, so a new row begins with defined values.
			this.UserBool1 = false;
			this.UserBool2 = false;
			this.UserBool3 = false;
			this.UserBool4 = false;
			this.UserBool5 = false;
			this.UserBool6 = false;
			this.UserBool7 = false;
			this.UserBool8 = false;
			this.UserBool9 = false;
			this.UserBool10 = false;
			this.UserBool11 = false;
			this.UserBool12 = false;
		}
		
		/// <summary>
		/// The tombstone gets the current time, this row's ChaseGUID as DeletedPK and a fresh Id.
		/// It is added only when the entity belongs to a ChasesCollection, and it is added before
		/// the base marks the row deleted.
		/// </summary>
		public override void MarkAsDeleted()
		{
			var coll = (ChasesCollection)this.GetCollection();
			if(coll != null)
			{
				var tstone = coll.GetTombstonesCollection().AddNew();
				tstone.DeletedDate = DateTime.Now;
				tstone.DeletedPK = this.ChaseGUID;
				tstone.Id = Guid.NewGuid();
			}

			base.MarkAsDeleted();
		}
		
		#region Deep Load methods

		
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{ 
			get 
			{ 
				var d = base.Debug;

				return d; 
			} 
		}

		#endregion Deep Load methods

		public override esEntity CreateInstance()
		{
			return new Chases();
		}

		public static void Delete(System.Guid chaseGUID)
		{
			var obj = new Chases();
			obj.ChaseGUID = chaseGUID; 
		
			// Accepting changes first makes the key-only entity count as an existing unchanged
			// row. Marking it deleted and saving then targets that key rather than inserting a new
			// row.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		public static void Delete(System.Guid chaseGUID , esSqlAccessType sqlAccessType)
		{
			var obj = new Chases();
			obj.ChaseGUID = chaseGUID; 
		
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		public static implicit operator ChasesProxyStub(Chases entity)
		{
			return new ChasesProxyStub(entity);
		}

		#region UpTo Relationships
		
		[XmlIgnore]
		public Circuits UpToCircuitsByCircuitID
		{
			get
			{
				// While lazy loading is off, the getter returns null even if a circuit was
				// assigned earlier.
				if(this.es.IsLazyLoadDisabled) return null;

				// The circuit is loaded once, by matching CktGUID to CircuitID on the same
				// connection name, and then cached. A null CircuitID leaves the link null.
				if(this._UpToCircuitsByCircuitID == null && CircuitID != null)
				{
					this._UpToCircuitsByCircuitID = new Circuits();
					this._UpToCircuitsByCircuitID.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToCircuitsByCircuitID", this._UpToCircuitsByCircuitID);
					this._UpToCircuitsByCircuitID.Query.Where(this._UpToCircuitsByCircuitID.Query.CktGUID == this.CircuitID);
					this._UpToCircuitsByCircuitID.Query.Load();
				}

				return this._UpToCircuitsByCircuitID;
			}
			
			set
			{
				this.RemovePreSave("UpToCircuitsByCircuitID");
				

				// Assigning null clears both the cached circuit and CircuitID; otherwise the key
				// is copied from the circuit's CktGUID. PropertyChanged fires only when the
				// reference actually changes.
				bool changed = this._UpToCircuitsByCircuitID != value;

				if(value == null)
				{
					this.CircuitID = null;
					this._UpToCircuitsByCircuitID = null;
				}
				else
				{
					this.CircuitID = value.CktGUID;
					this._UpToCircuitsByCircuitID = value;
					this.SetPreSave("UpToCircuitsByCircuitID", this._UpToCircuitsByCircuitID);
				}
				if(changed) base.OnPropertyChanged("UpToCircuitsByCircuitID");
			}
		}
		
		/// <summary>
		/// Before a save, a row not marked deleted takes CircuitID from its linked circuit. A
		/// circuit whose key was set after linking still ends up in the foreign key.
		/// </summary>
		protected override void ApplyPreSaveKeys() 
		{
			if(!this.es.IsDeleted)
			{
				if(this._UpToCircuitsByCircuitID != null)
				{
					this.CircuitID = this._UpToCircuitsByCircuitID.CktGUID;
				}
			}
		}
		#endregion
	}
}
