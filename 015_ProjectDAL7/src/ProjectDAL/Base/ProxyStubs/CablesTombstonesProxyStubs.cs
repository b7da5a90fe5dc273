/*
 * Wraps a CablesTombstones collection as a list of per-entity proxy stubs so it can be serialized,
 * and turns the stubs back into a collection. The three-argument constructor chooses which
 * entities to copy by row state and appends pending deletions. GetCollection, or the implicit
 * conversion that calls it, rebuilds the collection once from the list and caches it.
 */
#pragma warning disable 1591

namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;	
	using EntitySpaces.Interfaces;
	
	using AldaVio.ProjectFile.DAL;
	using EntitySpaces.Core;



	///<summary>
	/// Serializable object for CablesTombstonesCollection
	///</summary>
	[XmlType("CablesTombstonesCollectionProxyStub")] 
	[Serializable]
	public class CablesTombstonesCollectionProxyStub
	{		
		#region Constructors
		protected CablesTombstonesCollectionProxyStub()
		{
		}
		
		/// <summary>
		/// Both overloads forward to the three-argument constructor, with the missing flags
		/// defaulting to false (all rows, all columns).
		/// </summary>
		public CablesTombstonesCollectionProxyStub(esEntityCollection<CablesTombstones> coll) : this(coll, false, false)
		{
		}
		
		public CablesTombstonesCollectionProxyStub(esEntityCollection<CablesTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		#endregion
		
		#region Static Methods

        
        /// <summary>
        /// A null stub throws NullReferenceException here, since the conversion dereferences it
        /// directly.
        /// </summary>
        public static implicit operator CablesTombstonesCollection (CablesTombstonesCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }

		#endregion

		#region Public Methods
      
		public Type GetEntityType()
        {
            return typeof(CablesTombstones);
        }

		#endregion

		#region Private Members
		/// <summary>
		/// Added and Modified entities are always copied, and Unchanged ones only when
		/// dirtyRowsOnly is false. Any other row state falls through the switch and is skipped.
		/// dirtyColumnsOnly is passed on to each stub unchanged.
		/// </summary>
		public CablesTombstonesCollectionProxyStub (esEntityCollection<CablesTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (CablesTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
					this.Collection.Add(new CablesTombstonesProxyStub(entity, dirtyColumnsOnly));
					break;
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					if (!dirtyRowsOnly)
					{
						this.Collection.Add(new CablesTombstonesProxyStub(entity, dirtyColumnsOnly));
					}
					break;
				}
			}

			// Entities removed from the collection are held in DeletedEntities and appended after
			// the live rows, whatever dirtyRowsOnly is.
			if (coll.es.DeletedEntities != null)
			{
				foreach (CablesTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new CablesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}

		}

		/// <summary>
		/// On the first call, builds the collection by attaching each stub's entity, then returns
		/// the cached instance; later changes to Collection are not picked up.
		/// </summary>
		public CablesTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new CablesTombstonesCollection();
				foreach (CablesTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			return this._coll;
		}
		/// <summary>
		/// Excluded from binary and XML serialization, so after deserialization it is null and
		/// GetCollection rebuilds it.
		/// </summary>
		[NonSerialized, XmlIgnore]
		private CablesTombstonesCollection _coll;
		#endregion
		
		/// <summary>
		/// Public field holding the stubs; this is the data that serializers write and read.
		/// </summary>
		public List<CablesTombstonesProxyStub> Collection = new List<CablesTombstonesProxyStub>();
	}
}
