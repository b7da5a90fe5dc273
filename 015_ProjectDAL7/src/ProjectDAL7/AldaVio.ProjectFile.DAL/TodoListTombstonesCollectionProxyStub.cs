/*
 * Copies an entity collection into a serializable list of per-row proxy stubs, keeping its new,
 * changed and deleted rows and, unless told to drop them, its unchanged rows. GetCollection turns
 * the stubs back into a collection by attaching each stub's entity. It builds that collection once
 * and caches it in a field that is not serialized, so a deserialized copy builds it again on first
 * use.
 */
using System;
using System.Data.Common;
using System.Data.Linq;

using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "TodoListTombstonesCollectionProxyStub")]
	public class TodoListTombstonesCollectionProxyStub
	{
		/// <summary>
		/// Cache for GetCollection; null until first use and after deserialization.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private TodoListTombstonesCollection _coll;

		public List<TodoListTombstonesProxyStub> Collection = new List<TodoListTombstonesProxyStub>();
		
		protected TodoListTombstonesCollectionProxyStub()
		{
		}
		public TodoListTombstonesCollectionProxyStub(esEntityCollection<TodoListTombstones> coll) : this(coll, false, false)
		{
		}
		
		public TodoListTombstonesCollectionProxyStub(esEntityCollection<TodoListTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		/// <summary>
		/// Goes through GetCollection, so repeated conversions return the same cached collection.
		/// </summary>
		public static implicit operator TodoListTombstonesCollection(TodoListTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(TodoListTombstones);
		}

		/// <summary>
		/// Unchanged rows are kept only when dirtyRowsOnly is false; Added and Modified rows are
		/// always kept; any other row state is skipped in this loop.
		/// </summary>
		public TodoListTombstonesCollectionProxyStub(esEntityCollection<TodoListTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (TodoListTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:
						{
							if (!dirtyRowsOnly)
							{
								Collection.Add(new TodoListTombstonesProxyStub(entity, dirtyColumnsOnly));
							}
							break;
						}
					case esDataRowState.Modified:
					case esDataRowState.Added:
						{
							Collection.Add(new TodoListTombstonesProxyStub(entity, dirtyColumnsOnly));
							break;
						}
					// Entities removed from the collection are not enumerated here; they are taken
					// from es.DeletedEntities below.
					default:
						{
							break;
						}
				}
			}
			
			// Deleted entities are appended after the live ones, so they are not filtered by
			// dirtyRowsOnly.
			if (coll.es.DeletedEntities != null)
			{
				foreach (TodoListTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new TodoListTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		public TodoListTombstonesCollection GetCollection()
		{
			// Builds only on the first call; stubs added to Collection later are not attached to
			// the cached collection.
			if (_coll == null)
			{
				_coll = new TodoListTombstonesCollection();
				
				foreach (TodoListTombstonesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
			}
			
			return _coll;
		}
	}
}
