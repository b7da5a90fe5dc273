/*
 * Packs an entity collection into a plain list of per-row stubs that serializers can carry, and
 * later rebuilds a live collection from those stubs. The three-argument constructor chooses rows
 * by state and then appends the tracked deletions; the other two constructors forward to it with
 * false for the missing flags. GetCollection, which the implicit conversion also calls, builds the
 * collection on its first call and caches it in _coll, so stubs added to Collection after that are
 * not attached.
 */
namespace AldaVio.ProjectFile.DAL
{

	[System.Serializable]
	[System.Xml.Serialization.XmlType(TypeName="ProjectSignalTypesTombstonesCollectionProxyStub" )]
	public class ProjectSignalTypesTombstonesCollectionProxyStub
	{
		
		/// <summary>
		/// Excluded from both XML and binary serialization, so a deserialized instance starts with
		/// null here and GetCollection rebuilds the collection from the stubs.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized]
		private ProjectSignalTypesTombstonesCollection _coll;
	
		/// <summary>
		/// Public so the XML serializer writes and reads the stubs; GetCollection reads them back
		/// in list order.
		/// </summary>
		public System.Collections.Generic.List<ProjectSignalTypesTombstonesProxyStub> Collection = new System.Collections.Generic.List<ProjectSignalTypesTombstonesProxyStub>();

		protected ProjectSignalTypesTombstonesCollectionProxyStub()
		{

		}

		public ProjectSignalTypesTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectSignalTypesTombstones> coll)
			: this(coll, false, false)
		{
			
		}

		public ProjectSignalTypesTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectSignalTypesTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
			
		}

		public static implicit operator ProjectSignalTypesTombstonesCollection(ProjectSignalTypesTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		#region Additional / Avoid Name Collisions

		public System.Type GetEntityType()
		{
			return typeof(ProjectSignalTypesTombstones);
		}
		
		/// <summary>
		/// Example: one Added, two Unchanged and one deleted row give two stubs when dirtyRowsOnly
		/// is true and four when it is false. The switch skips row states other than the three
		/// listed, so deleted rows come only from DeletedEntities.
		/// </summary>
		public ProjectSignalTypesTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<ProjectSignalTypesTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{	
			foreach (ProjectSignalTypesTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new ProjectSignalTypesTombstonesProxyStub(entity, dirtyColumnsOnly));
					break;
					
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{		
							Collection.Add(new ProjectSignalTypesTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
					break;
				}
			}
			
			// Deleted rows are appended after the live rows whatever dirtyRowsOnly is, and each
			// one also receives the dirtyColumnsOnly flag.
			if (coll.es.DeletedEntities != null)
			{
				foreach (ProjectSignalTypesTombstones entity in coll.es.DeletedEntities)
				{	
					Collection.Add(new ProjectSignalTypesTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}			
		}

		public ProjectSignalTypesTombstonesCollection GetCollection()
		{
			// The null check makes the rebuild happen once; later calls return the same instance.
			if (_coll == null)
			{
				_coll = new ProjectSignalTypesTombstonesCollection();

				foreach (ProjectSignalTypesTombstonesProxyStub proxy in this.Collection)
				{
					_coll.AttachEntity(proxy.Entity);
				}
			}

			return _coll;
		}
		#endregion

	}

}
