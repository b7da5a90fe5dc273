/*
 * Converts a tombstone entity collection into a serializable list of per-row proxy stubs and back
 * again. The three-argument constructor chooses rows by state and appends the deleted entities,
 * and the shorter constructors pass false for the flags they omit. GetCollection attaches each
 * stub's entity to a new collection once and caches it in _coll. Changes made to Collection after
 * that first call are not reflected in the cached collection.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("ProjectRevisionsTombstonesCollectionProxyStub")]
	public class ProjectRevisionsTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Not serialized, so it is null after deserialization and is rebuilt on the first
		/// GetCollection call or implicit conversion.
		/// </summary>
		[NonSerialized, XmlIgnore]
		private ProjectRevisionsTombstonesCollection _coll;

		public List<ProjectRevisionsTombstonesProxyStub> Collection = new List<ProjectRevisionsTombstonesProxyStub>();
		
		protected ProjectRevisionsTombstonesCollectionProxyStub()
		{
			
		}

		public ProjectRevisionsTombstonesCollectionProxyStub(esEntityCollection<ProjectRevisionsTombstones> coll)
			: this(coll, false, false)
		{
		}

		public ProjectRevisionsTombstonesCollectionProxyStub(esEntityCollection<ProjectRevisionsTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator ProjectRevisionsTombstonesCollection(ProjectRevisionsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(ProjectRevisionsTombstones);
		}
		
		public ProjectRevisionsTombstonesCollectionProxyStub(esEntityCollection<ProjectRevisionsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (ProjectRevisionsTombstones entity in coll)
			{
				// Each stub receives dirtyColumnsOnly and then exposes only modified column
				// values. With dirtyRowsOnly true, only Modified and Added rows are sent and
				// Unchanged rows are skipped; rows in other states match no case and are never
				// sent.
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new ProjectRevisionsTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
					case esDataRowState.Modified:
					case esDataRowState.Added:
						this.Collection.Add(new ProjectRevisionsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}
			
			// DeletedEntities may be null. When it is present, every deleted entity is appended
			// after the live rows, whatever dirtyRowsOnly says.
			if (coll.es.DeletedEntities != null)
			{
				foreach (ProjectRevisionsTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new ProjectRevisionsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		public ProjectRevisionsTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new ProjectRevisionsTombstonesCollection();

				foreach (ProjectRevisionsTombstonesProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}
			
			return this._coll;
		}		
	}
}
