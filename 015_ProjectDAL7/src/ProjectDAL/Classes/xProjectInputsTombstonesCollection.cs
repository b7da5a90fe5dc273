/*
 * Converts a tombstone collection to a list of entity stubs for transport, and back. The
 * constructor copies rows into Collection according to their row state. GetCollection rebuilds a
 * collection once by attaching each stub's entity.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	[XmlType("ProjectInputsTombstonesCollectionProxyStub")]
	public class ProjectInputsTombstonesCollectionProxyStub {
		
		#region Collection
		[NonSerialized]
		[XmlIgnore]		
		private ProjectInputsTombstonesCollection _coll;

		/// <summary>
		/// A public field so serializers can fill it. Live rows come first, then deleted ones.
		/// </summary>
		public List<ProjectInputsTombstonesProxyStub> Collection = new List<ProjectInputsTombstonesProxyStub>();
		#endregion
		
		protected ProjectInputsTombstonesCollectionProxyStub() { }
		public ProjectInputsTombstonesCollectionProxyStub(esEntityCollection<ProjectInputsTombstones> coll) : this(coll, false) { }
		public ProjectInputsTombstonesCollectionProxyStub(esEntityCollection<ProjectInputsTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public static implicit operator ProjectInputsTombstonesCollection(ProjectInputsTombstonesCollectionProxyStub proxyStubCollection) {
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType() {
			return typeof(ProjectInputsTombstones);
		}

		#region Constructor
		/// <summary>
		/// Added and Modified rows are always copied, Unchanged rows only when dirtyRowsOnly is
		/// false, and other states are skipped; deleted entities are appended afterwards. For
		/// example, 3 unchanged, 1 modified and 1 deleted with dirtyRowsOnly true give 2 stubs.
		/// </summary>
		public ProjectInputsTombstonesCollectionProxyStub(esEntityCollection<ProjectInputsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) {

			foreach (ProjectInputsTombstones entity in coll) {
				switch (entity.RowState) {
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new ProjectInputsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if(!dirtyRowsOnly)
							Collection.Add(new ProjectInputsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;					
				}
			}

			if(coll.es.DeletedEntities != null) {
				foreach (ProjectInputsTombstones entity in coll.es.DeletedEntities) {
					Collection.Add(new ProjectInputsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion

		#region GetCollection
		/// <summary>
		/// Built on the first call and cached, so stubs added to Collection later are not included.
		/// </summary>
		public ProjectInputsTombstonesCollection GetCollection() {

			if (this._coll == null) {
				this._coll = new ProjectInputsTombstonesCollection();
				foreach (ProjectInputsTombstonesProxyStub entity in this.Collection) {
					this._coll.AttachEntity(entity.Entity);
				}
			}
            return this._coll;
		}
		#endregion
	}
}
