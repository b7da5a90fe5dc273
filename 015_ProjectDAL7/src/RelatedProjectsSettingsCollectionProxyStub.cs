/*
 * Converts an EntitySpaces collection of RelatedProjectsSettings into a serializable list of
 * per-entity proxy stubs, and converts it back. The three-argument constructor walks the live rows
 * and then the collection's deleted entities, wrapping each one in a
 * RelatedProjectsSettingsProxyStub. The shorter constructors chain to it with false for the flags
 * they omit. GetCollection and the implicit conversion rebuild a RelatedProjectsSettingsCollection
 * from the stubs once and then return that cached collection.
 */
using System;
using System.CodeDom;
using System.Xml.Serialization;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	[XmlType(TypeName = "RelatedProjectsSettingsCollectionProxyStub")]
	public class RelatedProjectsSettingsCollectionProxyStub
	{
		/// <summary>
		/// Cache filled by GetCollection; it is excluded from both serializers, so only Collection
		/// travels.
		/// </summary>
		[NonSerialized][XmlIgnore] 
		private RelatedProjectsSettingsCollection _coll;

		public List<RelatedProjectsSettingsProxyStub> Collection = new List<RelatedProjectsSettingsProxyStub>();
		
		protected RelatedProjectsSettingsCollectionProxyStub()
		{
		}

		public RelatedProjectsSettingsCollectionProxyStub(esEntityCollection<RelatedProjectsSettings> coll)
			: this(coll, false, false)
		{
		}
		
		public RelatedProjectsSettingsCollectionProxyStub(esEntityCollection<RelatedProjectsSettings> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		
		public static implicit operator RelatedProjectsSettingsCollection(RelatedProjectsSettingsCollectionProxyStub proxyStubCollection)
		{
			// A null proxy makes this instance call throw NullReferenceException.
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(RelatedProjectsSettings);
		}
		
		/// <summary>
		/// Example: one Added, one Unchanged and one deleted entity with dirtyRowsOnly true yield
		/// two stubs, the added row and the deleted one.
		/// </summary>
		public RelatedProjectsSettingsCollectionProxyStub(esEntityCollection<RelatedProjectsSettings> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach  (RelatedProjectsSettings entity in coll)
			{
				switch(entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						Collection.Add(new RelatedProjectsSettingsProxyStub(entity, dirtyColumnsOnly));
					break;

					case esDataRowState.Unchanged:
						if (dirtyRowsOnly == false)
						{
							Collection.Add(new RelatedProjectsSettingsProxyStub(entity, dirtyColumnsOnly));
						}
					break;

					// Deleted, Detached and any other states are skipped here; deleted rows come
					// in through DeletedEntities below.
					default:
					break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach (RelatedProjectsSettings entity in coll.es.DeletedEntities)
				{
					Collection.Add(new RelatedProjectsSettingsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		public RelatedProjectsSettingsCollection GetCollection()
		{
			// Built only on the first call, so stubs added to Collection afterwards are not
			// attached to the cached collection.
			if (this._coll == null)
			{
				this._coll = new RelatedProjectsSettingsCollection();
				foreach (RelatedProjectsSettingsProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
	
			return this._coll;
		}
	}
}
