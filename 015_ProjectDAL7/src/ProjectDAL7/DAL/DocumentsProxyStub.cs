using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("DocumentsProxyStub")]
	public class DocumentsProxyStub
	{
		/// <summary>
		/// Do not call.  Used by the provider for serialization.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		public Documents entity;
		
		#region Private Methods
		/// <summary>
		/// Do not call.  Gets the row state of the object.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				switch( value )
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
				}
			}
		}
		#endregion
	
		#region EntityRowProxyStub
		/// <summary>
		/// Default constructor, initialized the entity.
		/// </summary>
		public DocumentsProxyStub()
		{		
			this.theEntity = this.entity = new Documents();
		}

		/// <summary>
		/// Initializes the entity with a Documents.
		/// </summary>
		/// <param name="obj">A Documents as an Object.</param>
		public DocumentsProxyStub(Documents obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Initializes the entity with a Documents.
		/// </summary>
		/// <param name="obj">A Documents as an Object.</param>
		/// <param name="dirtyColumnsOnly">The entity only contains dirty columns, the rest were filtered out.</param>
		public DocumentsProxyStub(Documents obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Do not call.  Converts this proxy to its underling Documents object.
		/// </summary>
		public static implicit operator Documents(DocumentsProxyStub entity)
		{
			return entity.Entity;
		}
		#endregion

		/// <summary>
		/// Do not call.  Gets the type of the underlying EntitySpaces EntityRow.
		/// </summary>
		/// <returns>A System.Type object.</returns>
		public System.Type GetEntityType()
		{
			return typeof(Documents);
		}

		#region Properties
					
		/// <summary>
		/// Maps to Documents.PK_Doc.
		///</summary>
		public System.Nullable<System.Guid> PKDoc
		{
			set { Entity.PKDoc = value; }
			get 
			{ 
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue(DocumentsMetadata.ColumnNames.PKDoc);

				return this.Entity.PKDoc; 
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_Others.
		///</summary>
		public System.Nullable<System.Guid> FKOthers
		{
			set { Entity.FKOthers = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKOthers))
					return Entity.FKOthers;
				else
					return null;
			}
		}

		/// <summary>
		/// Maps to Documents.Name.
		///</summary>
		public System.String Name
		{
			set { Entity.Name = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.Name))
					return Entity.Name;
				else
					return null;
			}
		}

		/// <summary>
		/// Maps to Documents.Description.
		///</summary>
		public System.String Description
		{
			set { Entity.Description = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.Description))
					return Entity.Description;
				else
					return null;
			}
		}

		/// <summary>
		/// Maps to Documents.Origin.
		///</summary>
		public System.String Origin
		{
			set { Entity.Origin = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.Origin))
					return Entity.Origin;
				else
					return null;
			}
		}

		/// <summary>
		/// Maps to Documents.CreatedBy.
		///</summary>
		public System.String CreatedBy
		{
			set { Entity.CreatedBy = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.CreatedBy))
					return Entity.CreatedBy;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.CreatedOn.
		///</summary>
		public System.Nullable<System.DateTime> CreatedOn
		{
			set { Entity.CreatedOn = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.CreatedOn))
					return Entity.CreatedOn;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.ModifiedOn.
		///</summary>
		public System.Nullable<System.DateTime> ModifiedOn
		{
			set { Entity.ModifiedOn = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.ModifiedOn))
					return Entity.ModifiedOn;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.DocumentBlob.
		///</summary>
		public System.Byte[] DocumentBlob
		{
			set { Entity.DocumentBlob = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.DocumentBlob))
					return Entity.DocumentBlob;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_Cables.
		///</summary>
		public System.Nullable<System.Guid> FKCables
		{
			set { Entity.FKCables = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKCables))
					return Entity.FKCables;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_Circuits.
		///</summary>
		public System.Nullable<System.Guid> FKCircuits
		{
			set { Entity.FKCircuits = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKCircuits))
					return Entity.FKCircuits;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_Customers.
		///</summary>
		public System.Nullable<System.Guid> FKCustomers
		{
			set { Entity.FKCustomers = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKCustomers))
					return Entity.FKCustomers;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_NamedPaths.
		///</summary>
		public System.Nullable<System.Guid> FKNamedPaths
		{
			set { Entity.FKNamedPaths = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKNamedPaths))
					return Entity.FKNamedPaths;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_SalesMasterData.
		///</summary>
		public System.Nullable<System.Guid> FKSalesMasterData
		{
			set { Entity.FKSalesMasterData = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKSalesMasterData))
					return Entity.FKSalesMasterData;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_Systems.
		///</summary>
		public System.Nullable<System.Guid> FKSystems
		{
			set { Entity.FKSystems = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKSystems))
					return Entity.FKSystems;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_WorkOrder.
		///</summary>
		public System.Nullable<System.Guid> FKWorkOrder
		{
			set { Entity.FKWorkOrder = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKWorkOrder))
					return Entity.FKWorkOrder;
				else
					return null;
			}
		}
					
		/// <summary>
		/// Maps to Documents.FK_BOMMaster.
		///</summary>
		public System.Nullable<System.Guid> FKBOMMaster
		{
			set { Entity.FKBOMMaster = value; }
			get 
			{ 
				if (this.IncludeColumn(DocumentsMetadata.ColumnNames.FKBOMMaster))
					return Entity.FKBOMMaster;
				else
					return null;
			}
		}


		/// <summary>
		/// Do not call.  Used by EntitySpaces for serialization.
		/// </summary>
		public string esRowState
		{
			set { this.TheRowState = value; }
			get { return this.TheRowState; }
		}
		
	
		public List<string> ModifiedColumns
		{
			get { return Entity.es.ModifiedColumns; }
			set { Entity.es.ModifiedColumns.AddRange(value); }
		}
		
		/// <summary>
		/// Do not call.  Used for custom proxy collections to gain access to
		/// the underlying row.
		/// </summary>
		[XmlIgnore()]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// Do not call.  Used to serialize the extra columns.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extras = this.Entity.GetExtraColumns();
				DictionaryEntry[] entries = new DictionaryEntry[extras.Count];

				int i = 0;
				foreach(KeyValuePair<string, object> kp in extras)
				{
					DictionaryEntry d = new DictionaryEntry();
					d.Key = kp.Key;
					d.Value = kp.Value;
					entries[i] = d;
					i++;
				}

				return entries;
			}
			set
			{
				Dictionary<string, object> extras = new Dictionary<string, object>();

				for(int i = 0; i < value.Length; i++)	
				{
					extras.Add( (string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(extras);
			}
		}
		
		/// <summary>
		/// Do not call.  Used by EntitySpaces for serialization.
		/// </summary>
		[XmlIgnore]
		public Documents Entity
		{
			get
			{
				if(this.entity == null)
				{
					this.theEntity = this.entity = new Documents();
				}
				
				return this.entity;
			}
			
			set{this.theEntity = this.entity = value;}    
		}	
		#endregion
				
		#region Private Variables
		
		/// <summary>
		/// Do not call.  Used by the EntitySpaces proxy.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		/// <summary>
		/// Do not cal.  Used by the EntitySpaces proxy.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		protected esEntity theEntity;
		
		#endregion		

		#region Private Methods

		/// <summary>
		/// Do not call.  Used by proxy to filter out columns.
		/// </summary>
		/// <param name="columnName">Name of the column to determine if it's in the ModifiedColumns collection.</param>
		/// <returns>True if the column is to serialize, false otherwise.</returns>
		protected Boolean IncludeColumn(string columnName)
		{
			bool include = false;
						
			if ( this.dirtyColumnsOnly )
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
					include = true;
			}
			else if (!theEntity.es.IsDeleted)
			{
				include = true;
			}

			return include;
		}
	
		#endregion
	}

	#region EntityRowCollectionProxyStub
	/// <summary>
	/// Do not call.  Used by EntitySpaces for serialization.
	/// </summary>
	[Serializable]
	[XmlType("DocumentsCollectionProxyStub")]
	public class DocumentsCollectionProxyStub 
	{
		/// <summary>
		/// Do not call.  Used by the proxy to construct the collection.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private DocumentsCollection _coll;

		/// <summary>
		/// The proxied entities.
		/// </summary>
		public List<DocumentsProxyStub> Collection = new List<DocumentsProxyStub>();
		
		/// <summary>
		/// Do not call.  This is the constructor used by EntitySpaces.
		/// </summary>
		protected DocumentsCollectionProxyStub()
		{				
		}

		/// <summary>
		/// Do not call.  Create a DocumentsCollection in an efficient manner.
		/// </summary>
		public DocumentsCollectionProxyStub(esEntityCollection<Documents> coll) : this(coll, false, false)
		{
		}

		/// <summary>
		/// Do not call.  Create a DocumentsCollection in an efficient manner.
		/// </summary>
		/// <param name="coll">The entity collection to proxy.</param>
		/// <param name="dirtyRowsOnly">Saves the state of only the dirty rows.</param>
		public DocumentsCollectionProxyStub(esEntityCollection<Documents> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		#region Conversion Operation
		/// <summary>
		/// Do not call.  Converts to underlying EntityCollection.
		/// </summary>
		public static implicit operator DocumentsCollection(DocumentsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion

		/// <summary>
		/// Do not call.  Gets the type of the underlying EntitySpaces EntityRow.
		/// </summary>
		/// <returns>A System.Type object.</returns>
		public System.Type GetEntityType()
		{
			return typeof(Documents);
		}

		/// <summary>
		/// Do not call.  This is the main constructor that sets the _coll member to a valid DocumentsCollection.
		/// </summary>
		/// <param name="coll">The entity collection to proxy.</param>
		/// <param name="dirtyRowsOnly">Saves the state of only the dirty rows.</param>
		/// <param name="dirtyColumnsOnly">Saves the state of only the dirty columns, RowState will still Insert, Delete, Update.</param>
		public DocumentsCollectionProxyStub(esEntityCollection<Documents> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(Documents entity in coll)
			{
				switch(entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if ( !dirtyRowsOnly )							
							this.Collection.Add(new DocumentsProxyStub(entity, dirtyColumnsOnly));						
						break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new DocumentsProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}

			if ( coll.es.DeletedEntities != null )
			{
				foreach(Documents entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new DocumentsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Do not call.  Constructs and returns the underling collection.
		/// </summary>
		/// <returns></returns>
		public DocumentsCollection GetCollection()
		{
			if ( this._coll == null )
			{
				this._coll = new DocumentsCollection();
				
				foreach(DocumentsProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			
			return this._coll;
		}
	}
	#endregion
	
}
