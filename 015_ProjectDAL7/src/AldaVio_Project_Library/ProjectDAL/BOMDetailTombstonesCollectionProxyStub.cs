/*
 * Converts an EntitySpaces collection of BOMDetailTombstones into a serializable list of per-row
 * proxy stubs, and back again. The three-argument constructor walks the live rows and keeps added
 * and modified rows every time. It keeps unchanged rows only when dirtyRowsOnly is false, then
 * appends every entity in the deleted list. GetCollection rebuilds a collection by attaching each
 * stub's entity and caches the result in _coll, so changes to Collection made after the first call
 * are not reflected.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="BOMDetailTombstonesCollectionProxyStub")]
	public class BOMDetailTombstonesCollectionProxyStub
	{
		#region Member Variables
		
		/// <summary>
		/// Holds the rebuilt collection and is kept out of binary and XML serialization, so only
		/// Collection travels.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private BOMDetailTombstonesCollection _coll;
		
		public List<BOMDetailTombstonesProxyStub> Collection = new List<BOMDetailTombstonesProxyStub>();
		
		#endregion
						
		#region Constructors
		
		/// <summary>
		/// Lets a serializer create an empty instance before filling Collection.
		/// </summary>
		protected BOMDetailTombstonesCollectionProxyStub()
		{
			
		}
		
		public BOMDetailTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<BOMDetailTombstones> coll) 
			: this(coll, false, false)
		{

		}

		public BOMDetailTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<BOMDetailTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{

		}

		#endregion

		#region Conversions

		public static implicit operator AldaVio.ProjectFile.DAL.BOMDetailTombstonesCollection(AldaVio.ProjectFile.DAL.BOMDetailTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}


		#endregion

		public Type GetEntityType()
		{
			return typeof(AldaVio.ProjectFile.DAL.BOMDetailTombstones);
		}

		public BOMDetailTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<BOMDetailTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (BOMDetailTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if(!dirtyRowsOnly)
							this.Collection.Add(new BOMDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;

					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new BOMDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;

					// Rows in any other state are skipped here; entities in the deleted list are
					// added below whatever dirtyRowsOnly says.
					default:
						break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach (BOMDetailTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new BOMDetailTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		

		public BOMDetailTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new BOMDetailTombstonesCollection();

				foreach (BOMDetailTombstonesProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}

			return this._coll;
		}
	}
}
