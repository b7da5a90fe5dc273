/*
 * Defines the SysNames_Cables_SysNames_Tombstones data types: an entity with Id, DeletedPK and
 * DeletedDate columns, a typed collection, an abstract query base and a serializable proxy stub.
 * The concrete entity and collection add only factory, debugger and constructor code on top of the
 * abstract es* bases. Those bases read and write columns by name through EntityBase and share one
 * metadata source. The collection keeps a single lazily created query, which InitQuery wires to
 * the collection's load callback and connection before it runs. The proxy stub follows the same
 * rules as the other stubs: Id reads its original value on deleted rows, and the two remaining
 * columns go through IncludeColumn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	#region SysnamesCablesSysnamesTombstones
	/// <summary>
	/// This class stores deleted SysNames-Cables association records.
	/// Created to support sending SysNames-Cables association deletions to the server for deserialization.
	/// </summary>	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("SysnamesCablesSysnamesTombstones")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(SysnamesCablesSysnamesTombstones))]	
	public class SysnamesCablesSysnamesTombstones : esSysnamesCablesSysnamesTombstones
	{
		#region Internal Debugger Support
		
		/// <summary>
		/// Passes through the base debugger view. RootHidden shows its entries directly under the
		/// object, and the class's DebuggerDisplay reads this property.
		/// </summary>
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
		
		/// <summary>
		/// The IEntityFactory member: returns a fresh, empty tombstone on each call.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new SysnamesCablesSysnamesTombstones();
		}
		
		#endregion

		#region Constructors
		public SysnamesCablesSysnamesTombstones() : base()
		{
		}	
		#endregion
	}
	#endregion
		
	#region SysnamesCablesSysnamesTombstonesCollection

	/// <summary>
	/// Concrete collection whose loading and query behaviour comes from the es base, while
	/// IEnumerable&lt;SysnamesCablesSysnamesTombstones&gt; gives typed enumeration.
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("SysnamesCablesSysnamesTombstonesCollection")]
	[System.Runtime.Serialization.CollectionDataContract]
	public class SysnamesCablesSysnamesTombstonesCollection : esSysnamesCablesSysnamesTombstonesCollection, IEnumerable<SysnamesCablesSysnamesTombstones>
	{
		#region Constructors
		public SysnamesCablesSysnamesTombstonesCollection() : base()
		{
		}
		#endregion
    }
    #endregion
    
	#region esSysnamesCablesSysnamesTombstones
	/// <summary>
	/// This class stores deleted SysNames-Cables association records.
	/// Created to support sending SysNames-Cables association deletions to the server for deserialization.
	/// </summary>	
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esSysnamesCablesSysnamesTombstones : EntityBase
	{
		#region Properties
			
		/// <summary>
		/// Maps to SysNames_Cables_SysNames_Tombstones.ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute( EmitDefaultValue = false )]
		public virtual System.Nullable<System.Guid> Id
		{
			get
			{
				// Property Id maps to column "ID". QueryItemFromName and the proxy stub's
				// GetOriginalColumnValue use the same pair, so renaming the column means changing
				// all three places.
				return GetSystemGuid("ID");
			}
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true; DeletedPK and
				// DeletedDate use the same guard.
				if(SetSystemGuid("ID", value)) 
					OnPropertyChanged("Id");
			}
		}
		
		/// <summary>
		/// Maps to SysNames_Cables_SysNames_Tombstones.DeletedPK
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
		/// Maps to SysNames_Cables_SysNames_Tombstones.DeletedDate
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
		
		#region Connections
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{ 
				// The entity, its collection and its query all take their column metadata from
				// this one Meta() call.
				return AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesTombstonesMetadata.Meta();
			}
		}
		
		#endregion
		
		#region Constructors
		public esSysnamesCablesSysnamesTombstones()
		{
			
		}
		#endregion
	}
	
	#region esSysnamesCablesSysnamesTombstonesCollection
	/// <summary>
	/// Base collection that owns the query used to load tombstones. The query is created lazily by
	/// Query or GetDynamicQuery, or replaced by Load.
	/// </summary>
	[Serializable]
	/// <summary>
	/// Encapsulates a collection of SysnamesCablesSysnamesTombstones objects.
	/// </summary>
	public abstract class esSysnamesCablesSysnamesTombstonesCollection : CollectionBase<SysnamesCablesSysnamesTombstones>
	{
		protected override string GetCollectionName()
		{
			return "SysnamesCablesSysnamesTombstonesCollection";
		}
		
		#region Query Logic
		protected void InitQuery(SysnamesCablesSysnamesTombstonesQuery query)
		{
			// Routes loaded rows back into this collection through OnQueryLoaded. The collection's
			// connection is lent only when the query has none, so a connection set on the query
			// beforehand wins.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(EntitySpaces.Interfaces.esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed.
			this.InitQuery((SysnamesCablesSysnamesTombstonesQuery)query);
		}
		#endregion
			
		#region Connections
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{ 
				return AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesTombstonesMetadata.Meta();
			} 
		}
		#endregion
		
		/// <summary>
		/// Shared by Query, Load and GetDynamicQuery; whichever of them finds it null first creates
		/// and initialises it.
		/// </summary>
		SysnamesCablesSysnamesTombstonesQuery query;
		
		#region Query
		/// <summary>
		/// Used to dynamically build queries.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public SysnamesCablesSysnamesTombstonesQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new SysnamesCablesSysnamesTombstonesQuery();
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
		public bool Load(SysnamesCablesSysnamesTombstonesQuery query)
		{
			// Replaces any earlier query and wires it through InitQuery. Loading then goes through
			// the Query property, which now returns this same object.
			this.query = query;
			
			InitQuery(this.query);
						
			return Query.Load();
		}		
		
		override protected EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			// Same lazy creation as Query, so the query returned here is the same object that
			// Query and Load use.
			if (this.query == null)
			{
				this.query = new SysnamesCablesSysnamesTombstonesQuery();
				InitQuery(query);				
			}
						
			return this.query;
		}		
		#endregion
		
		#region Constructors
		
		protected esSysnamesCablesSysnamesTombstonesCollection()
		{
		}
		#endregion
	}
	#endregion
	
	#region esSysnamesCablesSysnamesTombstonesQuery
	
	/// <summary>
	/// Base query that exposes one esQueryItem per column, each typed to match the entity property.
	/// </summary>
	[Serializable]
	/// <summary>
	/// Encapsulates a query object used for dynamically building queries against the SysnamesCablesSysnamesTombstones collection class.
	/// </summary>
	public abstract class esSysnamesCablesSysnamesTombstonesQuery : QueryBase
	{
		#region Connections
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get 
			{ 
				return AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesTombstonesMetadata.Meta();
			} 
		}
		#endregion
			
		#region Columns QueryItems

		override protected EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			// Maps property names, not column names, to query items: "Id" gives the item for
			// column "ID", and any other unknown name returns null.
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
			// Each access builds a new item bound to this query, so items are never shared between
			// expressions.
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
		protected esSysnamesCablesSysnamesTombstonesQuery()
		{
		}
		#endregion		
	}
	
	#endregion
		
	#region SysnamesCablesSysnamesTombstonesProxyStub

	/// <summary>
	/// <para>Encapsulates the 'SysNames_Cables_SysNames_Tombstones' table</para>
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType( TypeName = "SysnamesCablesSysnamesTombstonesProxyStub" )]
	public class SysnamesCablesSysnamesTombstonesProxyStub
	{
		/// <summary>
		/// Wrapped tombstone entity, kept identical to theEntity by every constructor and the
		/// Entity setter, and excluded from both serializers.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public SysnamesCablesSysnamesTombstones entity;

		/// <summary>
		/// Same object as entity, held as esEntity for TheRowState and IncludeColumn.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]	
		[System.CLSCompliant(false)]
		protected esEntity theEntity = null;

		/// <summary>
		/// When true, only columns listed in ModifiedColumns are returned. It is set only by the
		/// two-argument constructor and is lost on serialization.
		/// </summary>
		[System.NonSerialized]
		[System.Xml.Serialization.XmlIgnore]		
		protected bool dirtyColumnsOnly = false;

		#region Constructors
		
		/// <summary>
		/// Default Constructor 
		/// </summary>
		public SysnamesCablesSysnamesTombstonesProxyStub()
		{
			// Parameterless constructor for XmlSerializer; the deserialized setters fill the blank
			// entity it creates.
			this.theEntity = this.entity = new SysnamesCablesSysnamesTombstones();
		}
		
		/// <summary>
		/// Constructor which takes the entity that will be wrapped by this DTO class
		/// </summary> 
		public SysnamesCablesSysnamesTombstonesProxyStub(SysnamesCablesSysnamesTombstones obj)
		{
			this.theEntity = this.entity = obj;		
		}
		
		/// <summary>
		/// Constructor which takes the entity that will be wrapped by this DTO class
		/// </summary> 
		/// <param name="dirtyColumnsOnly">pass true if you only want the dirty changes included in the DTO to be returned</param>
		public SysnamesCablesSysnamesTombstonesProxyStub(SysnamesCablesSysnamesTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;	
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion
			 
		#region Conversion Stubs

		public static implicit operator SysnamesCablesSysnamesTombstones(SysnamesCablesSysnamesTombstonesProxyStub entity)
		{
			// Reads through Entity, so a null inner entity becomes a new blank one; a null stub
			// throws.
			return entity.Entity;
		}

		/// <summary>
		/// Returns the encapsulated entity type
		/// </summary> 	
		public System.Type GetEntityType()
		{
			return typeof(SysnamesCablesSysnamesTombstones);
		}

		#endregion

		#region Wrapped SysnamesCablesSysnamesTombstones Properties
			
		public System.Nullable<System.Guid> Id
		{
			get 
			{ 
				// A deleted row returns its original "ID" value, so the tombstone stays
				// identifiable while DeletedPK and DeletedDate are filtered.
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
				// Example: with dirtyColumnsOnly false, a live row returns DeletedPK and a deleted
				// row returns null; with it true, the value appears only if "DeletedPK" is in
				// ModifiedColumns.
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
		
		/// <summary>
		/// Carries the row state as its enum name; TheRowState applies it on set.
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
		/// The setter adds to the entity's current list instead of replacing it, so earlier names
		/// remain.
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
				// Excluded from XML because Dictionary cannot be serialized; _x_ExtraColumns
				// carries the same pairs.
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
				// Each pair becomes one DictionaryEntry in enumeration order, so three extra
				// columns give a three-element array and none gives an empty array.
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
				
				// Keys are cast to string and must be unique, since Add throws on a repeat. The
				// new dictionary then replaces the entity's extra columns.
				for (int j = 0; j < value.Length; j++)
				{			
					extraColumns.Add((string)value[j].Key, value[j].Value);
				}
				
				this.Entity.SetExtraColumns(extraColumns);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.ProjectFile.DAL.SysnamesCablesSysnamesTombstones Entity
		{
			get
			{
				// Creates a blank entity on demand so callers never see null, with theEntity kept
				// in step.
				if(this.entity == null)
					this.theEntity = this.entity = new SysnamesCablesSysnamesTombstones();
				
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
				// "Unchanged" is reached by AcceptChanges alone. "Added" and "Modified" call it
				// and then set the state, and "Deleted" calls it and then MarkAsDeleted. Any other
				// string changes nothing.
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
		/// Deleted rows are excluded unless dirtyColumnsOnly is set. In that mode only names
		/// present in ModifiedColumns pass, and a null list excludes every column.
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
	#endregion
}
