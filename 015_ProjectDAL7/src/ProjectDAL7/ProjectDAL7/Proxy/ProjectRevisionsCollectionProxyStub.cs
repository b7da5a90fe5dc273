/*
 * Packs a ProjectRevisions entity collection into a serializable list of per-entity proxy stubs,
 * and later rebuilds a live collection from that list. The three-argument constructor filters rows
 * by their state and appends the deleted entities after the live ones. GetCollection attaches each
 * stub's entity to a new collection, builds it only once and caches it in _coll.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, XmlType("ProjectRevisionsCollectionProxyStub")]
	public class ProjectRevisionsCollectionProxyStub
	{
		/// <summary>
		/// Excluded from both binary and XML serialization, so after deserialization it is null and
		/// GetCollection rebuilds it from Collection.
		/// </summary>
		[NonSerialized, XmlIgnore]
		private ProjectRevisionsCollection _coll;

		public List<ProjectRevisionsProxyStub> Collection = new List<ProjectRevisionsProxyStub>();
		
		protected ProjectRevisionsCollectionProxyStub()
		{
			
		}

		public ProjectRevisionsCollectionProxyStub(esEntityCollection<ProjectRevisions> coll)
			: this(coll, false, false)
		{
		}

		public ProjectRevisionsCollectionProxyStub(esEntityCollection<ProjectRevisions> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator ProjectRevisionsCollection(ProjectRevisionsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(ProjectRevisions);
		}
		
		public ProjectRevisionsCollectionProxyStub(esEntityCollection<ProjectRevisions> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Unchanged rows are kept only when dirtyRowsOnly is false, and Modified and Added
			// rows are always kept; rows in any other state match no case and are dropped.
			// Example: one Unchanged and one Modified row give two stubs by default but one stub
			// with dirtyRowsOnly true.
			foreach (ProjectRevisions entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new ProjectRevisionsProxyStub(entity, dirtyColumnsOnly));
						}
						break;
					case esDataRowState.Modified:
					case esDataRowState.Added:
						this.Collection.Add(new ProjectRevisionsProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}
			
			// DeletedEntities may be null; when it is not, each deleted entity is appended
			// whatever dirtyRowsOnly says.
			if (coll.es.DeletedEntities != null)
			{
				foreach (ProjectRevisions entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new ProjectRevisionsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		public ProjectRevisionsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new ProjectRevisionsCollection();

				foreach (ProjectRevisionsProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}
			
			return this._coll;
		}		
	}
}
