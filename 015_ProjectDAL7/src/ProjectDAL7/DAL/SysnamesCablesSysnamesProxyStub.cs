/*
 * Wraps SysnamesCablesSysnames entities and their collections in serializable proxy stubs. Column
 * values, row state, the modified-column list and extra columns can then travel as XML and be
 * rebuilt into live entities. SysnamesCablesSysnamesProxyStub forwards each property to one
 * wrapped entity. For deleted rows it reads original values for four identifying columns and
 * passes the rest through IncludeColumn. SysnamesCablesSysnamesCollectionProxyStub turns an entity
 * collection into a list of such stubs, filtered by row state and followed by the collection's
 * deleted entities, and GetCollection later attaches those stubs' entities to a new collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	#region SysnamesCablesSysnamesProxyStub

	/// <summary>
	/// <para>Encapsulates the 'SysNames_Cables_SysNames' table</para>
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType( TypeName = "SysnamesCablesSysnamesProxyStub" )]
	public class SysnamesCablesSysnamesProxyStub
	{
		/// <summary>
		/// The wrapped entity. Every constructor and the Entity setter store the same object here
		/// and in theEntity, and Entity re-creates it when null. It is ignored by both serializers,
		/// so its data crosses only through the public column properties.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public SysnamesCablesSysnames entity;

		/// <summary>
		/// Same object as entity, held as esEntity so TheRowState and IncludeColumn can reach es,
		/// AcceptChanges and MarkAsDeleted.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]	
		[System.CLSCompliant(false)]
		protected esEntity theEntity = null;

		/// <summary>
		/// When true, IncludeColumn returns only columns named in ModifiedColumns. Only the
		/// two-argument constructor sets it, and it is not serialized, so a stub rebuilt from XML
		/// runs with false.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]		
		protected bool dirtyColumnsOnly = false;

		#region Constructors
		
		/// <summary>
		/// Default Constructor 
		/// </summary>
		public SysnamesCablesSysnamesProxyStub()
		{
			// The parameterless constructor, which XmlSerializer requires, starts from a blank
			// entity that the deserialized property setters then fill.
			this.theEntity = this.entity = new SysnamesCablesSysnames();
		}
		
		/// <summary>
		/// Constructor which takes the entity that will be wrapped by this DTO class
		/// </summary> 
		public SysnamesCablesSysnamesProxyStub(SysnamesCablesSysnames obj)
		{
			this.theEntity = this.entity = obj;		
		}
		
		/// <summary>
		/// Constructor which takes the entity that will be wrapped by this DTO class
		/// </summary> 
		/// <param name="dirtyColumnsOnly">pass true if you only want the dirty changes included in the DTO to be returned</param>
		public SysnamesCablesSysnamesProxyStub(SysnamesCablesSysnames obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion
			 
		#region Conversion Stubs

		public static implicit operator SysnamesCablesSysnames(SysnamesCablesSysnamesProxyStub entity)
		{
			// Goes through Entity, so a stub whose entity is null converts to a new blank entity;
			// a null stub reference throws NullReferenceException.
			return entity.Entity;
		}

		/// <summary>
		/// Returns the encapsulated entity type
		/// </summary> 	
		public System.Type GetEntityType()
		{
			return typeof(SysnamesCablesSysnames);
		}

		#endregion

		#region Wrapped SysnamesCablesSysnames Properties
			
		public System.Nullable<System.Guid> SysCabSysGUID
		{
			get 
			{ 
				// A deleted row reports the column's original value instead of its current one.
				// SysCabSysGUID, FigureHandle, CableID and SysNameID all follow this pattern, so
				// these four are never blanked by IncludeColumn, unlike the columns below.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("SysCabSysGUID");
				else
					return (System.Nullable<System.Guid>)Entity.SysCabSysGUID;
			}
			
			set 
			{
				Entity.SysCabSysGUID = value;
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
			
		public System.Nullable<System.Guid> CableID
		{
			get 
			{ 
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("CableID");
				else
					return (System.Nullable<System.Guid>)Entity.CableID;
			}
			
			set 
			{
				Entity.CableID = value;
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
			
		public System.Nullable<System.DateTime> CreatedOn
		{
			get 
			{ 
				// With dirtyColumnsOnly false, CreatedOn is returned for a live row and null for a
				// deleted one; with it true, it is returned only if "CreatedOn" is in
				// ModifiedColumns. The same rule covers every column down to DestPin, so null here
				// can mean either a stored null or an excluded column.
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
			
		public System.String CableNumber
		{
			get 
			{ 
				// Example: with dirtyColumnsOnly true and ModifiedColumns equal to
				// ["CableNumber"], this returns the cable number while DrawingName, SrcSys and the
				// other filtered columns return null.
				if(IncludeColumn("CableNumber"))
					return (System.String)Entity.CableNumber;
				else
					return null;
			}
			
			set 
			{
				Entity.CableNumber = value;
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
			
		public System.String SrcSys
		{
			get 
			{ 
				if(IncludeColumn("SrcSys"))
					return (System.String)Entity.SrcSys;
				else
					return null;
			}
			
			set 
			{
				Entity.SrcSys = value;
			}
		}
			
		public System.String SrcPin
		{
			get 
			{ 
				if(IncludeColumn("SrcPin"))
					return (System.String)Entity.SrcPin;
				else
					return null;
			}
			
			set 
			{
				Entity.SrcPin = value;
			}
		}
			
		public System.String DestSys
		{
			get 
			{ 
				if(IncludeColumn("DestSys"))
					return (System.String)Entity.DestSys;
				else
					return null;
			}
			
			set 
			{
				Entity.DestSys = value;
			}
		}
			
		public System.String DestPin
		{
			get 
			{ 
				if(IncludeColumn("DestPin"))
					return (System.String)Entity.DestPin;
				else
					return null;
			}
			
			set 
			{
				Entity.DestPin = value;
			}
		}
		
		#region Protected Properties
		
		/// <summary>
		/// Round-trips the row state as its enum name string; TheRowState explains how each name is
		/// applied on set.
		/// </summary>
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
		
		/// <summary>
		/// The setter appends to the entity's existing list rather than replacing it, so names
		/// already there stay and the same name can appear twice.
		/// </summary>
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
				// Kept out of XML because Dictionary cannot be serialized by XmlSerializer;
				// _x_ExtraColumns carries the same data as an array.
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
				// Example: {"Total": 5, "Name": "A"} becomes two DictionaryEntry items in the
				// dictionary's enumeration order, and an empty dictionary yields a zero-length
				// array.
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
				
				// Every key must be a string and keys must be distinct, because Add throws on a
				// duplicate. The rebuilt dictionary replaces the entity's extra columns as a
				// whole.
				for (int j = 0; j < value.Length; j++)
				{			
					extraColumns.Add((string)value[j].Key, value[j].Value);
				}
				
				this.Entity.SetExtraColumns(extraColumns);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.SysnamesCablesSysnames Entity
		{
			get
			{
				// Lazily creates a blank entity so callers never receive null, and keeps theEntity
				// pointing at the same object.
				if(this.entity == null)
					this.theEntity = this.entity = new SysnamesCablesSysnames();
				
				return this.entity;		
			}
			set
			{
				// Null may be assigned here; the next get then replaces it with a new blank
				// entity.
				this.theEntity = this.entity = value; 
			}
		}
		
		protected string TheRowState
		{
			get
			{
				// Returns the enum name; for example, esDataRowState.Modified gives "Modified",
				// which is one of the labels the setter accepts.
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// AcceptChanges alone produces "Unchanged". Every other recognised name calls it
				// first and then applies its own state: Added and Modified are assigned directly,
				// and Deleted goes through MarkAsDeleted. Any unrecognised string is ignored and
				// leaves the row state as it was.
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
		
		/// <summary>
		/// Trace: dirtyColumnsOnly false and row deleted gives false; dirtyColumnsOnly false and
		/// row live gives true; dirtyColumnsOnly true gives true only when columnName is in
		/// ModifiedColumns, whether or not the row is deleted. A null ModifiedColumns gives false.
		/// Matching is on the exact string passed, so it must equal the name recorded in
		/// ModifiedColumns.
		/// </summary>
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
	
	#region SysnamesCablesSysnamesCollectionProxyStub

	/// <summary>
	/// A serializable list of row stubs built from an entity collection, which converts back into a
	/// SysnamesCablesSysnamesCollection through GetCollection.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType( TypeName = "SysnamesCablesSysnamesCollectionProxyStub" )]
	public class SysnamesCablesSysnamesCollectionProxyStub
	{
		/// <summary>
		/// Cache for GetCollection. It is not serialized, so a deserialized stub collection
		/// rebuilds it from Collection on the first call.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		private AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesCollection _coll;
		
		/// <summary>
		/// This public field holds the real entities that are encapsulated by this DTO collection class.
		/// </summary> 	
		public System.Collections.Generic.List<AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesProxyStub> Collection = new System.Collections.Generic.List<SysnamesCablesSysnamesProxyStub>();

		#region Constructors

		/// <summary>
		/// Default Constructor 
		/// </summary> 
		protected SysnamesCablesSysnamesCollectionProxyStub() 
		{
		}
		
		/// <summary>
		/// Constructor which will encapsulate an entity collection that implements esEntityCollective 
		/// </summary> 
		/// <param name="coll">esEntityCollection</param> 
		public SysnamesCablesSysnamesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.SysnamesCablesSysnames> coll): this(coll, false, false)
		{
		}
		
		/// <summary>
		/// Constructor which will encapsulate an entity collection that implements esEntityCollective 
		/// </summary> 
		/// <param name="coll">esEntityCollection</param> 
		/// <param name="dirtyRowsOnly">pass true if you only want the dirty changes included in the DTO to be returned</param>
		public SysnamesCablesSysnamesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.SysnamesCablesSysnames> coll, bool dirtyRowsOnly): this(coll, dirtyRowsOnly, false)
		{
		}

		#endregion

		#region Conversion Stubs
		
		public static implicit operator SysnamesCablesSysnamesCollection(SysnamesCablesSysnamesCollectionProxyStub proxyStubCollection)
		{
			// Converts through GetCollection, so repeated conversions return the same cached
			// collection.
			return proxyStubCollection.GetCollection();
		}

		#endregion

		#region Encapsulated Collection
		
		/// <summary>
		/// Returns the encapsulated entity collection's entity type
		/// </summary>
		public System.Type GetEntityType()
		{
			return typeof(SysnamesCablesSysnames); 
		}	
			
		/// <summary>
		/// Constructs a SysnamesCablesSysnamesProxyStub from an esEntityCollection
		/// based on the passed in bool.
		/// </summary> 
		/// <param name="coll">esEntityCollection</param> 
		/// <param name="dirtyRowsOnly">pass true if you only want the dirty rows to be returned</param> 
		/// <param name="dirtyColumnsOnly">pass true if you only want the dirty columns included in the dirty rows to be returned</param> 
		public SysnamesCablesSysnamesCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.SysnamesCablesSysnames> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Unchanged rows are kept only when dirtyRowsOnly is false, Added and Modified rows
			// are always kept, and any other row state is skipped here. Example: one Unchanged and
			// one Added entity give two stubs, or only one with dirtyRowsOnly true.
			foreach(SysnamesCablesSysnames entity in coll)
			{
				switch(entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					{
						if(!dirtyRowsOnly)
							Collection.Add(new SysnamesCablesSysnamesProxyStub(entity, dirtyColumnsOnly));
						break;
					}
					case EntitySpaces.Interfaces.esDataRowState.Added:
					{
						Collection.Add(new SysnamesCablesSysnamesProxyStub(entity, dirtyColumnsOnly));
						break;
					}
					case EntitySpaces.Interfaces.esDataRowState.Modified:
					{
						Collection.Add(new SysnamesCablesSysnamesProxyStub(entity, dirtyColumnsOnly));
						break;
					}
				}
			}
	
			// Get the deleted objects
			if (coll.es.DeletedEntities != null)
			{
				// Entities in DeletedEntities are appended after the live rows regardless of
				// dirtyRowsOnly, so deletions always travel with the stub collection.
				foreach(SysnamesCablesSysnames entity in coll.es.DeletedEntities)
				{
					Collection.Add(new SysnamesCablesSysnamesProxyStub(entity, dirtyColumnsOnly));
				}
			}	
		}
		
		public AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesCollection GetCollection()
		{
			// Built only once, so stubs added to Collection after the first call do not appear in
			// the returned collection.
			if(this._coll == null)
			{
				this._coll = new AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesCollection();
				
				foreach(SysnamesCablesSysnamesProxyStub proxy in this.Collection)
				{
					this._coll.AttachEntity(proxy.Entity);
				}
			}
			
			return this._coll;
		}
		#endregion
	}
	#endregion
	#endregion
}
