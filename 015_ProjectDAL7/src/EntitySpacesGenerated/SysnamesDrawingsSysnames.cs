using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	#region SysnamesDrawingsSysnamesProxyStub

	/// <summary>
	/// <para>Encapsulates the 'SysNames_Drawings_SysNames' table</para>
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType( TypeName = "SysnamesDrawingsSysnamesProxyStub" )]
	public class SysnamesDrawingsSysnamesProxyStub
	{
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public SysnamesDrawingsSysnames entity;

		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]	
		[System.CLSCompliant(false)]
		protected esEntity theEntity = null;

		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]		
		protected bool dirtyColumnsOnly = false;

		#region Constructors
		
		/// <summary>
		/// Default Constructor 
		/// </summary>
		public SysnamesDrawingsSysnamesProxyStub()
		{
			this.theEntity = this.entity = new SysnamesDrawingsSysnames();
		}
		
		/// <summary>
		/// Constructor which takes the entity that will be wrapped by this DTO class
		/// </summary> 
		public SysnamesDrawingsSysnamesProxyStub(SysnamesDrawingsSysnames obj)
		{
			this.theEntity = this.entity = obj;		
		}
		
		/// <summary>
		/// Constructor which takes the entity that will be wrapped by this DTO class
		/// </summary> 
		/// <param name="dirtyColumnsOnly">pass true if you only want the dirty changes included in the DTO to be returned</param>
		public SysnamesDrawingsSysnamesProxyStub(SysnamesDrawingsSysnames obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion
			 
		#region Conversion Stubs

		public static implicit operator SysnamesDrawingsSysnames(SysnamesDrawingsSysnamesProxyStub entity)
		{
			return entity.Entity;
		}

		/// <summary>
		/// Returns the encapsulated entity type
		/// </summary> 	
		public System.Type GetEntityType()
		{
			return typeof(SysnamesDrawingsSysnames);
		}

		#endregion

		#region Wrapped SysnamesDrawingsSysnames Properties
			
		public System.Nullable<System.Guid> SysDrawSysGUID
		{
			get 
			{ 
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SysDrawSysGUID");
				else
					return (System.Nullable<System.Guid>)Entity.SysDrawSysGUID;
			}
			
			set 
			{
				Entity.SysDrawSysGUID = value;
			}
		}
			
		public System.String FigureHandle
		{
			get 
			{ 	
				if(this.Entity.es.IsDeleted)
					return (System.String)this.Entity.GetOriginalColumnValue("FigureHandle");
				else
					return (System.String)Entity.FigureHandle;
			}
			
			set 
			{
				Entity.FigureHandle = value;
			}
		}
			
		public System.Nullable<System.Guid> DrawingID
		{
			get 
			{ 
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("DrawingID");
				else
					return (System.Nullable<System.Guid>)Entity.DrawingID;
			}
			
			set 
			{
				Entity.DrawingID = value;
			}
		}
			
		public System.Nullable<System.Guid> SysNameID
		{
			get 
			{ 	
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SysNameID");
				else
					return (System.Nullable<System.Guid>)Entity.SysNameID;
			}
			
			set 
			{
				Entity.SysNameID = value;
			}
		}
			
		public System.String SysName
		{
			get 
			{ 
				if(IncludeColumn("SysName"))
					return (System.String)Entity.SysName;
				else
					return null;
			}
			
			set 
			{
				Entity.SysName = value;
			}
		}
			
		public System.String DrawingName
		{
			get 
			{ 
				if(IncludeColumn("DrawingName"))
					return (System.String)Entity.DrawingName;
				else
					return null;
			}
			
			set 
			{
				Entity.DrawingName = value;
			}
		}
			
		public System.String EntityType
		{
			get 
			{ 
				if(IncludeColumn("EntityType"))
					return (System.String)Entity.EntityType;
				else
					return null;
			}
			
			set 
			{
				Entity.EntityType = value;
			}
		}
			
		public System.Nullable<System.DateTime> CreatedOn
		{
			get 
			{ 
				if(IncludeColumn("CreatedOn"))
					return (System.Nullable<System.DateTime>)Entity.CreatedOn;
				else
					return null;
			}
			
			set 
			{
				Entity.CreatedOn = value;
			}
		}
			
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get 
			{ 
				if(IncludeColumn("ModifiedOn"))
					return (System.Nullable<System.DateTime>)Entity.ModifiedOn;
				else
					return null;
			}
			
			set 
			{
				Entity.ModifiedOn = value;
			}
		}
			
		public System.Nullable<System.Guid> RepGUID
		{
			get 
			{ 
				if(IncludeColumn("RepGUID"))
					return (System.Nullable<System.Guid>)Entity.RepGUID;
				else
					return null;
			}
			
			set 
			{
				Entity.RepGUID = value;
			}
		}
		
		#endregion

		#region Protected Properties
		
		public string esRowState
		{
			get
			{
				return TheRowState;
			}
			set
			{
				TheRowState = value;
			}
		}
		
		public List<string> ModifiedColumns
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}
			set
			{
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		#endregion
		
		#region Common Accessor Properties

		/// <summary>
		/// Returns a Dictionary of the extra columns returned by an esDynamicQuery 
		/// </summary> 
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get
			{
				return this.Entity.GetExtraColumns();
			}
			set
			{
				this.Entity.SetExtraColumns(value);
			}
		}

		/// <summary>
		/// Returns a Dictionary of the extra columns returned by an esDynamicQuery 
		/// </summary> 
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]	
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				System.Collections.Generic.Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] entries = new System.Collections.DictionaryEntry[extraColumns.Count];
				
				int i = 0;

				foreach (System.Collections.Generic.KeyValuePair<string, object> kp in extraColumns)
				{
					System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
					entry.Key = kp.Key;
					entry.Value = kp.Value;
					entries[i] = entry;				
					i++;
				}
					
				return entries;
			}
						
			set
			{	
				System.Collections.Generic.Dictionary<string, object> extraColumns = new
					System.Collections.Generic.Dictionary<string, object>();
				
				for (int j = 0; j < value.Length; j++)
				{			
					extraColumns.Add((string)value[j].Key, value[j].Value);
				}
				
				this.Entity.SetExtraColumns(extraColumns);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnames Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new SysnamesDrawingsSysnames();
				
				return this.entity;		
			}
			set
			{
				this.theEntity = this.entity = value; 
			}
		}
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				switch(value)
				{
                    case "Unchanged":
                        this.theEntity.AcceptChanges();
                        break;
                    case "Added":
						{
                            this.theEntity.AcceptChanges();
                            this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							break;
						}
                    case "Modified":
						{
                            this.theEntity.AcceptChanges();
                            this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
							break;
						}
                    case "Deleted":
						{
                            this.theEntity.AcceptChanges();
                            this.theEntity.MarkAsDeleted();
							break;
						}
				}
			}
		}
		
		protected bool IncludeColumn(string columnName)
		{	
			bool include = false;

			if(this.dirtyColumnsOnly)
			{
				if(theEntity.es.ModifiedColumns != null && theEntity.es.ModifiedColumns.Contains(columnName))
					include = true;
			}
			else
			{
				if(!theEntity.es.IsDeleted)
					include = true;
			}
			
			return include;
		}
		
		#endregion
	}
	
	#endregion
	
	#region SysnamesDrawingsSysnamesCollectionProxyStub

	[Serializable]
	[System.Xml.Serialization.XmlType( TypeName = "SysnamesDrawingsSysnamesCollectionProxyStub" )]
	public class SysnamesDrawingsSysnamesCollectionProxyStub
	{
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		private AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesCollection _coll;
		
		/// <summary>
		/// This public field holds the real entities that are encapsulated by this DTO collection class.
		/// </summary> 	
		public System.Collections.Generic.List<AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesProxyStub> Collection = new System.Collections.Generic.List<SysnamesDrawingsSysnamesProxyStub>();

		#region Constructors

		/// <summary>
		/// Default Constructor 
		/// </summary> 
		protected SysnamesDrawingsSysnamesCollectionProxyStub() 
		{
		}
		
		/// <summary>
		/// Constructor which will encapsulate an entity collection that implements esEntityCollective 
		/// </summary> 
		/// <param name="coll">esEntityCollection</param> 
		public SysnamesDrawingsSysnamesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnames> coll): this(coll, false, false)
		{
		}
		
		/// <summary>
		/// Constructor which will encapsulate an entity collection that implements esEntityCollective 
		/// </summary> 
		/// <param name="coll">esEntityCollection</param> 
		/// <param name="dirtyRowsOnly">pass true if you only want the dirty changes included in the DTO to be returned</param>
		public SysnamesDrawingsSysnamesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnames> coll, bool dirtyRowsOnly): this(coll, dirtyRowsOnly, false)
		{
		}

		#endregion

		#region Conversion Stubs
		
		public static implicit operator SysnamesDrawingsSysnamesCollection(SysnamesDrawingsSysnamesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		#endregion

		#region Encapsulated Collection
		
		/// <summary>
		/// Returns the encapsulated entity collection's entity type
		/// </summary>
		public System.Type GetEntityType()
		{
			return typeof(SysnamesDrawingsSysnames); 
		}	
			
		/// <summary>
		/// Constructs a SysnamesDrawingsSysnamesProxyStub from an esEntityCollection
		/// based on the passed in bool.
		/// </summary> 
		/// <param name="coll">esEntityCollection</param> 
		/// <param name="dirtyRowsOnly">pass true if you only want the dirty rows to be returned</param> 
		/// <param name="dirtyColumnsOnly">pass true if you only want the dirty columns included in the dirty rows to be returned</param> 
		public SysnamesDrawingsSysnamesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnames> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(SysnamesDrawingsSysnames entity in coll)
			{
				switch(entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					{
						if(!dirtyRowsOnly)
							Collection.Add(new SysnamesDrawingsSysnamesProxyStub(entity, dirtyColumnsOnly));
						break;
					}
					case EntitySpaces.Interfaces.esDataRowState.Added:
					{
						Collection.Add(new SysnamesDrawingsSysnamesProxyStub(entity, dirtyColumnsOnly));
						break;
					}
					case EntitySpaces.Interfaces.esDataRowState.Modified:
					{
						Collection.Add(new SysnamesDrawingsSysnamesProxyStub(entity, dirtyColumnsOnly));
						break;
					}
				}
			}
	
			// Get the deleted objects
			if (coll.es.DeletedEntities != null)
			{
				foreach(SysnamesDrawingsSysnames entity in coll.es.DeletedEntities)
				{
					Collection.Add(new SysnamesDrawingsSysnamesProxyStub(entity, dirtyColumnsOnly));
				}
			}	
		}
		
		public AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesCollection();
				
				foreach(SysnamesDrawingsSysnamesProxyStub proxy in this.Collection)
				{
					this._coll.AttachEntity(proxy.Entity);
				}
			}
			
			return this._coll;
		}
		#endregion
	}
	#endregion
	
	#region SysnamesDrawingsSysnamesTombstones
	/// <summary>
	/// This class stores deleted SysNames-Drawing association records.
	/// Created to support sending SysNames-Drawing association deletions to the server for deserialization.
	/// </summary>	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("SysnamesDrawingsSysnamesTombstones")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(SysnamesDrawingsSysnamesTombstones))]	
	public class SysnamesDrawingsSysnamesTombstones : esSysnamesDrawingsSysnamesTombstones
	{
		#region Internal Debugger Support
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		#endregion
		
		#region IEntityFactory Members
		
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new SysnamesDrawingsSysnamesTombstones();
		}
		
		#endregion

		#region StoredProcedure For Delete(enumKeyPropertyName)
		
		/// <summary>
		/// Deletes a row from the 'SysNames_Drawings_DelTombstone' table. 
		/// </summary>
		/// <param name="id"></param>
		public static void Delete(System.Guid id)
		{
			SysnamesDrawingsSysnamesTombstones entity = new SysnamesDrawingsSysnamesTombstones();
							   
			entity.Id = id;
		
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Deletes a row from the 'SysNames_Drawings_DelTombstone' table. 
		/// </summary>
		/// <param name="sqlAccessType">EntitySpaces.Interfaces.esSqlAccessType.StoredProcedure or esSqlAccessType.DynamicSQL,</param>	
		/// <param name="id"></param>
		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)	
		{
			SysnamesDrawingsSysnamesTombstones entity = new SysnamesDrawingsSysnamesTombstones();
							   
			entity.Id = id;
		
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		#endregion
		
		#region Implicit Conversion To Proxy Stub Method
		
		public static implicit operator SysnamesDrawingsSysnamesTombstonesProxyStub(SysnamesDrawingsSysnamesTombstones entity)
		{
			SysnamesDrawingsSysnamesTombstonesProxyStub stub = new SysnamesDrawingsSysnamesTombstonesProxyStub(entity);			
			return stub;
		}	
			
		#endregion
			
		#region Constructors
		public SysnamesDrawingsSysnamesTombstones() : base()
		{
		}	
		#endregion
	}
	#endregion
		
	#region SysnamesDrawingsSysnamesTombstonesCollection

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("SysnamesDrawingsSysnamesTombstonesCollection")]
	[System.Runtime.Serialization.CollectionDataContract]
	public class SysnamesDrawingsSysnamesTombstonesCollection : esSysnamesDrawingsSysnamesTombstonesCollection, IEnumerable<SysnamesDrawingsSysnamesTombstones>
	{
		/// <summary>
		/// Finds an entity in the collection with the matching primary key. If no match is found,
		/// returns null.
		/// </summary>
		public SysnamesDrawingsSysnamesTombstones FindByPrimaryKey(System.Guid id)
		{
			return (from e in this
					where (
						(e.Id == id)
						)
					select e).SingleOrDefault();
		}

		#region Implicit Conversion To Proxy Stub Method
		
		public static implicit operator SysnamesDrawingsSysnamesTombstonesCollectionProxyStub(SysnamesDrawingsSysnamesTombstonesCollection coll)
		{
			SysnamesDrawingsSysnamesTombstonesCollectionProxyStub stub = new SysnamesDrawingsSysnamesTombstonesCollectionProxyStub(coll);			
			return stub;
		}	
			
		#endregion
			
		#region Constructors
		public SysnamesDrawingsSysnamesTombstonesCollection() : base()
		{
		}
		#endregion

		#region WCF Packet

        /// <summary>
        /// Data Transfer Object to traverse WCF DataContractSerializer.
        /// This Type is generally created by its counterpart esCollectionWCFPacket,
        /// that manages the result of a WCF service call, see the ToPacket() method
        /// of esCollectionWCFPacket objects (e.g. esCustomerCollectionWCFPacket.ToPacket()).
        /// </summary>
	    [System.Runtime.Serialization.DataContract]
	    [System.Runtime.Serialization.KnownType(typeof(SysnamesDrawingsSysnamesTombstones))]
        public class SysnamesDrawingsSysnamesTombstonesCollectionWCFPacket : esCollectionWCFPacket<SysnamesDrawingsSysnamesTombstonesCollection>
        {         
			public static implicit operator SysnamesDrawingsSysnamesTombstonesCollection(SysnamesDrawingsSysnamesTombstonesCollection.SysnamesDrawingsSysnamesTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator SysnamesDrawingsSysnamesTombstonesCollection.SysnamesDrawingsSysnamesTombstonesCollectionWCFPacket(SysnamesDrawingsSysnamesTombstonesCollection collection)
			{
				return new SysnamesDrawingsSysnamesTombstonesCollection.SysnamesDrawingsSysnamesTombstonesCollectionWCFPacket() { Collection = collection };
			}
        }
        #endregion
    }
    #endregion
    
	#region esSysnamesDrawingsSysnamesTombstones
	/// <summary>
	/// This class stores deleted SysNames-Drawing association records.
	/// Created to support sending SysNames-Drawing association deletions to the server for deserialization.
	/// </summary>	
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esSysnamesDrawingsSysnamesTombstones : EntityBase
	{
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads a single row via SqlClientAccessType.Default (Auto-generated).
		/// </summary>
		/// <param name="id"></param> 
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{		    
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Loads a single row via SqlClientAccessType.Default (Auto-generated) or via a custom specified Sql Access Type.
		/// </summary>
		/// <param name="sqlAccessType"></param>	
		/// <param name="id"></param> 
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid id)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id); 
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		#endregion		
		
		#region LoadByPrimaryKeyDynamic
			
		/// <summary>
		/// Loads a single row of via the query. 
		/// </summary>
		/// <remarks>
		/// If the query does not retrieve a record, then this object's properties are not modified
		/// </remarks>
		/// <param name="id"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			SysnamesDrawingsSysnamesTombstonesQuery query = new SysnamesDrawingsSysnamesTombstonesQuery();	
			query.Where(query.Id == id);		
			return Load(query);
		}
	
		#endregion
	
		#region LoadByPrimaryKeyStoredProcedure
		
		/// <summary>
		/// Loads a single row of via the stored procedure spSysnamesDrawingsSysnamesTombstonesLoadByPrimaryKey. 
		/// </summary>	
		/// <remarks>
		/// If the stored procedure does not retrieve a record, then this object's properties are not modified
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters(); 
			parms.Add("Id",id);
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
			
		#endregion
		
		#region Properties
			
		/// <summary>
		/// Maps to SysNames_Drawings_DelTombstone.ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute( EmitDefaultValue = false )]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				return GetSystemGuid("ID");
			}
			set
			{
				if(SetSystemGuid("ID", value)) 
					OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to SysNames_Drawings_DelTombstone.DeletedPK
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute( EmitDefaultValue = false )]
		public virtual System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return GetSystemGuid("DeletedPK");
			}
			set
			{
				if(SetSystemGuid("DeletedPK", value)) 
					OnPropertyChanged("DeletedPK");
			}
		}
		
		/// <summary>
		/// Maps to SysNames_Drawings_DelTombstone.DeletedDate
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute( EmitDefaultValue = false )]
		public virtual System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return GetSystemDateTime("DeletedDate");
			}
			set
			{
				if(SetSystemDateTime("DeletedDate", value)) 
					OnPropertyChanged("DeletedDate");
			}
		}
		#endregion
		
		#region class esStrings

		/// <summary>
		/// Provides direct access to the columns as a string
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esSysnamesDrawingsSysnamesTombstones entity)
			{
				this.entity = entity;

			}
			public System.String Id
			{
				get
				{
					System.Guid? data = entity.Id;
					return (data != null) ? System.Convert.ToString(data) : string.Empty;
				}
				set
				{
					if( value == null || value.Length == 0 )
					    entity.Id = null;
					else
						entity.Id = new System.Guid(value);
				}
			}

			public System.String DeletedPK
			{
				get
				{
					System.Guid? data = entity.DeletedPK;
					return (data != null) ? System.Convert.ToString(data) : string.Empty;
				}
				set
				{
					if( value == null || value.Length == 0 )
					    entity.DeletedPK = null;
					else
						entity.DeletedPK = new System.Guid(value);
				}
			}

			public System.String DeletedDate
			{
				get
				{
					System.DateTime? data = entity.DeletedDate;
					return (data != null) ? System.Convert.ToString(data) : string.Empty;
				}
				set
				{
					if( value == null || value.Length == 0 )
					    entity.DeletedDate = null;
					else
						entity.DeletedDate = System.Convert.ToDateTime(value);
				}
			}
			private esSysnamesDrawingsSysnamesTombstones entity;
		}
		#endregion
		
		#region String Properties
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
					case "Id":
						this.str().Id = (string)value; break;
					
					case "DeletedPK":
						this.str().DeletedPK = (string)value; break;
					
					case "DeletedDate":
						this.str().DeletedDate = (string)value; break;
					
						default: break;
					}
				}
				else
				{
					switch (name)
					{
						case "Id":
							
							if (value == null || value is System.Guid)
								this.Id = (System.Guid?)value;
							OnPropertyChanged("Id");
							break;
						case "DeletedPK":
							
							if (value == null || value is System.Guid)
								this.DeletedPK = (System.Guid?)value;
							OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate":
							
							if (value == null || value is System.DateTime)
								this.DeletedDate = (System.DateTime?)value;
							OnPropertyChanged("DeletedDate");
							break;

						default: break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		public esStrings str() 
		{
			if (esstrings == null)
				esstrings = new esStrings(this);

			return esstrings;
		}

		[System.NonSerialized]
        private esStrings esstrings = null;
		#endregion	
		
		#region Connections
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{ 
				return AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesTombstonesMetadata.Meta();
			}
		}
		
		#endregion
		
		[System.Runtime.Serialization.IgnoreDataMember]
		private SysnamesDrawingsSysnamesTombstonesQuery query;
		
		#region Constructors
		public esSysnamesDrawingsSysnamesTombstones()
		{
			
		}
		#endregion

		#region Query
		/// <summary>
		/// Used to dynamically build queries.
		/// </summary>
		public SysnamesDrawingsSysnamesTombstonesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new SysnamesDrawingsSysnamesTombstonesQuery();
					InitQuery(query);				
				}
			
				return query;
			}
		}
		
		/// <summary>
		/// Loads a DataTable thru the query that is passed in. 
		/// The 'query' parameter is null safe.
		/// </summary>
		/// <param name="query">The current query.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public bool Load(SysnamesDrawingsSysnamesTombstonesQuery query)
		{
			this.query = query;
			
			InitQuery(this.query);
						
			return Query.Load();
		}
		
		protected void InitQuery(SysnamesDrawingsSysnamesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
	}
	
	#region esSysnamesDrawingsSysnamesTombstonesCollection
	[Serializable]
	/// <summary>
	/// Encapsulates a collection of SysnamesDrawingsSysnamesTombstones objects.
	/// </summary>
	public abstract class esSysnamesDrawingsSysnamesTombstonesCollection : CollectionBase<SysnamesDrawingsSysnamesTombstones>
	{
		protected override string GetCollectionName()
		{
			return "SysnamesDrawingsSysnamesTombstonesCollection";
		}
		
		#region Query Logic
		protected void InitQuery(SysnamesDrawingsSysnamesTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			this.InitQuery((SysnamesDrawingsSysnamesTombstonesQuery)query);
		}
		#endregion
			
		#region Connections
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{ 
				return AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesTombstonesMetadata.Meta();
			} 
		}
		#endregion
		
		SysnamesDrawingsSysnamesTombstonesQuery query;
		
		#region Query
		/// <summary>
		/// Used to dynamically build queries.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public SysnamesDrawingsSysnamesTombstonesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new SysnamesDrawingsSysnamesTombstonesQuery();
					InitQuery(query);				
				}
			
				return query;
			}
		}		
		
		/// <summary>
		/// Loads a DataTable thru the query that is passed in. 
		/// The 'query' parameter is null safe.
		/// </summary>
		/// <param name="query">The current query.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public bool Load(SysnamesDrawingsSysnamesTombstonesQuery query)
		{
			this.query = query;
			
			InitQuery(this.query);
						
			return Query.Load();
		}		
		
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SysnamesDrawingsSysnamesTombstonesQuery();
				InitQuery(query);				
			}
						
			return this.query;
		}		
		#endregion
		
		#region Constructors
		
		protected esSysnamesDrawingsSysnamesTombstonesCollection()
		{
		}
		#endregion
	}
	#endregion
	
	#region esSysnamesDrawingsSysnamesTombstonesQuery
	
	[Serializable]
	/// <summary>
	/// Encapsulates a query object used for dynamically building queries against the SysnamesDrawingsSysnamesTombstones collection class.
	/// </summary>
	public abstract class esSysnamesDrawingsSysnamesTombstonesQuery : QueryBase
	{
		#region Connections
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{ 
				return AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesTombstonesMetadata.Meta();
			} 
		}
		#endregion
			
		#region Columns QueryItems

		override protected EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem Id
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ID", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DeletedPK
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedPK", EntitySpaces.DynamicQuery.esSystemType.Guid); }
		}
		
		public EntitySpaces.DynamicQuery.esQueryItem DeletedDate
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DeletedDate", EntitySpaces.DynamicQuery.esSystemType.DateTime); }
		}
		
		#endregion
		
		#region Constructors
		protected esSysnamesDrawingsSysnamesTombstonesQuery()
		{
		}
		#endregion		
	}
	
	#endregion
		
	#region SysnamesDrawingsSysnamesTombstonesProxyStub

	/// <summary>
	/// <para>Encapsulates the 'SysNames_Drawings_DelTombstone' table</para>
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType( TypeName = "SysnamesDrawingsSysnamesTombstonesProxyStub" )]
	public class SysnamesDrawingsSysnamesTombstonesProxyStub
	{
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public SysnamesDrawingsSysnamesTombstones entity;

		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]	
		[System.CLSCompliant(false)]
		protected esEntity theEntity = null;

		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]		
		protected bool dirtyColumnsOnly = false;

		#region Constructors
		
		/// <summary>
		/// Default Constructor 
		/// </summary>
		public SysnamesDrawingsSysnamesTombstonesProxyStub()
		{
			this.theEntity = this.entity = new SysnamesDrawingsSysnamesTombstones();
		}
		
		/// <summary>
		/// Constructor which takes the entity that will be wrapped by this DTO class
		/// </summary> 
		public SysnamesDrawingsSysnamesTombstonesProxyStub(SysnamesDrawingsSysnamesTombstones obj)
		{
			this.theEntity = this.entity = obj;		
		}
		
		/// <summary>
		/// Constructor which takes the entity that will be wrapped by this DTO class
		/// </summary> 
		/// <param name="dirtyColumnsOnly">pass true if you only want the dirty changes included in the DTO to be returned</param>
		public SysnamesDrawingsSysnamesTombstonesProxyStub(SysnamesDrawingsSysnamesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion
			 
		#region Conversion Stubs

		public static implicit operator SysnamesDrawingsSysnamesTombstones(SysnamesDrawingsSysnamesTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		/// <summary>
		/// Returns the encapsulated entity type
		/// </summary> 	
		public System.Type GetEntityType()
		{
			return typeof(SysnamesDrawingsSysnamesTombstones);
		}

		#endregion

		#region Wrapped SysnamesDrawingsSysnamesTombstones Properties
			
		public System.Nullable<System.Guid> Id
		{
			get 
			{ 
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				else
					return (System.Nullable<System.Guid>)Entity.Id;
			}
			
			set 
			{
				Entity.Id = value;
			}
		}
			
		public System.Nullable<System.Guid> DeletedPK
		{
			get 
			{ 
				if(IncludeColumn("DeletedPK"))
					return (System.Nullable<System.Guid>)Entity.DeletedPK;
				else
					return null;
			}
			
			set 
			{
				Entity.DeletedPK = value;
			}
		}
			
		public System.Nullable<System.DateTime> DeletedDate
		{
			get 
			{ 
				if(IncludeColumn("DeletedDate"))
					return (System.Nullable<System.DateTime>)Entity.DeletedDate;
				else
					return null;
			}
			
			set 
			{
				Entity.DeletedDate = value;
			}
		}
		
		#endregion

		#region Protected Properties
		
		public string esRowState
		{
			get
			{
				return TheRowState;
			}
			set
			{
				TheRowState = value;
			}
		}
		
		public List<string> ModifiedColumns
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}
			set
			{
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		#endregion
		
		#region Common Accessor Properties

		/// <summary>
		/// Returns a Dictionary of the extra columns returned by an esDynamicQuery 
		/// </summary> 
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get
			{
				return this.Entity.GetExtraColumns();
			}
			set
			{
				this.Entity.SetExtraColumns(value);
			}
		}

		/// <summary>
		/// Returns a Dictionary of the extra columns returned by an esDynamicQuery 
		/// </summary> 
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]	
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				System.Collections.Generic.Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] entries = new System.Collections.DictionaryEntry[extraColumns.Count];
				
				int i = 0;

				foreach (System.Collections.Generic.KeyValuePair<string, object> kp in extraColumns)
				{
					System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
					entry.Key = kp.Key;
					entry.Value = kp.Value;
					entries[i] = entry;				
					i++;
				}
					
				return entries;
			}
						
			set
			{	
				System.Collections.Generic.Dictionary<string, object> extraColumns = new
					System.Collections.Generic.Dictionary<string, object>();
				
				for (int j = 0; j < value.Length; j++)
				{			
					extraColumns.Add((string)value[j].Key, value[j].Value);
				}
				
				this.Entity.SetExtraColumns(extraColumns);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.SysnamesDrawingsSysnamesTombstones Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new SysnamesDrawingsSysnamesTombstones();
				
				return this.entity;		
			}
			set
			{
				this.theEntity = this.entity = value; 
			}
		}
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				switch(value)
				{
                    case "Unchanged":
                        this.theEntity.AcceptChanges();
                        break;
                    case "Added":
						{
                            this.theEntity.AcceptChanges();
                            this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
							break;
						}
                    case "Modified":
						{
                            this.theEntity.AcceptChanges();
                            this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
							break;
						}
                    case "Deleted":
						{
                            this.theEntity.AcceptChanges();
                            this.theEntity.MarkAsDeleted();
							break;
						}
				}
			}
		}
		
		protected bool IncludeColumn(string columnName)
		{	
			bool include = false;

			if(this.dirtyColumnsOnly)
			{
				if(theEntity.es.ModifiedColumns != null && theEntity.es.ModifiedColumns.Contains(columnName))
					include = true;
			}
			else
			{
				if(!theEntity.es.IsDeleted)
					include = true;
			}
			
			return include;
		}
		
		#endregion
	}
	
	#endregion
	#endregion
}
