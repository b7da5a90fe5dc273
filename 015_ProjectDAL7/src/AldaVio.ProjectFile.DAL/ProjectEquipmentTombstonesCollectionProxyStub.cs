using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Provides the serializable feature set of the ProjectEquipmentTombstonesCollection class.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectEquipmentTombstonesCollectionProxyStub")]
	public partial class ProjectEquipmentTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Provides the serializable list of ProjectEquipmentTombstonesProxyStub.
		/// Do not use.
		/// </summary>
		public System.Collections.Generic.List<ProjectEquipmentTombstonesProxyStub> Collection = new System.Collections.Generic.List<ProjectEquipmentTombstonesProxyStub>();

		/// <summary>
		/// Initializes a new instance of the <c>ProjectEquipmentTombstonesCollectionProxyStub</c> class.
		/// Required by the Serialization Engine. Do not use.
		/// </summary>
		protected ProjectEquipmentTombstonesCollectionProxyStub()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <c>ProjectEquipmentTombstonesCollectionProxyStub</c> class.
		/// </summary>
		/// <param name="coll">The underlying collection object.</param>
		public ProjectEquipmentTombstonesCollectionProxyStub(esEntityCollection<ProjectEquipmentTombstones> coll) : this(coll, false, false)
		{
		}
		/// <summary>
		/// Returns the serialized data type of the underlying collection object.
		/// </summary>
		/// <returns></returns>
		public System.Type GetEntityType()
		{
			return typeof(ProjectEquipmentTombstones);
		}

		/// <summary>
		/// Initializes a new instance of the <c>ProjectEquipmentTombstonesCollectionProxyStub</c> class.
		/// </summary>
		/// <param name="coll">The underlying collection object.</param>
		/// <param name="dirtyRowsOnly">When true only modified records are included in the serialization.</param>
		public ProjectEquipmentTombstonesCollectionProxyStub(esEntityCollection<ProjectEquipmentTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{}
		
		/// <summary>
		/// Initializes a new instance of the <c>ProjectEquipmentTombstonesCollectionProxyStub</c> class.
		/// </summary>
		/// <param name="coll">The underlying collection object.</param>
		/// <param name="dirtyRowsOnly">When true, only dirty records are serialized.</param>
		/// <param name="dirtyColumnsOnly">When true, only dirty columns are serialized.</param>
		public ProjectEquipmentTombstonesCollectionProxyStub(esEntityCollection<ProjectEquipmentTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Which rows are sent: Unchanged only when dirtyRowsOnly is false, Added and Modified
			// always, and any other state is skipped here.
			foreach (ProjectEquipmentTombstones entity in coll)
			{
				switch ( entity.RowState )
				{
					// filter out only those dirty records
					// that need to be processed on the
					// server
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						// Serialize dirty rows -AND- unchanged rowns
						if (!dirtyRowsOnly)
						{
							this.Collection.Add( new ProjectEquipmentTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
						
					// Added and Modified rows are included whatever dirtyRowsOnly is set to.
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add( new ProjectEquipmentTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
						
					// anything else we get from the nav prop - filter it out
					// we only want to send across exactly what we sent the
					// client
					default: break;
				}
			}

            // Handle Deleted Records Separately
			if(coll.es.DeletedEntities != null)
			{
				// Deleted entities are held apart from the main list. They are appended after the
				// live rows and are never dropped by dirtyRowsOnly.
				foreach (ProjectEquipmentTombstones entity in coll.es.DeletedEntities)
				{
						this.Collection.Add( new ProjectEquipmentTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		/// <summary>
		/// Performs an implicit conversion from a ProjectEquipmentTombstonesCollectionProxyStub object to ProjectEquipmentTombstonesCollection.
		/// </summary>
		/// <param name="proxyStubCollection"></param>
		/// <returns></returns>
		public static implicit operator ProjectEquipmentTombstonesCollection(ProjectEquipmentTombstonesCollectionProxyStub proxyStubCollection)
		{
			// A null stub throws NullReferenceException.
			return proxyStubCollection.GetCollection();
		}
		
		/// <summary>
		/// Converts the ProjectEquipmentTombstonesCollectionProxyStub to a true business layer collection class (ProjectEquipmentTombstonesCollection).
		/// Do not use.
		/// </summary>
		/// <returns></returns>
		public ProjectEquipmentTombstonesCollection GetCollection()
		{
	    	// The collection is built on the first call and then cached. Stubs added to Collection
	    	// after that call are not picked up. _coll is NonSerialized, so a deserialized stub
	    	// rebuilds it on its first call.
	    	if (this._coll == null)
	    	{
				_coll = new ProjectEquipmentTombstonesCollection();

				foreach(ProjectEquipmentTombstonesProxyStub stub in this.Collection)
				{
		    		// Attaches each stub's own entity instance, not a copy.
		    		_coll.AttachEntity(stub.Entity);			
				}
	    	}

	    	return _coll;
		}
		
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		private ProjectEquipmentTombstonesCollection _coll;
	}
}
