using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType("BOMMaster")]
	[global::System.Runtime.Serialization.DataContract]
	[global::System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.BOMMaster))]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public class BOMMaster : esBOMMaster
	{
		/// <summary>
		/// Sets each of the twelve UserBool flags to false before the entity is used.
		/// </summary>
		public BOMMaster() 
		{
			this.UserBool1 = false;
			this.UserBool2 = false;
			this.UserBool3 = false;
			this.UserBool4 = false;
			this.UserBool5 = false;
			this.UserBool6 = false;
			this.UserBool7 = false;
			this.UserBool8 = false;
			this.UserBool9 = false;
			this.UserBool10 = false;
			this.UserBool11 = false;
			this.UserBool12 = false;
		}
		/// <summary>
		/// The as-cast gives null when the entity is in no collection or in one of another type,
		/// and then no tombstone is written. A tombstone holds the local clock time, this row's key
		/// and a fresh Guid of its own.
		/// </summary>
		public override void MarkAsDeleted(){
			var coll = base.GetCollection() as BOMMasterCollection;
			
			if(coll != null)
			{
				var deleted = coll.GetTombstonesCollection().AddNew();
				deleted.DeletedDate = DateTime.Now;
				deleted.DeletedPK = this.BomMasterGUID;
				deleted.Id = Guid.NewGuid();
	
			} 
			// Runs whether or not a tombstone was written, so the entity is marked deleted in both
			// cases.
			base.MarkAsDeleted();
		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		public override esEntity CreateInstance()
		{
			return new BOMMaster();
		}
		
		#region Static Quick Access Methods
		/// <summary>
		/// Builds an entity that has only its key set. AcceptChanges makes it an existing,
		/// unchanged row rather than a new one, so MarkAsDeleted and Save then delete by key. It
		/// belongs to no collection, so no tombstone is recorded.
		/// </summary>
		public static void Delete(Guid bomMasterGUID) {
			BOMMaster entity = new BOMMaster();
			entity.BomMasterGUID = bomMasterGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same as the overload above, but passes sqlAccessType on to Save.
		/// </summary>
		public static void Delete(Guid bomMasterGUID, esSqlAccessType sqlAccessType) {
			BOMMaster entity = new BOMMaster();
			entity.BomMasterGUID = bomMasterGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
		
		
		public static implicit operator BOMMasterProxyStub(BOMMaster entity)
		{
			return new BOMMasterProxyStub(entity);
		}		
		#region esPrefetchParameters
				
		/// <summary>
		/// Describes the link to the framework: the child column FK_BOMMaster is matched to the
		/// parent's BomMasterGUID, and the delegate builds the join.
		/// </summary>
		public static esPrefetchMap Prefetch_DocumentsCollectionByFKBOMMaster
		{
			get
			{
				return new esPrefetchMap()
				{
					PrefetchDelegate = DocumentsCollectionByFKBOMMaster_Delegate,
					PropertyName = "DocumentsCollectionByFKBOMMaster",
					MyColumnName = "FK_BOMMaster",
					ParentColumnName = "BomMasterGUID",
					IsMultiPartKey = false
				};
			}
		}
		// Foreign Key Name - FK_BOMMaster
		// Prefetch : DocumentsCollectionByFKBOMMaster		
		private static void DocumentsCollectionByFKBOMMaster_Delegate(esPrefetchParameters data)
        {
			// Each call joins one more parent alias onto the root query. The first call creates
			// the Documents query and makes it Root. Setting You to the parent lets the next level
			// join onto this one.
			BOMMasterQuery parent = new BOMMasterQuery(data.NextAlias());
			DocumentsQuery me = data.You != null ? data.You as DocumentsQuery : new DocumentsQuery(data.NextAlias());
	
			if (data.Root == null)
				data.Root = me;
			
			data.Root.InnerJoin(parent).On
			(
				parent.BomMasterGUID == me.FKBOMMaster
			);
			
			data.You = parent;
        }
        
		[System.Xml.Serialization.XmlIgnore]
	    public DocumentsCollection DocumentsCollectionByFKBOMMaster
	    {
	        get
	        {
	            // The collection is built once and cached. It takes the same connection name as
	            // this entity. Rows are queried only when the key has a value and lazy loading is
	            // on, so an entity with no key gets an empty collection.
	            if(this._DocumentsCollectionByFKBOMMaster == null)
	            {
	                this._DocumentsCollectionByFKBOMMaster = new DocumentsCollection();
	                this._DocumentsCollectionByFKBOMMaster.es.Connection.Name = this.es.Connection.Name;
                    this.SetPostSave("DocumentsCollectionByFKBOMMaster", this._DocumentsCollectionByFKBOMMaster);
				
					if(this.BomMasterGUID.HasValue)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
               		 		this._DocumentsCollectionByFKBOMMaster.Query.Where(this._DocumentsCollectionByFKBOMMaster.Query.FKBOMMaster == this.BomMasterGUID);
							this._DocumentsCollectionByFKBOMMaster.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._DocumentsCollectionByFKBOMMaster.fks.Add(DocumentsMetadata.ColumnNames.FKBOMMaster, this.BomMasterGUID);
					}
	            }
	
	            return this._DocumentsCollectionByFKBOMMaster;
	        }
			
			set
			{
				// Accepts only null. Clearing drops the cached collection and its post-save
				// registration, so the next get builds and loads it again.
				if(value != null) throw new Exception("'value' Must be null");

				if(this._DocumentsCollectionByFKBOMMaster != null) 
				{ 
					this.RemovePostSave("DocumentsCollectionByFKBOMMaster"); 
					this._DocumentsCollectionByFKBOMMaster = null;
					
					this.OnPropertyChanged("DocumentsCollectionByFKBOMMaster");
				}
			}
	    }
				
		public static esPrefetchMap Prefetch_TodoListCollectionByFKBOMMaster
		{
			get
			{
				return new esPrefetchMap()
				{
					PrefetchDelegate = TodoListCollectionByFKBOMMaster_Delegate,
					PropertyName = "TodoListCollectionByFKBOMMaster",
					MyColumnName = "FK_BOMMaster",
					ParentColumnName = "BomMasterGUID",
					IsMultiPartKey = false
				};
			}
		}
		// Foreign Key Name - FK_BOMMaster
		// Prefetch : TodoListCollectionByFKBOMMaster		
		private static void TodoListCollectionByFKBOMMaster_Delegate(esPrefetchParameters data)
        {
			BOMMasterQuery parent = new BOMMasterQuery(data.NextAlias());
			TodoListQuery me = data.You != null ? data.You as TodoListQuery : new TodoListQuery(data.NextAlias());
	
			if (data.Root == null)
				data.Root = me;
			
			data.Root.InnerJoin(parent).On
			(
				parent.BomMasterGUID == me.FKBOMMaster
			);
			
			data.You = parent;
        }
        
		[System.Xml.Serialization.XmlIgnore]
	    public TodoListCollection TodoListCollectionByFKBOMMaster
	    {
	        get
	        {
	            // Lazy build and load, following the same rules as
	            // DocumentsCollectionByFKBOMMaster.
	            if(this._TodoListCollectionByFKBOMMaster == null)
	            {
	                this._TodoListCollectionByFKBOMMaster = new TodoListCollection();
	                this._TodoListCollectionByFKBOMMaster.es.Connection.Name = this.es.Connection.Name;
                    this.SetPostSave("TodoListCollectionByFKBOMMaster", this._TodoListCollectionByFKBOMMaster);
				
					if(this.BomMasterGUID.HasValue)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
               		 		this._TodoListCollectionByFKBOMMaster.Query.Where(this._TodoListCollectionByFKBOMMaster.Query.FKBOMMaster == this.BomMasterGUID);
							this._TodoListCollectionByFKBOMMaster.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._TodoListCollectionByFKBOMMaster.fks.Add(TodoListMetadata.ColumnNames.FKBOMMaster, this.BomMasterGUID);
					}
	            }
	
	            return this._TodoListCollectionByFKBOMMaster;
	        }
			
			set
			{
				// Null-only reset, as for the Documents collection.
				if(value != null) throw new Exception("'value' Must be null");

				if(this._TodoListCollectionByFKBOMMaster != null) 
				{ 
					this.RemovePostSave("TodoListCollectionByFKBOMMaster"); 
					this._TodoListCollectionByFKBOMMaster = null;
					
					this.OnPropertyChanged("TodoListCollectionByFKBOMMaster");
				}
			}
	    }
		
		#endregion
		
		#region esPrefetchProperties
		
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;

			// Returns the property getter's collection, so prefetched rows fill the same cached
			// instance. Any other name returns null.
			switch (name)
			{
				case "DocumentsCollectionByFKBOMMaster":
						coll = this.DocumentsCollectionByFKBOMMaster;
						break;
				case "TodoListCollectionByFKBOMMaster":
						coll = this.TodoListCollectionByFKBOMMaster;
						break;
			}
			return coll;
		}

		protected override System.Collections.Generic.List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			// Lists both child collections, each with an empty sample entity of its element type.
			return new System.Collections.Generic.List<esPropertyDescriptor>()
			{

				new esPropertyDescriptor(this, "DocumentsCollectionByFKBOMMaster", typeof(DocumentsCollection), new Documents()),
				new esPropertyDescriptor(this, "TodoListCollectionByFKBOMMaster", typeof(TodoListCollection), new TodoList())
			};
		}
		#endregion
		

		#region ApplyPreSaveKeys
		
		/// <summary>
		/// Only entities in the Added state get the value; rows that already exist keep their
		/// stored key.
		/// </summary>
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach(esEntity e in coll)
			{
				if(e.es.IsAdded)
					e.SetProperty(key, value);
			}
		}
		
		protected override void ApplyPostSaveKeys()
		{
			if(this._DocumentsCollectionByFKBOMMaster != null)
			{
				this.Apply(this._DocumentsCollectionByFKBOMMaster, "FKBOMMaster", this.BomMasterGUID);
			}

			if(this._TodoListCollectionByFKBOMMaster != null)
			{
				this.Apply(this._TodoListCollectionByFKBOMMaster, "FKBOMMaster", this.BomMasterGUID);
			}

		}
		#endregion			


		#region Private Collection Members
		
		/// <summary>
		/// These fields stay null until the matching getter first runs; the setters reset them to
		/// null.
		/// </summary>
		private DocumentsCollection _DocumentsCollectionByFKBOMMaster;
		private TodoListCollection _TodoListCollectionByFKBOMMaster;
		#endregion	
	}
	
	
	
}
