/*
 * Packs a SchemaVersion collection into a list of row stubs for serialization and restores a
 * collection from it. Live rows are taken by row state: Added and Modified always, Unchanged only
 * when dirtyRowsOnly is false. Deleted entities always follow at the end. GetCollection attaches
 * each stub's entity to a new collection on first use and caches it outside serialization.
 */
#region Using directives

using System;

using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy stub class for the SchemaVersionCollection collection class.
	/// </summary>	
	[Serializable, System.Xml.Serialization.XmlType("SchemaVersionCollectionProxyStub")]								
	public class SchemaVersionCollectionProxyStub 
	{						
		#region Constructors
		/// <summary>
		/// Serializer entry point; Collection stays empty until filled.
		/// </summary>
		protected SchemaVersionCollectionProxyStub() {}
		
		public SchemaVersionCollectionProxyStub(esEntityCollection<SchemaVersion> coll) : this(coll, false, false) {}
		
		public SchemaVersionCollectionProxyStub(esEntityCollection<SchemaVersion> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) {}
		
		public SchemaVersionCollectionProxyStub(esEntityCollection<SchemaVersion> coll, 
			bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
			//Pull only dirty rows if the filter is true
			foreach(SchemaVersion entity in coll)
			{
				// Rows in any other state are skipped by this switch.
				switch(entity.RowState)
				{
					case esDataRowState.Added:		
					case esDataRowState.Modified: 
						this.Collection.Add(new SchemaVersionProxyStub(entity, dirtyColumnsOnly));
						break;
						
					case esDataRowState.Unchanged:
						// Example: three Unchanged rows and dirtyRowsOnly true produce no stubs
						// from this loop.
						if(!dirtyRowsOnly)
							this.Collection.Add(new SchemaVersionProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}
			
			// Deletions are added whether or not dirtyRowsOnly is set, after all live rows.
			if(coll.es.DeletedEntities != null)
			{
				foreach(SchemaVersion entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SchemaVersionProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion
		
		[NonSerialized, System.Xml.Serialization.XmlIgnore]
		private SchemaVersionCollection _coll;
		/// <summary>
		/// The only state that is serialized; _coll is rebuilt from it.
		/// </summary>
		public List<SchemaVersionProxyStub> Collection = new List<SchemaVersionProxyStub>();			
			
		#region Operators
		public static implicit operator SchemaVersionCollection(SchemaVersionCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion
		
		#region Utility
		public Type GetEntityType() { return typeof(SchemaVersion); }
		
		public SchemaVersionCollection GetCollection()
		{					
			// Later changes to Collection do not reach a collection that was already built.
			if (this._coll == null)
			{
				this._coll = new SchemaVersionCollection();
				
				foreach (SchemaVersionProxyStub stub in Collection)
				{
					// stub.Entity supplies an empty entity when the stub holds none.
					_coll.AttachEntity(stub.Entity);
				}				
			}
			
			return this._coll;
		}
		#endregion
	}
}
