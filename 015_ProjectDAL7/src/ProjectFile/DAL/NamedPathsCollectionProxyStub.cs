/*
 * Turns a collection of NamedPaths entities into a serializable list of per-row stubs, and turns
 * that list back into a collection. The three-argument constructor walks the source collection:
 * Added and Modified rows are always kept, Unchanged rows only when dirtyRowsOnly is false, and
 * then every entity in the deleted list is appended. It passes dirtyColumnsOnly to each stub,
 * which decides which column values that stub exposes. GetCollection attaches every stub's entity
 * to a new collection, built once and cached in a field that serialization skips. The implicit
 * conversion goes through GetCollection.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region NamedPathsCollectionProxyStub
	
	[Serializable]
	[XmlType("NamedPathsCollectionProxyStub")]
	public class NamedPathsCollectionProxyStub
	{
		
		/// <summary>
		/// Holds the collection rebuilt by GetCollection. It is excluded from both binary and XML
		/// serialization, so after deserialization it starts out null and is rebuilt on first use.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]		
		private NamedPathsCollection _coll;

		/// <summary>
		/// This list is the serialized payload. Its order is the live rows in source order,
		/// followed by the deleted rows.
		/// </summary>
		public List<NamedPathsProxyStub> Collection = new List<NamedPathsProxyStub>();
		
		protected NamedPathsCollectionProxyStub()
		{
		}		
		
		public NamedPathsCollectionProxyStub(esEntityCollection<NamedPaths> coll)
			: this(coll, false, false)
		{
		}
		
		public NamedPathsCollectionProxyStub(esEntityCollection<NamedPaths> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}	
		
		public static implicit operator NamedPathsCollection(NamedPathsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType() 
		{
			return typeof(NamedPaths);
		}
		
		public NamedPathsCollectionProxyStub(esEntityCollection<NamedPaths> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly) 
		{
		
			// Example: with rows Added, Unchanged and Modified and dirtyRowsOnly true, only the
			// Added and Modified rows become stubs. Row states not listed in the switch are
			// skipped here.
			foreach (NamedPaths entity in coll)
			{									
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new NamedPathsProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (dirtyRowsOnly == false)
						{
							this.Collection.Add(new NamedPathsProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}
			
			// Deleted entities are tracked apart from the live rows, so they are appended here and
			// always kept, whatever dirtyRowsOnly says.
			if (coll.es.DeletedEntities != null)
			{
				foreach (NamedPaths entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new NamedPathsProxyStub(entity, dirtyColumnsOnly));
				}
			}			
		}
		
		public NamedPathsCollection GetCollection()
		{
			// The collection is built only on the first call. Stubs added to Collection after that
			// call do not appear in the cached collection.
			if(_coll == null)
			{
				_coll = new NamedPathsCollection();
				
				foreach (NamedPathsProxyStub stub in this.Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return _coll;
		}		
	}
	
	#endregion
}
