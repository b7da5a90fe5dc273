/*
 * Turns an EntitySpaces collection of UnassignedCablesTombstones into a list of per-entity proxy
 * stubs that XML and binary serialization can carry, and turns the stubs back into a collection.
 * The constructor picks rows by row state. GetCollection, and the implicit cast that calls it,
 * rebuild a live collection from the stubs once and reuse it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("UnassignedCablesTombstonesCollectionProxyStub")]
	public class UnassignedCablesTombstonesCollectionProxyStub
	{
		#region Constructors
		
		protected UnassignedCablesTombstonesCollectionProxyStub()
		{
		}

		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection<UnassignedCablesTombstones> coll)
			: this(coll, false, false)
		{
		}

		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection<UnassignedCablesTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		#endregion
		
		#region Implicit cast
		
		public static implicit operator UnassignedCablesTombstonesCollection(UnassignedCablesTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		#endregion

		public Type GetEntityType()
		{
			return typeof(UnassignedCablesTombstones);
		}		
		/// <summary>
		/// Row states other than Unchanged, Added and Modified match no case and are skipped here.
		/// Example: one unchanged and one modified row plus one deleted entity, with dirtyRowsOnly
		/// true, give two stubs: the modified one and the deleted one.
		/// </summary>
		public UnassignedCablesTombstonesCollectionProxyStub(esEntityCollection<UnassignedCablesTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (UnassignedCablesTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
							this.Collection.Add(new UnassignedCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new UnassignedCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;		
				}
			}

			// Deleted entities are tracked apart from the enumerated rows. They are appended after
			// the live rows whatever dirtyRowsOnly says.
			if (coll.es.DeletedEntities != null)
			{							
				foreach (UnassignedCablesTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new UnassignedCablesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Builds the collection on the first call by attaching each stub's entity in list order.
		/// Later calls return the same instance, so stubs added to Collection after that call are
		/// not reflected.
		/// </summary>
		public UnassignedCablesTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new UnassignedCablesTombstonesCollection();
				foreach (UnassignedCablesTombstonesProxyStub proxy in this.Collection)
				{
					this._coll.AttachEntity(proxy.Entity);
				}
			}
			return this._coll;
		}

		/// <summary>
		/// Excluded from both serializers, so a deserialized stub starts with null here and
		/// rebuilds on its first GetCollection call.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private UnassignedCablesTombstonesCollection _coll;

		/// <summary>
		/// The serialized payload: one stub per copied entity, in the order the constructor added
		/// them.
		/// </summary>
		public List<UnassignedCablesTombstonesProxyStub> Collection = new List<UnassignedCablesTombstonesProxyStub>();
	}
}
