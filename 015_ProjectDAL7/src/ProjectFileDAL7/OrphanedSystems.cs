using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.ComponentModel.Design;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	#region OrphanedSystemsProxyStub Class
	/// <summary>
	/// Serves as a proxy stub for the Entity <see cref="OrphanedSystems"/>. This is a serialization helper to be used when exchanging data entity
	/// via remotable interfaces or web services.
	/// </summary>
	[Serializable]
	[XmlType("OrphanedSystemsProxyStub")]
	
	public class OrphanedSystemsProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// Default constructor for serialization needs.
		/// </summary>
		public OrphanedSystemsProxyStub()
		{
			this.theEntity = this.entity = new OrphanedSystems();
		}
		
		/// <summary>
		/// Constructs the proxy from a OrphanedSystems instance.
		/// </summary>
		/// <param name="obj">A valid instance of <see cref="OrphanedSystems"/>.</param>
		public OrphanedSystemsProxyStub(OrphanedSystems obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// Constructs the proxy from a OrphanedSystems instance with an option to
		/// only consider transmittal of columns marked as dirty.
		/// </summary>
		/// <param name="obj">A valid instance of <see cref="OrphanedSystems"/>.</param>
		/// <param name="dirtyColumnsOnly">True to only include dirty columns.</param>
		public OrphanedSystemsProxyStub(OrphanedSystems obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion
		
		#region Conversion Implicit Operators
		
		/// <summary>
		/// Returns the Entity from the Proxy.
		/// </summary>
		/// <param name="entity">A valid instance of <see cref="OrphanedSystemsProxyStub"/>.</param>
		/// <returns>A OrphanedSystems instance.</returns>
		public static implicit operator OrphanedSystems(OrphanedSystemsProxyStub entity)
		{
			return entity.Entity;
		}
		#endregion
		
		#region GetEntityType Method

		/// <summary>
		/// Returns the type of underlying entity represented as a Type object.
		/// </summary>
		public Type GetEntityType()
		{
			return typeof(OrphanedSystems);
		}
		#endregion
		
		#region Properties
		#region SysNameGUID

		/// <summary>
		/// Maps to OrphanedSystems.SysNameGUID
		/// </summary>
		public System.Guid? SysNameGUID
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue(OrphanedSystemsMetadata.ColumnNames.SysNameGUID);
				else
					return this.Entity.SysNameGUID;
			}
			set { this.Entity.SysNameGUID = value; }
		}
		#endregion

		#region FKDrawing

		/// <summary>
		/// Maps to OrphanedSystems.FKDrawing
		/// </summary>
		public System.Guid? FKDrawing
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.FKDrawing) )
					return this.Entity.FKDrawing;
				else
					return null;
			}
			set { this.Entity.FKDrawing = value; }
		}
		#endregion

		#region FigureHandle

		/// <summary>
		/// Maps to OrphanedSystems.FigureHandle
		/// </summary>
		public System.String FigureHandle
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.FigureHandle) )
					return this.Entity.FigureHandle;
				else
					return null;
			}
			set { this.Entity.FigureHandle = value; }
		}
		#endregion

		#region SysName

		/// <summary>
		/// Maps to OrphanedSystems.SysName
		/// </summary>
		public System.String SysName
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.SysName) )
					return this.Entity.SysName;
				else
					return null;
			}
			set { this.Entity.SysName = value; }
		}
		#endregion

		#region QualifiedLocation

		/// <summary>
		/// Maps to OrphanedSystems.QualifiedLocation
		/// </summary>
		public System.String QualifiedLocation
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.QualifiedLocation) )
					return this.Entity.QualifiedLocation;
				else
					return null;
			}
			set { this.Entity.QualifiedLocation = value; }
		}
		#endregion

		#region Manufacturer

		/// <summary>
		/// Maps to OrphanedSystems.Manufacturer
		/// </summary>
		public System.String Manufacturer
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.Manufacturer) )
					return this.Entity.Manufacturer;
				else
					return null;
			}
			set { this.Entity.Manufacturer = value; }
		}
		#endregion

		#region EquipmentName

		/// <summary>
		/// Maps to OrphanedSystems.EquipmentName
		/// </summary>
		public System.String EquipmentName
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.EquipmentName) )
					return this.Entity.EquipmentName;
				else
					return null;
			}
			set { this.Entity.EquipmentName = value; }
		}
		#endregion

		#region EntityType

		/// <summary>
		/// Maps to OrphanedSystems.EntityType
		/// </summary>
		public System.String EntityType
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.EntityType) )
					return this.Entity.EntityType;
				else
					return null;
			}
			set { this.Entity.EntityType = value; }
		}
		#endregion

		#region CurrentProjectRevision

		/// <summary>
		/// Maps to OrphanedSystems.CurrentProjectRevision
		/// </summary>
		public System.String CurrentProjectRevision
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.CurrentProjectRevision) )
					return this.Entity.CurrentProjectRevision;
				else
					return null;
			}
			set { this.Entity.CurrentProjectRevision = value; }
		}
		#endregion

		#region CreatedOn

		/// <summary>
		/// Maps to OrphanedSystems.CreatedOn
		/// </summary>
		public System.DateTime? CreatedOn
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.CreatedOn) )
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set { this.Entity.CreatedOn = value; }
		}
		#endregion

		#region ModifiedOn

		/// <summary>
		/// Maps to OrphanedSystems.ModifiedOn
		/// </summary>
		public System.DateTime? ModifiedOn
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.ModifiedOn) )
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set { this.Entity.ModifiedOn = value; }
		}
		#endregion

		#region OrphanedAt

		/// <summary>
		/// Maps to OrphanedSystems.OrphanedAt
		/// </summary>
		public System.String OrphanedAt
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.OrphanedAt) )
					return this.Entity.OrphanedAt;
				else
					return null;
			}
			set { this.Entity.OrphanedAt = value; }
		}
		#endregion

		#region ErrorMessage

		/// <summary>
		/// Maps to OrphanedSystems.ErrorMessage
		/// </summary>
		public System.String ErrorMessage
		{
			get
			{
				if( this.IncludeColumn(OrphanedSystemsMetadata.ColumnNames.ErrorMessage) )
					return this.Entity.ErrorMessage;
				else
					return null;
			}
			set { this.Entity.ErrorMessage = value; }
		}
		#endregion

		#region esRowState

		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}		
		#endregion
		#endregion
		
		#region ExtraColumns

		/// <summary>
		///  Use this property to add additional columns to the Xml called esExtraColumns.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get { Dictionary<string, object> d = this.Entity.GetExtraColumns(); DictionaryEntry[] entries = new DictionaryEntry[d.Count]; int i = 0; foreach(KeyValuePair<string, object> entry in d) {entries[i++] = new DictionaryEntry(entry.Key, entry.Value);}return entries;}
			set { Dictionary<string, object> dd = new System.Collections.Generic.Dictionary<string, object>(); foreach (DictionaryEntry entry in value) {dd.Add((String)entry.Key, entry.Value);} this.Entity.SetExtraColumns(dd); }
		}		
		#endregion

		#region Protecteds
		
		[NonSerialized][XmlIgnore] [CLSCompliant(false)] public OrphanedSystems entity;
		[NonSerialized][XmlIgnore] [CLSCompliant(false)] protected esEntity theEntity;
		[NonSerialized][XmlIgnore] protected bool dirtyColumnsOnly;
		[XmlIgnore]
		public OrphanedSystems Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new OrphanedSystems();	
		
				return this.entity;
			}
			set{ this.theEntity = this.entity = value; }
		}
		protected string TheRowState
		
		{
		    get { return this.theEntity.es.RowState.ToString(); }
		    set
		    {
		        switch (value)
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
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null)
					if(this.theEntity.es.ModifiedColumns.Contains(columnName))
						include = true;
			}
			else if(!this.theEntity.es.IsDeleted)
				include = true;
			
			return include;
		}
		#endregion
	}
	#endregion
	
	#region OrphanedSystemsCollectionProxyStub Class
	/// <summary>
	/// Serves as a collecion proxy stub for a collecion of OrphanedSystemsCollection.
	/// </summary>
	[Serializable]
	[XmlType("OrphanedSystemsCollectionProxyStub")]
	public class OrphanedSystemsCollectionProxyStub
	{
		#region Constructors
		
		/// <summary>
		/// Default Ctor.
		/// </summary>
		protected OrphanedSystemsCollectionProxyStub()
		{
		}
		
		/// <summary>
		/// Constructs the proxy from a esEntityCollection instance.
		/// </summary>
		/// <param name="coll">esEntityCollection instance.</param>
		public OrphanedSystemsCollectionProxyStub(esEntityCollection<OrphanedSystems> coll)
			: this(coll, false, false)
		{
		}
		
		/// <summary>
		/// Constructs the proxy from a esEntityCollection instance.
		/// </summary>
		/// <param name="coll">esEntityCollection instance.</param>
		/// <param name="dirtyRowsOnly">True to only include dirty columns.</param>
		public OrphanedSystemsCollectionProxyStub(esEntityCollection<OrphanedSystems> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}
		#endregion
		
		#region Conversion Implicit Operators
		
		/// <summary>
		/// Returns the Collection from the Proxy.
		/// </summary>
		/// <param name="proxyStubCollection">A valid instance of <see cref="OrphanedSystemsCollectionProxyStub"/>.</param>
		/// <returns>A OrphanedSystemsCollection instance.</returns>
		public static implicit operator OrphanedSystemsCollection(OrphanedSystemsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		#endregion
		
		#region GetEntityType Method
		/// <summary>
		/// Returns the type of underlying entities represented as a Type object.
		/// </summary>
		public Type GetEntityType()
		{
			return typeof(OrphanedSystems);
		}
		#endregion
		
		#region Constructor
		public OrphanedSystemsCollectionProxyStub(esEntityCollection<OrphanedSystems> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(OrphanedSystems entity in coll)
			{
				switch(entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new OrphanedSystemsProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if(!dirtyRowsOnly)
							this.Collection.Add(new OrphanedSystemsProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}

			//Include deleted entities, if any
			if (coll.es.DeletedEntities != null)
			{
				foreach (OrphanedSystems entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new OrphanedSystemsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion
		
		#region GetCollection Method
		public OrphanedSystemsCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new OrphanedSystemsCollection();
				foreach(OrphanedSystemsProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}
			return this._coll;
		}
		#endregion

		#region Public Fields
		public List<OrphanedSystemsProxyStub> Collection = new List<OrphanedSystemsProxyStub>();
		#endregion

		#region Protecteds
		[NonSerialized][XmlIgnore] OrphanedSystemsCollection _coll;
		#endregion
	}
	#endregion

}
