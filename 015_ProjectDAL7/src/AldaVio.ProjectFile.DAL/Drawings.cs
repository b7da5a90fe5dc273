/*
 * Maps a drawing row to an EntitySpaces entity that extends esDrawings with false defaults,
 * tombstoned deletion, lazily loaded related collections, lookup by file path and path-based
 * equality. On first read, each related collection is created, given this entity's connection name
 * and registered with SetPostSave so it saves after the drawing. When the drawing key is set and
 * lazy loading is on, that collection is also filled by a query filtered on the drawing key.
 * Before a save, ApplyPreSaveKeys copies the project key from a held ProjectInfo; afterwards,
 * ApplyPostSaveKeys stamps DrawingGUID onto newly added rows of every collection that exists. The
 * static prefetch maps and their join delegates describe the eight zero-to-many links, which
 * CreateCollectionForPrefetch and GetHierarchicalProperties expose by the same names.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable, DataContract and XmlType let the entity pass through the common .NET
	/// serializers, while every relationship property below carries XmlIgnore, so XML serialization
	/// skips the related collections and the ProjectInfo link.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(Drawings))]
	[System.Xml.Serialization.XmlType("Drawings")]
	public class Drawings : esDrawings
	{
	#region Side loaded members
		/// <summary>
		/// Cache fields for related collections, each null until its property getter or an
		/// Associate/Dissociate call creates it; ApplyPostSaveKeys touches only the non-null ones,
		/// and clearing a property sets its field back to null.
		/// </summary>
		CablesCollection _UpToCablesCollection;
		/// <summary>
		/// Holds link rows added by AssociateCablesCollection and DissociateCablesCollection; it is
		/// separate from the ByDrawingID field below, which caches the loaded link rows.
		/// </summary>
		CablesDrawingsCablesCollection _CablesDrawingsCablesCollection;
		CablesDrawingsCablesCollection _CablesDrawingsCablesCollectionByDrawingID;
		DrawingRevisionsCollection _DrawingRevisionsCollectionByDrawingID;
		OrphanedCablesCollection _OrphanedCablesCollectionByFKDrawing;
		OrphanedSystemsCollection _OrphanedSystemsCollectionByFKDrawing;
		SystemsCollection _UpToSystemsCollection;
		/// <summary>
		/// Holds link rows added by AssociateSystemsCollection and DissociateSystemsCollection,
		/// separate from the loaded link rows cached in the ByDrawingID field below.
		/// </summary>
		SysnamesDrawingsSysnamesCollection _SysnamesDrawingsSysnamesCollection;
		SysnamesDrawingsSysnamesCollection _SysnamesDrawingsSysnamesCollectionByDrawingID;
		TodoListCollection _TodoListCollectionByFKDrawings;
		UnassignedCablesCollection _UnassignedCablesCollectionByFKDrawing;
		UnassignedSystemsCollection _UnassignedSystemsCollectionByFKDrawing;
	#endregion

		/// <summary>
		/// Sets the twelve UserBool flags plus Locked, CheckedOut and ExcludeFromProject to false,
		/// so a new drawing, including one built by CreateInstance or the static Delete methods,
		/// holds false rather than null in these fields.
		/// </summary>
		public Drawings()
		{
            UserBool1=new Nullable<bool>(false);
            UserBool2=new Nullable<bool>(false);
            UserBool3=new Nullable<bool>(false);
            UserBool4=new Nullable<bool>(false);
            UserBool5=new Nullable<bool>(false);
            UserBool6=new Nullable<bool>(false);
            UserBool7=new Nullable<bool>(false);
            UserBool8=new Nullable<bool>(false);
            UserBool9=new Nullable<bool>(false);
            UserBool10=new Nullable<bool>(false);
            UserBool11=new Nullable<bool>(false);
            UserBool12=new Nullable<bool>(false);
    
            Locked=new Nullable<bool>(false);
            CheckedOut=new Nullable<bool>(false);
            ExcludeFromProject=new Nullable<bool>(false);
    	}
    	
    	/// <summary>
    	/// Called by MarkAsDeleted() or DeleteBatch().
    	/// This will add a tombstone record into the related tombstone collection.
    	/// </summary>
    	public override void MarkAsDeleted() 
    	{
    		// Only an entity whose GetCollection returns a collection gets a tombstone; otherwise
    		// it is just marked deleted by the base call.
    		DrawingsCollection parentCollection = (DrawingsCollection)this.GetCollection();
    		
    		if (parentCollection != null)
			{
				// The tombstone becomes a new row in the parent collection's tombstone collection,
				// recording the deleted DrawingGUID, the local time of deletion and a fresh Guid
				// as its own id.
				DrawingsTombstones tombstone = parentCollection.GetTombstonesCollection().AddNew();		
				
				tombstone.DeletedDate = DateTime.Now;
				tombstone.DeletedPK = this.DrawingGUID;
				tombstone.Id = Guid.NewGuid();
			}
			// The entity itself is flagged for deletion in every case, after any tombstone has
			// been added.
			base.MarkAsDeleted();
		}
	
	#region esDefault

        /// <summary>
        /// RootHidden makes the debugger list the entries of the base Debug array directly instead
        /// of under a Debug node; the class's DebuggerDisplay attribute reads the same property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }

        /// <summary>
    	/// Used internally by the framework, do not call.
    	/// </summary>
        public override esEntity CreateInstance()
        {
            // Returns a blank Drawings, so instances the framework creates also get the
            // constructor's false defaults.
            return new Drawings();
        }

	#endregion

	#region Static Quick Access Methods

        /// <summary>
        /// Quick Delete the <see cref="Drawings"/> object.
        /// </summary>
        /// <param name="drawingGUID">Primary Key Used By DrawingsCollection.Load(drawingGUID)</param>
        static public void Delete(Guid drawingGUID)
        {
            // Deletes without loading the row: the entity gets only its key, AcceptChanges makes
            // it look like an existing unchanged row, and MarkAsDeleted turns it into a pending
            // delete that Save sends.
            Drawings entity = new Drawings();
            entity.DrawingGUID = drawingGUID;
            entity.AcceptChanges();
            // This is the override above, so a tombstone is written only if GetCollection returns
            // a collection for this freshly built entity.
            entity.MarkAsDeleted();
            entity.Save();
        }
        
        /// <summary>
        /// Quick Delete the <see cref="Drawings"/> object.
        /// </summary>
        /// <param name="drawingGUID">Primary Key Used By DrawingsCollection.Load(drawingGUID)</param>
        /// <param name="sqlAccessType">Instance of esSqlAccessType enum that represents Dynamic or Stored Procedure Call.</param>
        static public void Delete(Guid drawingGUID, esSqlAccessType sqlAccessType)
        {
            // Same sequence as the one-argument overload, except that Save receives sqlAccessType
            // to choose between dynamic SQL and a stored procedure call.
            Drawings entity = new Drawings();
            entity.DrawingGUID = drawingGUID;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }
    #endregion
    
    	#region Operators
    	
        /// <summary>
        /// <para>Converts the object to it's proxy type <see cref="DrawingsProxyStub"/></para>
        /// </summary>
        static public implicit operator DrawingsProxyStub(Drawings entity)
        {
            // Every implicit conversion builds a new DrawingsProxyStub around the entity.
            return new DrawingsProxyStub(entity);
        }
	    #endregion
    	
		/// <summary>
		///  Following are the relationships that is defined for this entity.
		/// </summary>
		
		#region UpToCablesCollection - n:m
		
		/// <summary>
		/// n:m relationship of 
		/// </summary>
		[XmlIgnore]
		public CablesCollection UpToCablesCollection
		{
			// The first read creates the collection, sets its connection name and registers it for
			// post-save; it is loaded only when lazy loading is on and DrawingGUID is set,
			// otherwise it stays empty. Later reads return the cached collection without querying
			// again, even if the key has changed since.
			get
			{			
				if(_UpToCablesCollection == null)
				{
					_UpToCablesCollection = new CablesCollection();
					_UpToCablesCollection.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UpToCablesCollection", _UpToCablesCollection);
					
					if (!this.es.IsLazyLoadDisabled)
					{
						if(this.DrawingGUID != null)
						{				
							// Selects cable columns only and inner-joins the CablesDrawingsCables
							// link rows on CableGUID = CableID, filtered to this drawing, so a
							// cable comes back once per link row; for example, a cable with two
							// link rows for this drawing appears twice.
							CablesQuery m = new CablesQuery("m");
							CablesDrawingsCablesQuery j = new CablesDrawingsCablesQuery("j");
							m.Select(m);
							m.InnerJoin(j).On(m.CableGUID == j.CableID);

							m.Where(j.DrawingID == this.DrawingGUID);
							
							_UpToCablesCollection.Load(m);
						}
					}
				}
			
				return _UpToCablesCollection;
			}
			// Only null is accepted, and any other value throws. Clearing drops the cache and its
			// post-save registration so the next read rebuilds and reloads it; PropertyChanged
			// fires only if something was cached.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_UpToCablesCollection != null)
				{
					this.RemovePostSave("UpToCablesCollection");
					_UpToCablesCollection = null;
					
					this.OnPropertyChanged("UpToCablesCollection");
				}
			}
		}
		
		/// <summary>
		/// Associates a Cables object to this Drawings object through the CablesDrawingsCables association class  UpToCablesCollection.
		/// </summary>
		public void AssociateCablesCollection(Cables entity)
		{
			// The link collection is created lazily and registered for post-save, so new link rows
			// are saved after this drawing, and ApplyPostSaveKeys then refreshes their DrawingID.
			if (_CablesDrawingsCablesCollection == null)
			{
				_CablesDrawingsCablesCollection = new CablesDrawingsCablesCollection();
				_CablesDrawingsCablesCollection.es.Connection.Name = this.es.Connection.Name;
				this.SetPostSave("CablesDrawingsCablesCollection", _CablesDrawingsCablesCollection);
			}

			// Each call adds a new link row, so two calls with the same cable add two rows.
			// UpToCablesCollection is not updated and will not show the cable until it is cleared
			// and read again.
			CablesDrawingsCables obj = _CablesDrawingsCablesCollection.AddNew();
			obj.DrawingID = this.DrawingGUID;
			obj.CableID = entity.CableGUID;

		}
		
		/// <summary>
		/// Dissociates a Cables object from this Drawings object through the CablesDrawingsCables association class UpToCablesCollection.
		/// </summary>
		public void DissociateCablesCollection(Cables entity)
		{
			if (_CablesDrawingsCablesCollection == null)
			{
				_CablesDrawingsCablesCollection = new CablesDrawingsCablesCollection();
				_CablesDrawingsCablesCollection.es.Connection.Name = this.es.Connection.Name;
				this.SetPostSave("CablesDrawingsCablesCollection", _CablesDrawingsCablesCollection);
			}

			// A link row carrying both keys is added, AcceptChanges makes it look like an existing
			// row, and MarkAsDeleted turns it into a delete, so saving removes the matching link
			// without loading it first.
			CablesDrawingsCables obj = _CablesDrawingsCablesCollection.AddNew();
			obj.DrawingID = this.DrawingGUID;
			obj.CableID = entity.CableGUID;

			obj.AcceptChanges();
			obj.MarkAsDeleted();
		}
		
		#endregion
		#region CablesDrawingsCablesCollectionByDrawingID - Zero To Many
		
		/// <summary>
		/// Describes the link from CablesDrawingsCables rows to a parent drawing: the child column
		/// DrawingID matches the parent column DrawingGUID, and the delegate builds the join; each
		/// read returns a new map.
		/// </summary>
		static public esPrefetchMap Prefetch_CablesDrawingsCablesCollectionByDrawingID
		{
			get
			{					
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(CablesDrawingsCablesCollectionByDrawingID_Delegate);
				map.PropertyName = "CablesDrawingsCablesCollectionByDrawingID";
				map.MyColumnName = "DrawingID";
				map.ParentColumnName = "DrawingGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Uses the query passed in data.You as the child, or a new one with a fresh alias, and
		/// makes the first one the root. It inner-joins a Drawings query on DrawingGUID = DrawingID
		/// and passes that Drawings query on as data.You, so a deeper prefetch level joins from it.
		/// </summary>
		private static void CablesDrawingsCablesCollectionByDrawingID_Delegate(esPrefetchParameters data)
		{
			DrawingsQuery parent = new DrawingsQuery(data.NextAlias());
			CablesDrawingsCablesQuery me = data.You != null ? data.You as CablesDrawingsCablesQuery : new CablesDrawingsCablesQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.DrawingGUID == me.DrawingID);
			data.You = parent;
		}

		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public CablesDrawingsCablesCollection CablesDrawingsCablesCollectionByDrawingID
		{
			// Unlike the n:m getter, the key check comes first: with DrawingGUID set, DrawingID is
			// registered in fks even when lazy loading is disabled, and only the query and load
			// depend on lazy loading. With no key the collection stays empty and unhooked.
			get
			{			
				if(_CablesDrawingsCablesCollectionByDrawingID == null)
				{
					_CablesDrawingsCablesCollectionByDrawingID = new CablesDrawingsCablesCollection();
					_CablesDrawingsCablesCollectionByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("CablesDrawingsCablesCollectionByDrawingID", _CablesDrawingsCablesCollectionByDrawingID);
				
					if(this.DrawingGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							_CablesDrawingsCablesCollectionByDrawingID.Query.Where(_CablesDrawingsCablesCollectionByDrawingID.Query.DrawingID == this.DrawingGUID);
							_CablesDrawingsCablesCollectionByDrawingID.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_CablesDrawingsCablesCollectionByDrawingID.fks.Add("DrawingID", this.DrawingGUID);
					}
				}

				return _CablesDrawingsCablesCollectionByDrawingID;
			}
			
			// Accepts only null; clearing removes the post-save registration and cache so the next
			// read creates, hooks up and reloads a fresh collection.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_CablesDrawingsCablesCollectionByDrawingID != null)
				{
					this.RemovePostSave("CablesDrawingsCablesCollectionByDrawingID");
					_CablesDrawingsCablesCollectionByDrawingID = null;
					
					this.OnPropertyChanged("CablesDrawingsCablesCollectionByDrawingID");
				}
			}
		}
		#endregion
		#region DrawingRevisionsCollectionByDrawingID - Zero To Many
		
		/// <summary>
		/// Prefetch map for drawing revisions, joined through their DrawingID column to the parent
		/// DrawingGUID.
		/// </summary>
		static public esPrefetchMap Prefetch_DrawingRevisionsCollectionByDrawingID
		{
			get
			{					
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(DrawingRevisionsCollectionByDrawingID_Delegate);
				map.PropertyName = "DrawingRevisionsCollectionByDrawingID";
				map.MyColumnName = "DrawingID";
				map.ParentColumnName = "DrawingGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Same join chaining as the link-row delegate, with DrawingRevisionsQuery as the child
		/// side.
		/// </summary>
		private static void DrawingRevisionsCollectionByDrawingID_Delegate(esPrefetchParameters data)
		{
			DrawingsQuery parent = new DrawingsQuery(data.NextAlias());
			DrawingRevisionsQuery me = data.You != null ? data.You as DrawingRevisionsQuery : new DrawingRevisionsQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.DrawingGUID == me.DrawingID);
			data.You = parent;
		}

		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public DrawingRevisionsCollection DrawingRevisionsCollectionByDrawingID
		{
			// Loads revisions whose DrawingID equals this drawing's key when lazy loading is on,
			// and registers DrawingID in fks whenever the key is set.
			get
			{			
				if(_DrawingRevisionsCollectionByDrawingID == null)
				{
					_DrawingRevisionsCollectionByDrawingID = new DrawingRevisionsCollection();
					_DrawingRevisionsCollectionByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("DrawingRevisionsCollectionByDrawingID", _DrawingRevisionsCollectionByDrawingID);
				
					if(this.DrawingGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							_DrawingRevisionsCollectionByDrawingID.Query.Where(_DrawingRevisionsCollectionByDrawingID.Query.DrawingID == this.DrawingGUID);
							_DrawingRevisionsCollectionByDrawingID.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_DrawingRevisionsCollectionByDrawingID.fks.Add("DrawingID", this.DrawingGUID);
					}
				}

				return _DrawingRevisionsCollectionByDrawingID;
			}
			
			// Only null is allowed; it discards the cached revisions so the next read queries
			// again.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_DrawingRevisionsCollectionByDrawingID != null)
				{
					this.RemovePostSave("DrawingRevisionsCollectionByDrawingID");
					_DrawingRevisionsCollectionByDrawingID = null;
					
					this.OnPropertyChanged("DrawingRevisionsCollectionByDrawingID");
				}
			}
		}
		#endregion
		#region OrphanedCablesCollectionByFKDrawing - Zero To Many
		
		/// <summary>
		/// Prefetch map for orphaned cables; here the child column is FKDrawing rather than
		/// DrawingID.
		/// </summary>
		static public esPrefetchMap Prefetch_OrphanedCablesCollectionByFKDrawing
		{
			get
			{					
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(OrphanedCablesCollectionByFKDrawing_Delegate);
				map.PropertyName = "OrphanedCablesCollectionByFKDrawing";
				map.MyColumnName = "FKDrawing";
				map.ParentColumnName = "DrawingGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Joins OrphanedCables to Drawings on DrawingGUID = FKDrawing and hands the parent query
		/// on as data.You.
		/// </summary>
		private static void OrphanedCablesCollectionByFKDrawing_Delegate(esPrefetchParameters data)
		{
			DrawingsQuery parent = new DrawingsQuery(data.NextAlias());
			OrphanedCablesQuery me = data.You != null ? data.You as OrphanedCablesQuery : new OrphanedCablesQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.DrawingGUID == me.FKDrawing);
			data.You = parent;
		}

		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public OrphanedCablesCollection OrphanedCablesCollectionByFKDrawing
		{
			// Filters on FKDrawing, and the fks entry uses the same column name, matching the name
			// ApplyPostSaveKeys sets.
			get
			{			
				if(_OrphanedCablesCollectionByFKDrawing == null)
				{
					_OrphanedCablesCollectionByFKDrawing = new OrphanedCablesCollection();
					_OrphanedCablesCollectionByFKDrawing.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("OrphanedCablesCollectionByFKDrawing", _OrphanedCablesCollectionByFKDrawing);
				
					if(this.DrawingGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							_OrphanedCablesCollectionByFKDrawing.Query.Where(_OrphanedCablesCollectionByFKDrawing.Query.FKDrawing == this.DrawingGUID);
							_OrphanedCablesCollectionByFKDrawing.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_OrphanedCablesCollectionByFKDrawing.fks.Add("FKDrawing", this.DrawingGUID);
					}
				}

				return _OrphanedCablesCollectionByFKDrawing;
			}
			
			// Only null is allowed; clearing forces a reload on the next read.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_OrphanedCablesCollectionByFKDrawing != null)
				{
					this.RemovePostSave("OrphanedCablesCollectionByFKDrawing");
					_OrphanedCablesCollectionByFKDrawing = null;
					
					this.OnPropertyChanged("OrphanedCablesCollectionByFKDrawing");
				}
			}
		}
		#endregion
		#region OrphanedSystemsCollectionByFKDrawing - Zero To Many
		
		/// <summary>
		/// Prefetch map for orphaned systems, keyed by FKDrawing against the parent DrawingGUID.
		/// </summary>
		static public esPrefetchMap Prefetch_OrphanedSystemsCollectionByFKDrawing
		{
			get
			{					
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(OrphanedSystemsCollectionByFKDrawing_Delegate);
				map.PropertyName = "OrphanedSystemsCollectionByFKDrawing";
				map.MyColumnName = "FKDrawing";
				map.ParentColumnName = "DrawingGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Joins OrphanedSystems to Drawings on DrawingGUID = FKDrawing, reusing data.You as the
		/// child query when one is passed.
		/// </summary>
		private static void OrphanedSystemsCollectionByFKDrawing_Delegate(esPrefetchParameters data)
		{
			DrawingsQuery parent = new DrawingsQuery(data.NextAlias());
			OrphanedSystemsQuery me = data.You != null ? data.You as OrphanedSystemsQuery : new OrphanedSystemsQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.DrawingGUID == me.FKDrawing);
			data.You = parent;
		}

		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public OrphanedSystemsCollection OrphanedSystemsCollectionByFKDrawing
		{
			// Same create-register-load pattern, filtered on FKDrawing = DrawingGUID.
			get
			{			
				if(_OrphanedSystemsCollectionByFKDrawing == null)
				{
					_OrphanedSystemsCollectionByFKDrawing = new OrphanedSystemsCollection();
					_OrphanedSystemsCollectionByFKDrawing.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("OrphanedSystemsCollectionByFKDrawing", _OrphanedSystemsCollectionByFKDrawing);
				
					if(this.DrawingGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							_OrphanedSystemsCollectionByFKDrawing.Query.Where(_OrphanedSystemsCollectionByFKDrawing.Query.FKDrawing == this.DrawingGUID);
							_OrphanedSystemsCollectionByFKDrawing.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_OrphanedSystemsCollectionByFKDrawing.fks.Add("FKDrawing", this.DrawingGUID);
					}
				}

				return _OrphanedSystemsCollectionByFKDrawing;
			}
			
			// Only null is allowed; clearing drops the cache and its post-save entry.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_OrphanedSystemsCollectionByFKDrawing != null)
				{
					this.RemovePostSave("OrphanedSystemsCollectionByFKDrawing");
					_OrphanedSystemsCollectionByFKDrawing = null;
					
					this.OnPropertyChanged("OrphanedSystemsCollectionByFKDrawing");
				}
			}
		}
		#endregion
		#region UpToSystemsCollection - n:m
		
		/// <summary>
		/// n:m relationship of 
		/// </summary>
		[XmlIgnore]
		public SystemsCollection UpToSystemsCollection
		{
			// The first read joins Systems to SysnamesDrawingsSysnames link rows on SysNameGUID =
			// SysNameID and keeps systems whose link DrawingID is this drawing; as with cables, a
			// system appears once per link row.
			get
			{			
				if(_UpToSystemsCollection == null)
				{
					_UpToSystemsCollection = new SystemsCollection();
					_UpToSystemsCollection.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UpToSystemsCollection", _UpToSystemsCollection);
					
					if (!this.es.IsLazyLoadDisabled)
					{
						if(this.DrawingGUID != null)
						{				
							SystemsQuery m = new SystemsQuery("m");
							SysnamesDrawingsSysnamesQuery j = new SysnamesDrawingsSysnamesQuery("j");
							m.Select(m);
							m.InnerJoin(j).On(m.SysNameGUID == j.SysNameID);

							m.Where(j.DrawingID == this.DrawingGUID);
							
							_UpToSystemsCollection.Load(m);
						}
					}
				}
			
				return _UpToSystemsCollection;
			}
			// Only null is allowed; clearing lets the next read rerun the join.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_UpToSystemsCollection != null)
				{
					this.RemovePostSave("UpToSystemsCollection");
					_UpToSystemsCollection = null;
					
					this.OnPropertyChanged("UpToSystemsCollection");
				}
			}
		}
		
		/// <summary>
		/// Associates a Systems object to this Drawings object through the SysnamesDrawingsSysnames association class  UpToSystemsCollection.
		/// </summary>
		public void AssociateSystemsCollection(Systems entity)
		{
			// Adds a link row carrying this drawing's key and the system's SysNameGUID; duplicates
			// are not checked, and UpToSystemsCollection is not refreshed.
			if (_SysnamesDrawingsSysnamesCollection == null)
			{
				_SysnamesDrawingsSysnamesCollection = new SysnamesDrawingsSysnamesCollection();
				_SysnamesDrawingsSysnamesCollection.es.Connection.Name = this.es.Connection.Name;
				this.SetPostSave("SysnamesDrawingsSysnamesCollection", _SysnamesDrawingsSysnamesCollection);
			}

			SysnamesDrawingsSysnames obj = _SysnamesDrawingsSysnamesCollection.AddNew();
			obj.DrawingID = this.DrawingGUID;
			obj.SysNameID = entity.SysNameGUID;

		}
		
		/// <summary>
		/// Dissociates a Systems object from this Drawings object through the SysnamesDrawingsSysnames association class UpToSystemsCollection.
		/// </summary>
		public void DissociateSystemsCollection(Systems entity)
		{
			// Builds a link row, marks it as existing with AcceptChanges and then deleted, so the
			// next save deletes the matching SysnamesDrawingsSysnames row.
			if (_SysnamesDrawingsSysnamesCollection == null)
			{
				_SysnamesDrawingsSysnamesCollection = new SysnamesDrawingsSysnamesCollection();
				_SysnamesDrawingsSysnamesCollection.es.Connection.Name = this.es.Connection.Name;
				this.SetPostSave("SysnamesDrawingsSysnamesCollection", _SysnamesDrawingsSysnamesCollection);
			}

			SysnamesDrawingsSysnames obj = _SysnamesDrawingsSysnamesCollection.AddNew();
			obj.DrawingID = this.DrawingGUID;
			obj.SysNameID = entity.SysNameGUID;

			obj.AcceptChanges();
			obj.MarkAsDeleted();
		}
		
		#endregion
		#region SysnamesDrawingsSysnamesCollectionByDrawingID - Zero To Many
		
		/// <summary>
		/// Prefetch map for system link rows, joined through DrawingID to the parent DrawingGUID.
		/// </summary>
		static public esPrefetchMap Prefetch_SysnamesDrawingsSysnamesCollectionByDrawingID
		{
			get
			{					
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(SysnamesDrawingsSysnamesCollectionByDrawingID_Delegate);
				map.PropertyName = "SysnamesDrawingsSysnamesCollectionByDrawingID";
				map.MyColumnName = "DrawingID";
				map.ParentColumnName = "DrawingGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Joins SysnamesDrawingsSysnames to Drawings on DrawingGUID = DrawingID and passes the
		/// Drawings query on for deeper levels.
		/// </summary>
		private static void SysnamesDrawingsSysnamesCollectionByDrawingID_Delegate(esPrefetchParameters data)
		{
			DrawingsQuery parent = new DrawingsQuery(data.NextAlias());
			SysnamesDrawingsSysnamesQuery me = data.You != null ? data.You as SysnamesDrawingsSysnamesQuery : new SysnamesDrawingsSysnamesQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.DrawingGUID == me.DrawingID);
			data.You = parent;
		}

		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public SysnamesDrawingsSysnamesCollection SysnamesDrawingsSysnamesCollectionByDrawingID
		{
			// Loads the link rows for this drawing when lazy loading is on and registers DrawingID
			// in fks whenever the key is set; these are the loaded rows, not the ones added by
			// Associate.
			get
			{			
				if(_SysnamesDrawingsSysnamesCollectionByDrawingID == null)
				{
					_SysnamesDrawingsSysnamesCollectionByDrawingID = new SysnamesDrawingsSysnamesCollection();
					_SysnamesDrawingsSysnamesCollectionByDrawingID.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("SysnamesDrawingsSysnamesCollectionByDrawingID", _SysnamesDrawingsSysnamesCollectionByDrawingID);
				
					if(this.DrawingGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							_SysnamesDrawingsSysnamesCollectionByDrawingID.Query.Where(_SysnamesDrawingsSysnamesCollectionByDrawingID.Query.DrawingID == this.DrawingGUID);
							_SysnamesDrawingsSysnamesCollectionByDrawingID.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_SysnamesDrawingsSysnamesCollectionByDrawingID.fks.Add("DrawingID", this.DrawingGUID);
					}
				}

				return _SysnamesDrawingsSysnamesCollectionByDrawingID;
			}
			
			// Only null is allowed; clearing forces a reload on the next read.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_SysnamesDrawingsSysnamesCollectionByDrawingID != null)
				{
					this.RemovePostSave("SysnamesDrawingsSysnamesCollectionByDrawingID");
					_SysnamesDrawingsSysnamesCollectionByDrawingID = null;
					
					this.OnPropertyChanged("SysnamesDrawingsSysnamesCollectionByDrawingID");
				}
			}
		}
		#endregion
		#region TodoListCollectionByFKDrawings - Zero To Many
		
		/// <summary>
		/// For to-do items the map and the fks entry use the column name FK_Drawings, while the
		/// query property is FKDrawings and ApplyPostSaveKeys sets the property name FKDrawings.
		/// </summary>
		static public esPrefetchMap Prefetch_TodoListCollectionByFKDrawings
		{
			get
			{					
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(TodoListCollectionByFKDrawings_Delegate);
				map.PropertyName = "TodoListCollectionByFKDrawings";
				map.MyColumnName = "FK_Drawings";
				map.ParentColumnName = "DrawingGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		private static void TodoListCollectionByFKDrawings_Delegate(esPrefetchParameters data)
		{
			DrawingsQuery parent = new DrawingsQuery(data.NextAlias());
			TodoListQuery me = data.You != null ? data.You as TodoListQuery : new TodoListQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.DrawingGUID == me.FKDrawings);
			data.You = parent;
		}

		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public TodoListCollection TodoListCollectionByFKDrawings
		{
			// Filters to-do items on FKDrawings and registers FK_Drawings in fks when the key is
			// set.
			get
			{			
				if(_TodoListCollectionByFKDrawings == null)
				{
					_TodoListCollectionByFKDrawings = new TodoListCollection();
					_TodoListCollectionByFKDrawings.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("TodoListCollectionByFKDrawings", _TodoListCollectionByFKDrawings);
				
					if(this.DrawingGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							_TodoListCollectionByFKDrawings.Query.Where(_TodoListCollectionByFKDrawings.Query.FKDrawings == this.DrawingGUID);
							_TodoListCollectionByFKDrawings.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_TodoListCollectionByFKDrawings.fks.Add("FK_Drawings", this.DrawingGUID);
					}
				}

				return _TodoListCollectionByFKDrawings;
			}
			
			// Only null is allowed; clearing drops the cache and its post-save entry.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_TodoListCollectionByFKDrawings != null)
				{
					this.RemovePostSave("TodoListCollectionByFKDrawings");
					_TodoListCollectionByFKDrawings = null;
					
					this.OnPropertyChanged("TodoListCollectionByFKDrawings");
				}
			}
		}
		#endregion
		#region UnassignedCablesCollectionByFKDrawing - Zero To Many
		
		/// <summary>
		/// Prefetch map for unassigned cables, keyed by FKDrawing against the parent DrawingGUID.
		/// </summary>
		static public esPrefetchMap Prefetch_UnassignedCablesCollectionByFKDrawing
		{
			get
			{					
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(UnassignedCablesCollectionByFKDrawing_Delegate);
				map.PropertyName = "UnassignedCablesCollectionByFKDrawing";
				map.MyColumnName = "FKDrawing";
				map.ParentColumnName = "DrawingGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Joins UnassignedCables to Drawings on DrawingGUID = FKDrawing and hands the parent on as
		/// data.You.
		/// </summary>
		private static void UnassignedCablesCollectionByFKDrawing_Delegate(esPrefetchParameters data)
		{
			DrawingsQuery parent = new DrawingsQuery(data.NextAlias());
			UnassignedCablesQuery me = data.You != null ? data.You as UnassignedCablesQuery : new UnassignedCablesQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.DrawingGUID == me.FKDrawing);
			data.You = parent;
		}

		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public UnassignedCablesCollection UnassignedCablesCollectionByFKDrawing
		{
			// Same create-register-load pattern, filtered on FKDrawing = DrawingGUID.
			get
			{			
				if(_UnassignedCablesCollectionByFKDrawing == null)
				{
					_UnassignedCablesCollectionByFKDrawing = new UnassignedCablesCollection();
					_UnassignedCablesCollectionByFKDrawing.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UnassignedCablesCollectionByFKDrawing", _UnassignedCablesCollectionByFKDrawing);
				
					if(this.DrawingGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							_UnassignedCablesCollectionByFKDrawing.Query.Where(_UnassignedCablesCollectionByFKDrawing.Query.FKDrawing == this.DrawingGUID);
							_UnassignedCablesCollectionByFKDrawing.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_UnassignedCablesCollectionByFKDrawing.fks.Add("FKDrawing", this.DrawingGUID);
					}
				}

				return _UnassignedCablesCollectionByFKDrawing;
			}
			
			// Only null is allowed; clearing forces a reload on the next read.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_UnassignedCablesCollectionByFKDrawing != null)
				{
					this.RemovePostSave("UnassignedCablesCollectionByFKDrawing");
					_UnassignedCablesCollectionByFKDrawing = null;
					
					this.OnPropertyChanged("UnassignedCablesCollectionByFKDrawing");
				}
			}
		}
		#endregion
		#region UnassignedSystemsCollectionByFKDrawing - Zero To Many
		
		/// <summary>
		/// Prefetch map for unassigned systems, keyed by FKDrawing against the parent DrawingGUID.
		/// </summary>
		static public esPrefetchMap Prefetch_UnassignedSystemsCollectionByFKDrawing
		{
			get
			{					
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = new esPrefetchDelegate(UnassignedSystemsCollectionByFKDrawing_Delegate);
				map.PropertyName = "UnassignedSystemsCollectionByFKDrawing";
				map.MyColumnName = "FKDrawing";
				map.ParentColumnName = "DrawingGUID";
				map.IsMultiPartKey = false;
				return map;
			}
		}
		/// <summary>
		/// Joins UnassignedSystems to Drawings on DrawingGUID = FKDrawing, reusing data.You as the
		/// child when one is passed.
		/// </summary>
		private static void UnassignedSystemsCollectionByFKDrawing_Delegate(esPrefetchParameters data)
		{
			DrawingsQuery parent = new DrawingsQuery(data.NextAlias());
			UnassignedSystemsQuery me = data.You != null ? data.You as UnassignedSystemsQuery : new UnassignedSystemsQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			data.Root.InnerJoin(parent).On(parent.DrawingGUID == me.FKDrawing);
			data.You = parent;
		}

		
		/// <summary>
		/// Zero To Many
		/// </summary>
		[XmlIgnore]
		public UnassignedSystemsCollection UnassignedSystemsCollectionByFKDrawing
		{
			// Same create-register-load pattern, filtered on FKDrawing = DrawingGUID.
			get
			{			
				if(_UnassignedSystemsCollectionByFKDrawing == null)
				{
					_UnassignedSystemsCollectionByFKDrawing = new UnassignedSystemsCollection();
					_UnassignedSystemsCollectionByFKDrawing.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("UnassignedSystemsCollectionByFKDrawing", _UnassignedSystemsCollectionByFKDrawing);
				
					if(this.DrawingGUID != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							_UnassignedSystemsCollectionByFKDrawing.Query.Where(_UnassignedSystemsCollectionByFKDrawing.Query.FKDrawing == this.DrawingGUID);
							_UnassignedSystemsCollectionByFKDrawing.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_UnassignedSystemsCollectionByFKDrawing.fks.Add("FKDrawing", this.DrawingGUID);
					}
				}

				return _UnassignedSystemsCollectionByFKDrawing;
			}
			
			// Only null is allowed; clearing drops the cache and its post-save entry.
			set
			{
				if (value != null) throw new Exception("'value' Must be null");
				
				if (_UnassignedSystemsCollectionByFKDrawing != null)
				{
					this.RemovePostSave("UnassignedSystemsCollectionByFKDrawing");
					_UnassignedSystemsCollectionByFKDrawing = null;
					
					this.OnPropertyChanged("UnassignedSystemsCollectionByFKDrawing");
				}
			}
		}
		#endregion
		
		#region UpToProjectInfoByProjectID - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public ProjectInfo UpToProjectInfoByProjectID
		{
			// Returns null whenever lazy loading is disabled, even if a ProjectInfo was cached or
			// assigned earlier. Otherwise, the first read with ProjectID set creates a
			// ProjectInfo, registers it for pre-save and loads it by ProejctInfoGUID = ProjectID;
			// with ProjectID null it returns null and caches nothing.
			get
			{
				if(this.es.IsLazyLoadDisabled)
				{
					return null;
				}
				if(_UpToProjectInfoByProjectID == null)
				{
					if(this.ProjectID != null)
					{
						_UpToProjectInfoByProjectID = new ProjectInfo();
						_UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
						// The ProjectInfo is cached and registered before the load, so it stays
						// cached even if no row matches.
						this.SetPreSave("UpToProjectInfoByProjectID", _UpToProjectInfoByProjectID);

						_UpToProjectInfoByProjectID.Query.Where(_UpToProjectInfoByProjectID.Query.ProejctInfoGUID == this.ProjectID);
						_UpToProjectInfoByProjectID.Query.Load();
					}
				}
				return _UpToProjectInfoByProjectID;
			}
			
			// The pre-save registration is removed first and re-added only for a non-null value,
			// so an assigned ProjectInfo saves before this drawing and ApplyPreSaveKeys can copy
			// its key.
			set
			{
				this.RemovePreSave("UpToProjectInfoByProjectID");
				

				// Compares references before the field is replaced, so assigning the same instance
				// again updates ProjectID but raises no PropertyChanged.
				bool changed = _UpToProjectInfoByProjectID != value;
			
				if(value == null)
				{				
					// Assigning null clears both the foreign key and the cache, and leaves nothing
					// registered for pre-save.
					this.ProjectID = null;
					_UpToProjectInfoByProjectID = null;					
				}
				else
				{				
					this.ProjectID = value.ProejctInfoGUID;
					_UpToProjectInfoByProjectID = value;
					this.SetPreSave("UpToProjectInfoByProjectID", _UpToProjectInfoByProjectID);
				}
				
				if(changed)
				{
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Resolves a prefetch property name by reading that property, which creates, registers and
		/// may lazily load the collection; any other name, including the n:m and ProjectInfo links,
		/// yields null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			switch (name)
			{
				case "CablesDrawingsCablesCollectionByDrawingID":
					coll = this.CablesDrawingsCablesCollectionByDrawingID;
					break;
				case "DrawingRevisionsCollectionByDrawingID":
					coll = this.DrawingRevisionsCollectionByDrawingID;
					break;
				case "OrphanedCablesCollectionByFKDrawing":
					coll = this.OrphanedCablesCollectionByFKDrawing;
					break;
				case "OrphanedSystemsCollectionByFKDrawing":
					coll = this.OrphanedSystemsCollectionByFKDrawing;
					break;
				case "SysnamesDrawingsSysnamesCollectionByDrawingID":
					coll = this.SysnamesDrawingsSysnamesCollectionByDrawingID;
					break;
				case "TodoListCollectionByFKDrawings":
					coll = this.TodoListCollectionByFKDrawings;
					break;
				case "UnassignedCablesCollectionByFKDrawing":
					coll = this.UnassignedCablesCollectionByFKDrawing;
					break;
				case "UnassignedSystemsCollectionByFKDrawing":
					coll = this.UnassignedSystemsCollectionByFKDrawing;
					break;
			}

			return coll;
		}

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Builds eight descriptors, one per zero-to-many collection, each with a blank child
			// entity; the two link collections filled by Associate/Dissociate are not listed.
			List<esPropertyDescriptor> props = new List<esPropertyDescriptor>();
			props.Add(new esPropertyDescriptor(this, "CablesDrawingsCablesCollectionByDrawingID", typeof(CablesDrawingsCablesCollection), new CablesDrawingsCables()));
			props.Add(new esPropertyDescriptor(this, "DrawingRevisionsCollectionByDrawingID", typeof(DrawingRevisionsCollection), new DrawingRevisions()));
			props.Add(new esPropertyDescriptor(this, "OrphanedCablesCollectionByFKDrawing", typeof(OrphanedCablesCollection), new OrphanedCables()));
			props.Add(new esPropertyDescriptor(this, "OrphanedSystemsCollectionByFKDrawing", typeof(OrphanedSystemsCollection), new OrphanedSystems()));
			props.Add(new esPropertyDescriptor(this, "SysnamesDrawingsSysnamesCollectionByDrawingID", typeof(SysnamesDrawingsSysnamesCollection), new SysnamesDrawingsSysnames()));
			props.Add(new esPropertyDescriptor(this, "TodoListCollectionByFKDrawings", typeof(TodoListCollection), new TodoList()));
			props.Add(new esPropertyDescriptor(this, "UnassignedCablesCollectionByFKDrawing", typeof(UnassignedCablesCollection), new UnassignedCables()));
			props.Add(new esPropertyDescriptor(this, "UnassignedSystemsCollectionByFKDrawing", typeof(UnassignedSystemsCollection), new UnassignedSystems()));
			return props;
		}
		

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// during hierarchical PreSave.
		/// </summary>
		override protected void ApplyPreSaveKeys()
		{
			// Deleted drawings skip this. Otherwise ProjectID takes the held ProjectInfo's key, so
			// a key that entity received while saving reaches this row.
			if(!this.es.IsDeleted && _UpToProjectInfoByProjectID != null)
			{
				this.ProjectID = _UpToProjectInfoByProjectID.ProejctInfoGUID;
			}
		}

		/// <summary>
		/// Sets the property only on rows in the added state; loaded, modified and deleted rows
		/// keep their values. For example, with one loaded and two new rows, only the two new rows
		/// change.
		/// </summary>
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach (esEntity obj in coll)
			{
				if (obj.es.IsAdded)
				{
					obj.SetProperty(key, value);
				}
			}
		}

		/// <summary>
		/// Used internally for updating post-save FK properties.
		/// </summary>
		override protected void ApplyPostSaveKeys()
		{		
			// Runs over the collections that exist, including both link collections, and sets each
			// child's foreign key property to this drawing's DrawingGUID.
			if(_CablesDrawingsCablesCollection != null)
			{
				Apply(_CablesDrawingsCablesCollection, "DrawingID", this.DrawingGUID);
			}
			if(_CablesDrawingsCablesCollectionByDrawingID != null)
			{
				Apply(_CablesDrawingsCablesCollectionByDrawingID, "DrawingID", this.DrawingGUID);
			}
			if(_DrawingRevisionsCollectionByDrawingID != null)
			{
				Apply(_DrawingRevisionsCollectionByDrawingID, "DrawingID", this.DrawingGUID);
			}
			if(_OrphanedCablesCollectionByFKDrawing != null)
			{
				Apply(_OrphanedCablesCollectionByFKDrawing, "FKDrawing", this.DrawingGUID);
			}
			if(_OrphanedSystemsCollectionByFKDrawing != null)
			{
				Apply(_OrphanedSystemsCollectionByFKDrawing, "FKDrawing", this.DrawingGUID);
			}
			if(_SysnamesDrawingsSysnamesCollection != null)
			{
				Apply(_SysnamesDrawingsSysnamesCollection, "DrawingID", this.DrawingGUID);
			}
			if(_SysnamesDrawingsSysnamesCollectionByDrawingID != null)
			{
				Apply(_SysnamesDrawingsSysnamesCollectionByDrawingID, "DrawingID", this.DrawingGUID);
			}
			if(_TodoListCollectionByFKDrawings != null)
			{
				// Uses the property name FKDrawings here, while the prefetch map and fks entry use
				// the column name FK_Drawings.
				Apply(_TodoListCollectionByFKDrawings, "FKDrawings", this.DrawingGUID);
			}
			if(_UnassignedCablesCollectionByFKDrawing != null)
			{
				Apply(_UnassignedCablesCollectionByFKDrawing, "FKDrawing", this.DrawingGUID);
			}
			if(_UnassignedSystemsCollectionByFKDrawing != null)
			{
				Apply(_UnassignedSystemsCollectionByFKDrawing, "FKDrawing", this.DrawingGUID);
			}
		}

		/// <summary>
		/// Gets a Drawings object by DrawingPath
		/// </summary>
		public Drawings GetFromFilePath(string pathAndName)
		{
			// Adds the filter to this entity's own Query and loads into this instance, so on a
			// match this object becomes that drawing and is returned; with no match it returns
			// null. Case matching follows the database comparison.
			this.Query.Where(this.Query.DrawingPath == pathAndName);
			
			if(this.Query.Load())
			{
				return this;
			}
			
			return null;
		}
		
		public override string ToString ()
		{
			// Returns DrawingName as stored, which may be null.
			return DrawingName;
		}
		
		/// <summary>
		/// Non-Drawings objects and null give false. Two drawings are equal when both paths are
		/// null or empty, or when both are present and match after ToLower; for example,
		/// "C:\Plans\A.DWG" equals "c:\plans\a.dwg", and "" equals null.
		/// </summary>
		public override bool Equals(object obj)
		{
			Drawings drawing = obj as Drawings;
			
			if(drawing == null)
				return false;
			
			if (string.IsNullOrEmpty(drawing.DrawingPath) && string.IsNullOrEmpty(this.DrawingPath))
				return true;
			
			// This check and the next return false when exactly one path is empty, so ToLower
			// below is reached only when both paths have text.
			if (string.IsNullOrEmpty(drawing.DrawingPath) && !string.IsNullOrEmpty(this.DrawingPath))
				return false;
			
			if (!string.IsNullOrEmpty(drawing.DrawingPath) && string.IsNullOrEmpty(this.DrawingPath))
				return false;
			
			// ToLower uses the current culture for this comparison.
			if (drawing.DrawingPath.ToLower() == this.DrawingPath.ToLower())
				return true;
			
			return false;
		}
		
	}
}
