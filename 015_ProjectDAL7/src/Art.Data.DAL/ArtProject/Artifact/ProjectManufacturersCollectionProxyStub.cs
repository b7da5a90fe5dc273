/*
 * Wraps a ProjectManufacturers entity collection as a serializable list of per-entity proxy stubs,
 * and turns that list back into a collection. The main constructor always copies added and
 * modified rows, copies unchanged rows only when dirtyRowsOnly is false, and then appends any
 * deleted entities. GetCollection and the implicit conversion rebuild a
 * ProjectManufacturersCollection from the stubs once and cache it.
 */
namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable][System.Xml.Serialization.XmlType(TypeName="ProjectManufacturersCollectionProxyStub")]
	public class ProjectManufacturersCollectionProxyStub
	{
		/// <summary>
		/// Kept out of both binary and XML serialization, so a deserialized stub starts with no
		/// cache and GetCollection rebuilds it from Collection.
		/// </summary>
		[System.NonSerialized][System.Xml.Serialization.XmlIgnore()]
		private ProjectManufacturersCollection _coll;
		public System.Collections.Generic.List<ProjectManufacturersProxyStub> Collection = new System.Collections.Generic.List<ProjectManufacturersProxyStub>();

		protected ProjectManufacturersCollectionProxyStub() {}
 
		public ProjectManufacturersCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectManufacturers> coll)
			:this(coll, false, false)
		{
		}

		public ProjectManufacturersCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectManufacturers> coll, bool dirtyRowsOnly)
			:this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// Goes through GetCollection, so repeated conversions of one stub return the same cached
		/// collection instance.
		/// </summary>
		public static implicit operator ProjectManufacturersCollection(ProjectManufacturersCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public System.Type GetEntityType()
		{
			return typeof(ProjectManufacturers);
		}

		public ProjectManufacturersCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectManufacturers> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(ProjectManufacturers entity in coll)
			{
				switch(entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new ProjectManufacturersProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if(!dirtyRowsOnly)
							Collection.Add(new ProjectManufacturersProxyStub(entity, dirtyColumnsOnly));
						break;
					// Row states other than added, modified and unchanged are skipped here;
					// deleted rows are taken from DeletedEntities below instead.
					default:
						break;
				}
			}
 
			// The deleted list is only read when it exists; its entities are always sent, whatever
			// dirtyRowsOnly says.
			if(coll.es.DeletedEntities != null)
			{
				foreach(ProjectManufacturers entity in coll.es.DeletedEntities)
				{
					Collection.Add(new ProjectManufacturersProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		public ProjectManufacturersCollection GetCollection()
		{
			// Built only on first call; stubs added to Collection afterwards are not attached to
			// the cached collection.
			if(_coll == null)
			{
				_coll = new ProjectManufacturersCollection();
				foreach(ProjectManufacturersProxyStub entity in Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}

			return _coll;
		}
	}
}
