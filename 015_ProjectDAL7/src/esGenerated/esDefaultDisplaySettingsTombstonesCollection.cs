/*
 * Holds a list of DefaultDisplaySettingsTombstones entities loaded through one lazily built query,
 * and wraps such a collection for serialization. Query and GetDynamicQuery share the same cached
 * query field, and every query that reaches the collection, whether built here, passed to Load or
 * handed over by the base class through HookupQuery, goes through InitQuery to get the load
 * callback and the collection's connection. The proxy stub turns each entity into an entity proxy
 * stub, filtered by row state, and rebuilds a collection from them on demand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.SqlClient;
using System.Data.Common;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDefaultDisplaySettingsTombstonesCollection : CollectionBase<DefaultDisplaySettingsTombstones>
	{
		protected esDefaultDisplaySettingsTombstonesCollection()
		{

		}

		override protected IMetadata Meta
		{
			get
			{
				return DefaultDisplaySettingsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Fixed collection name reported to the CollectionBase base class.
		/// </summary>
		override protected string GetCollectionName()
		{
			return "DefaultDisplaySettingsTombstonesCollection";
		}
		#region Member Data
		private DefaultDisplaySettingsTombstonesQuery query;
		#endregion

		#region Properties (queryable)

		#region DefaultDisplaySettingsTombstonesQuery
		
		/// <summary>
		/// Used to query the repective database table or view.
		/// </summary>
		/// <returns>An instance of the DefaultDisplaySettingsTombstonesQuery class.</returns>	
		[Browsable(false)]
		public DefaultDisplaySettingsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DefaultDisplaySettingsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// <para>Load(query) will populate the collection based on the passed dynamic query.</para>
		/// </summary>
		/// <returns>Returns true on success, false on failure or if no matching rows are found.</returns>
		public bool Load(DefaultDisplaySettingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		#endregion
		#endregion			

		/// <summary>
		/// Uses the same lazy path and field as Query, so the base class and callers work on one
		/// shared query object.
		/// </summary>
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DefaultDisplaySettingsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}

		#region Query Logic
		protected void InitQuery(DefaultDisplaySettingsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The base class hands over a general esDynamicQuery; the cast throws InvalidCastException
		/// if it is not a DefaultDisplaySettingsTombstonesQuery.
		/// </summary>
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((DefaultDisplaySettingsTombstonesQuery)query);
		}
		#endregion
	}

	#region Serialization and IDictionary Support

	[Serializable]
	[System.Xml.Serialization.XmlType("DefaultDisplaySettingsTombstonesCollectionProxyStub")]
	public class DefaultDisplaySettingsTombstonesCollectionProxyStub
	{
		#region Constructors
		protected DefaultDisplaySettingsTombstonesCollectionProxyStub() { }
		public DefaultDisplaySettingsTombstonesCollectionProxyStub(esEntityCollection<DefaultDisplaySettingsTombstones> coll) : this(coll, false, false) { }
		public DefaultDisplaySettingsTombstonesCollectionProxyStub(esEntityCollection<DefaultDisplaySettingsTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public static implicit operator DefaultDisplaySettingsTombstonesCollection(DefaultDisplaySettingsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion
		public System.Type GetEntityType()
		{
			return typeof(DefaultDisplaySettingsTombstones);
		}
		
		/// <summary>
		/// Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified rows are
		/// always kept, and rows in any other state are skipped here. Example: 2 unchanged, 1
		/// modified and 1 removed entity with dirtyRowsOnly true gives two stubs, the modified one
		/// and the removed one.
		/// </summary>
		public DefaultDisplaySettingsTombstonesCollectionProxyStub(esEntityCollection<DefaultDisplaySettingsTombstones> coll,
			bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (DefaultDisplaySettingsTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:

						if(!dirtyRowsOnly)
						{
							this.Collection.Add(new DefaultDisplaySettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
						}

						break;
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new DefaultDisplaySettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}

			// Removed entities are held apart from the main list, so they are appended here to
			// carry the deletes along with the other rows.
			if (coll.es.DeletedEntities != null)
			{
				foreach (DefaultDisplaySettingsTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new DefaultDisplaySettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}

		}
		
		/// <summary>
		/// Built once from Collection on the first call and cached; stubs added to Collection
		/// afterwards do not appear in the returned collection.
		/// </summary>
		public DefaultDisplaySettingsTombstonesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new DefaultDisplaySettingsTombstonesCollection();
				foreach (DefaultDisplaySettingsTombstonesProxyStub stub in Collection)
				{
					_coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
		
		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized]
		private DefaultDisplaySettingsTombstonesCollection _coll;

		/// <summary>
		/// Public field, so serializers write and read the stub list directly.
		/// </summary>
		public List<DefaultDisplaySettingsTombstonesProxyStub> Collection = new List<DefaultDisplaySettingsTombstonesProxyStub>();

	}
	#endregion		
}
