/*
 * Serializable wrapper for a PermissionsTombstones collection that holds one
 * PermissionsTombstonesProxyStub per entity in a public list. The constructor flattens a live
 * collection into that list, optionally keeping only changed rows and changed columns.
 * GetCollection, or the implicit conversion, rebuilds a collection by attaching each stub's
 * entity.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;	
	using System.Collections.Generic;
	using System.Xml.Serialization;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	
	
	/// <summary>
	/// Serves as a proxy class with public properties to serialize and collection of PermissionsTombstones entities.
	/// You should generally use PermissionsTombstonesCollection directly, this just exists to support 
	/// serialization and to serve as an example of how stub proxy
	/// are used.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="PermissionsTombstonesCollectionProxyStub")]
	public class PermissionsTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Cache of the rebuilt collection. Both serializers skip it, so it is rebuilt after
		/// transfer.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private PermissionsTombstonesCollection _coll;
			
        /// <summary>
        /// A public field, so XmlSerializer writes each stub. It is the only field both serializers
        /// keep.
        /// </summary>
        public List<PermissionsTombstonesProxyStub> Collection = new List<PermissionsTombstonesProxyStub>();

		/// <summary>
		/// Parameterless constructor for deserializers.
		/// </summary>
		protected PermissionsTombstonesCollectionProxyStub()
		{
		}

		public PermissionsTombstonesCollectionProxyStub(esEntityCollection<PermissionsTombstones> coll) : 
			this(coll, false, false)
		{
		}

		public PermissionsTombstonesCollectionProxyStub(esEntityCollection<PermissionsTombstones> coll, bool dirtyRowsOnly) : 
			this(coll, dirtyRowsOnly, false)
		{
		}
		
		// For those using implicit typing in methods
		public static implicit operator PermissionsTombstonesCollection(PermissionsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
				
		public Type GetEntityType()
		{
			return typeof(PermissionsTombstones);
		}
		
		public PermissionsTombstonesCollectionProxyStub(esEntityCollection<PermissionsTombstones> coll, 
			bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Unchanged rows are kept only when dirtyRowsOnly is false, and Added and Modified
			// rows are always kept. Rows in any other state are skipped here.
			foreach (PermissionsTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if(!dirtyRowsOnly)
						Collection.Add(new PermissionsTombstonesProxyStub(entity, dirtyColumnsOnly));
					break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new PermissionsTombstonesProxyStub(entity, dirtyColumnsOnly));
					break;
				}
			}

			// Deleted entities sit in a separate list on the collection, so they are appended
			// after the live rows. Each stub reports their deleted row state.
			if (coll.es.DeletedEntities != null)
			{
				foreach (PermissionsTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new PermissionsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		public PermissionsTombstonesCollection GetCollection()
		{
			// Built once on the first call, so stubs added to Collection afterwards do not appear
			// in the returned collection.
			if (_coll == null)
			{
				_coll = new PermissionsTombstonesCollection();
				
				foreach (PermissionsTombstonesProxyStub proxy in this.Collection)
				{
					_coll.AttachEntity(proxy.Entity);
				}
			}
			
			return _coll;
		}
	}
}
