/*
 * Serializable wrapper that flattens a LockSys collection into a list of per-row proxy stubs and
 * rebuilds a LockSysCollection from that list. The constructor chooses rows by their state and the
 * dirtyRowsOnly flag, and passes dirtyColumnsOnly to each stub. GetCollection, which the implicit
 * conversion also uses, builds the collection once and caches it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "LockSysCollectionProxyStub")]
    public class LockSysCollectionProxyStub
	{
		/// <summary>
		/// Not serialized; it is built from Collection on the first GetCollection call.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
        private LockSysCollection _coll;
		
		public List<LockSysProxyStub> Collection = new List<LockSysProxyStub>();

		protected LockSysCollectionProxyStub() { }

		public LockSysCollectionProxyStub(esEntityCollection<LockSys> coll)
			: this(coll, false, false)
		{ }

		public LockSysCollectionProxyStub(esEntityCollection<LockSys> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{ }
		
		public static implicit operator LockSysCollection(LockSysCollectionProxyStub proxyStubCollection)
        {
			return proxyStubCollection.GetCollection();
        }

		public System.Type GetEntityType()
		{
			return typeof(LockSys); 
		}

		public LockSysCollectionProxyStub(esEntityCollection<LockSys> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (LockSys entity in coll)
			{
				// Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified
				// rows are always kept, and rows in any other state are skipped.
				switch(entity.RowState)
				{
					case esDataRowState.Unchanged:
						if(!dirtyRowsOnly)
						{
							this.Collection.Add(new LockSysProxyStub(entity, dirtyColumnsOnly));
						}
						break;

					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new LockSysProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}		

			// Each deleted entity is added whatever dirtyRowsOnly says.
			if (coll.es.DeletedEntities != null)
			{
				// Deleted entities go into the same list.
				foreach (LockSys entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new LockSysProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}		

		public LockSysCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new LockSysCollection();

				foreach (LockSysProxyStub proxyStub in this.Collection)
				{
					// The stubs' own entities are attached, so the rebuilt collection holds the
					// same LockSys objects as the stubs.
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}

			return this._coll;
		}		
	}
}
