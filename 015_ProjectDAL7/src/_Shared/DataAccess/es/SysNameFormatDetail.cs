/*
 * Defines the query columns and the serializable wrappers that carry SysNameFormatDetail entities
 * and their collections through XML or binary serialization. esSysNameFormatDetailQuery hands out
 * typed query items that map property names to database column names. SysNameFormatDetailProxyStub
 * forwards each property to a wrapped entity. On read it can hide columns that are unmodified or
 * that belong to a deleted row, and its esRowState and ModifiedColumns properties carry the
 * entity's change state. SysNameFormatDetailCollectionProxyStub turns a collection into a list of
 * stubs, optionally only changed rows, and GetCollection builds an entity collection back from
 * that list.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract query base whose metadata comes from SysNameFormatDetailMetadata. Each column
	/// property builds a fresh esQueryItem on every access, so two reads of the same property give
	/// separate objects.
	/// </summary>
	[Serializable]
	abstract public class esSysNameFormatDetailQuery : QueryBase
	{
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get{return SysNameFormatDetailMetadata.Meta();}
		}			

		#region QueryItemFromName Override
		
		/// <summary>
		/// Resolves a property name, not a database column name, to its query item; for example
		/// "SSMATimeStamp" yields the item for column SSMA_TimeStamp. Matching is case-sensitive,
		/// and any name not listed falls through to null.
		/// </summary>
		override protected EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			switch (name) 
			{
				case "SysFmtDetGUID": return this.SysFmtDetGUID;
				case "Id": return this.Id;
				case "FormatName": return this.FormatName;
				case "Field": return this.Field;
				case "Sequential": return this.Sequential;
				case "SeqOn": return this.SeqOn;
				case "Format": return this.Format;
				case "AllowNull": return this.AllowNull;
				case "UserEdit": return this.UserEdit;
				case "AlwaysDisplay": return this.AlwaysDisplay;
				case "Order": return this.Order;
				case "SSMATimeStamp": return this.SSMATimeStamp;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				case "FKSysNameFormatDetail": return this.FKSysNameFormatDetail;
			}
			
			return null;
		}
		
		#endregion
		
		#region esQueryItems
		
		public esQueryItem SysFmtDetGUID
		{
			get { return new esQueryItem(this, "SysFmtDetGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// The property is Id but the query item carries the column name "ID".
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Int32); }
		} 
		
		public esQueryItem FormatName
		{
			get { return new esQueryItem(this, "FormatName", esSystemType.String); }
		} 
		
		public esQueryItem Field
		{
			get { return new esQueryItem(this, "Field", esSystemType.String); }
		} 
		
		public esQueryItem Sequential
		{
			get { return new esQueryItem(this, "Sequential", esSystemType.Boolean); }
		} 
		
		public esQueryItem SeqOn
		{
			get { return new esQueryItem(this, "SeqOn", esSystemType.String); }
		} 
		
		public esQueryItem Format
		{
			get { return new esQueryItem(this, "Format", esSystemType.String); }
		} 
		
		public esQueryItem AllowNull
		{
			get { return new esQueryItem(this, "AllowNull", esSystemType.Boolean); }
		} 
		
		public esQueryItem UserEdit
		{
			get { return new esQueryItem(this, "UserEdit", esSystemType.Boolean); }
		} 
		
		public esQueryItem AlwaysDisplay
		{
			get { return new esQueryItem(this, "AlwaysDisplay", esSystemType.Boolean); }
		} 
		
		public esQueryItem Order
		{
			get { return new esQueryItem(this, "Order", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// The column name differs from the property name: SSMA_TimeStamp, typed as a byte array.
		/// </summary>
		public esQueryItem SSMATimeStamp
		{
			get { return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Maps to column FK_SysNameFormatDetail, again differing from the property name.
		/// </summary>
		public esQueryItem FKSysNameFormatDetail
		{
			get { return new esQueryItem(this, "FK_SysNameFormatDetail", esSystemType.Guid); }
		} 
		
		#endregion
		
	}


	/// <summary>
	/// Serializable wrapper that exposes a SysNameFormatDetail's columns as nullable properties.
	/// Most reads go through IncludeColumn, and every write goes straight to the wrapped entity.
	/// </summary>
	[Serializable]
	[XmlType("SysNameFormatDetailProxyStub")]
	public class SysNameFormatDetailProxyStub
	{
		/// <summary>
		/// Every constructor and the Entity setter assign entity and theEntity together.
		/// TheRowState and IncludeColumn read theEntity, while the column properties read through
		/// Entity.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public SysNameFormatDetail entity;

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity = null;

		/// <summary>
		/// When true, getters filtered by IncludeColumn return values only for columns listed in
		/// the entity's ModifiedColumns, and every other column reads as null.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;

		#region Constructors

		/// <summary>
		/// Parameterless constructor that starts with a new, empty entity, which deserialized
		/// values are then written into.
		/// </summary>
		public SysNameFormatDetailProxyStub()
		{
			theEntity = entity = new SysNameFormatDetail();
		}
		
		public SysNameFormatDetailProxyStub(SysNameFormatDetail obj)
		{
			theEntity = entity = obj;
		}

		/// <summary>
		/// dirtyColumnsOnly affects only reads; the setters below ignore it.
		/// </summary>
		public SysNameFormatDetailProxyStub(SysNameFormatDetail obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion
				
		#region Implicit Conversion Operator
		
		// conversion operator turns this type into a SysNameFormatDetail
		public static implicit operator SysNameFormatDetail(SysNameFormatDetailProxyStub entity)
		{
			return entity.Entity;
		}
		
		#endregion

		#region GetEntityType
		
		/// <summary>
		/// This method aids in generic collection serialization
		/// </summary>
		public Type GetEntityType() 
		{
		    return typeof(SysNameFormatDetail);
		}
		
		#endregion
		
		#region Properties


		/// <summary>
		/// This getter skips IncludeColumn, so the key is returned in every mode. For a deleted
		/// entity it reads the original column value, otherwise the current one.
		/// </summary>
		public Guid? SysFmtDetGUID    
		{
			get
			{
				if (Entity.es.IsDeleted)
					return (Guid?)Entity.GetOriginalColumnValue("SysFmtDetGUID");
				return Entity.SysFmtDetGUID;
			}
			
			set
			{	
				Entity.SysFmtDetGUID = value;
			}
		}
		
	
		/// <summary>
		/// An excluded column reads as null, so a reader cannot tell it from a stored null. For
		/// example, with dirtyColumnsOnly set and only FormatName modified, Id returns null while
		/// FormatName returns its value.
		/// </summary>
		public int? Id    
		{
			get
			{
				if(IncludeColumn("ID"))
					return Entity.Id;
				else
					return null;
			}
			
			set
			{	
				Entity.Id = value;
			}
		}
		
	
		public string FormatName    
		{
			get
			{
				if(IncludeColumn("FormatName"))
					return Entity.FormatName;
				else
					return null;
			}
			
			set
			{	
				Entity.FormatName = value;
			}
		}
		
	
		public string Field    
		{
			get
			{
				if(IncludeColumn("Field"))
					return Entity.Field;
				else
					return null;
			}
			
			set
			{	
				Entity.Field = value;
			}
		}
		
	
		public bool? Sequential    
		{
			get
			{
				if(IncludeColumn("Sequential"))
					return Entity.Sequential;
				else
					return null;
			}
			
			set
			{	
				Entity.Sequential = value;
			}
		}
		
	
		public string SeqOn    
		{
			get
			{
				if(IncludeColumn("SeqOn"))
					return Entity.SeqOn;
				else
					return null;
			}
			
			set
			{	
				Entity.SeqOn = value;
			}
		}
		
	
		public string Format    
		{
			get
			{
				if(IncludeColumn("Format"))
					return Entity.Format;
				else
					return null;
			}
			
			set
			{	
				Entity.Format = value;
			}
		}
		
	
		public bool? AllowNull    
		{
			get
			{
				if(IncludeColumn("AllowNull"))
					return Entity.AllowNull;
				else
					return null;
			}
			
			set
			{	
				Entity.AllowNull = value;
			}
		}
		
	
		public bool? UserEdit    
		{
			get
			{
				if(IncludeColumn("UserEdit"))
					return Entity.UserEdit;
				else
					return null;
			}
			
			set
			{	
				Entity.UserEdit = value;
			}
		}
		
	
		public bool? AlwaysDisplay    
		{
			get
			{
				if(IncludeColumn("AlwaysDisplay"))
					return Entity.AlwaysDisplay;
				else
					return null;
			}
			
			set
			{	
				Entity.AlwaysDisplay = value;
			}
		}
		
	
		public int? Order    
		{
			get
			{
				if(IncludeColumn("Order"))
					return Entity.Order;
				else
					return null;
			}
			
			set
			{	
				Entity.Order = value;
			}
		}
		
	
		/// <summary>
		/// Like SysFmtDetGUID, the timestamp bypasses the column filter and falls back to the
		/// original value for deleted rows.
		/// </summary>
		public byte[] SSMATimeStamp    
		{
			get
			{
				if (Entity.es.IsDeleted)
					return (byte[])Entity.GetOriginalColumnValue("SSMA_TimeStamp");
				return Entity.SSMATimeStamp;
			}
			
			set
			{	
				Entity.SSMATimeStamp = value;
			}
		}
		
	
		public DateTime? CreatedOn    
		{
			get
			{
				if(IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return null;
			}
			
			set
			{	
				Entity.CreatedOn = value;
			}
		}
		
	
		public DateTime? ModifiedOn    
		{
			get
			{
				if(IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				else
					return null;
			}
			
			set
			{	
				Entity.ModifiedOn = value;
			}
		}
		
	
		public Guid? RepGUID    
		{
			get
			{
				if(IncludeColumn("RepGUID"))
					return Entity.RepGUID;
				else
					return null;
			}
			
			set
			{	
				Entity.RepGUID = value;
			}
		}
		
	
		public Guid? FKSysNameFormatDetail    
		{
			get
			{
				if(IncludeColumn("FK_SysNameFormatDetail"))
					return Entity.FKSysNameFormatDetail;
				else
					return null;
			}
			
			set
			{	
				Entity.FKSysNameFormatDetail = value;
			}
		}
		
		
		/// <summary>
		/// Row state as text; assigning it re-applies the state to the entity through TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return TheRowState; }
			set { TheRowState = value; }
		}

		/// <summary>
		/// The setter appends to the entity's existing list rather than replacing it, so values
		/// accumulate if it is set more than once.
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
		
		/// <summary>
		/// Hidden from XML; _x_ExtraColumns carries the same extra-column data as an array of
		/// entries.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get
			{
				return Entity.GetExtraColumns();
			}
			
			set
			{
				Entity.SetExtraColumns(value);
			}
		}
		
		/// <summary>
		/// Converts between the entity's extra-column dictionary and a DictionaryEntry array for
		/// XML. The getter copies each key and value in enumeration order. The setter casts each
		/// key back to string and replaces the extra columns as a whole, so a duplicate key in the
		/// array makes Dictionary.Add throw ArgumentException.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extraColumns = Entity.GetExtraColumns();
				
				DictionaryEntry[] dnarr = new DictionaryEntry[extraColumns.Count];
				
				int c = 0;
				DictionaryEntry de;
				
				foreach (KeyValuePair<string, object> kvp in extraColumns)
				{
					de = new DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					dnarr[c] = de;
					c++;
				}

				return dnarr;
			}
			
			set
			{
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				
				for(int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)value[i].Key, value[i].Value);
				}

				Entity.SetExtraColumns(extraColumns);
			}
		}

		/// <summary>
		/// If the field was cleared, the getter creates an empty entity, so this property never
		/// returns null.
		/// </summary>
		[XmlIgnore]
		public SysNameFormatDetail Entity
		{
			get
			{
				if (entity == null)
					theEntity = entity = new SysNameFormatDetail();
					
				return entity;
			}
			
			set { theEntity = entity = value; }
		}

		protected string TheRowState
		{
			get 
			{ 
				return theEntity.es.RowState.ToString(); 
			}
			
			// Each recognised state first calls AcceptChanges so the current values become the
			// baseline, and then applies the state. "Added" and "Modified" assign it directly,
			// "Deleted" goes through MarkAsDeleted, and "Unchanged" stops after AcceptChanges. Any
			// other text leaves the entity untouched.
			set
			{
				switch (value)
				{
					case "Unchanged": theEntity.AcceptChanges(); 
						break;
						
					case "Added": theEntity.AcceptChanges(); theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added; 
						break;
						
					case "Modified": theEntity.AcceptChanges(); theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified; 
						break;
						
					case "Deleted": theEntity.AcceptChanges(); theEntity.MarkAsDeleted(); 
						break;
				}
			}
		}

		/// <summary>
		/// Decides whether a filtered getter returns a value. With dirtyColumnsOnly, the column
		/// must be in ModifiedColumns, even for a deleted entity. Otherwise every column is
		/// included unless the entity is deleted. Example: a deleted entity read without
		/// dirtyColumnsOnly returns null for FormatName but still returns its original
		/// SysFmtDetGUID.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if (dirtyColumnsOnly)
			{
				if (theEntity.es.ModifiedColumns != null && theEntity.es.ModifiedColumns.Contains(columnName))
					includeColumn = true;
			}
			else if (!theEntity.es.IsDeleted) 
			{
				includeColumn = true;
			}
			
			return includeColumn;
		}
		
		#endregion
	}
	
	/// <summary>
	/// Serializable list of proxy stubs standing for a SysNameFormatDetail collection, including
	/// rows pending deletion.
	/// </summary>
	[Serializable]
	[XmlType("SysNameFormatDetailCollectionProxyStub")]
	public class SysNameFormatDetailCollectionProxyStub 
	{
		[NonSerialized]
		[XmlIgnore]
		private SysNameFormatDetailCollection _coll = null;
		
		/// <summary>
		/// Filled by the constructor or by a serializer. GetCollection reads it once to build the
		/// entity collection.
		/// </summary>
		public List<SysNameFormatDetailProxyStub> Collection = new List<SysNameFormatDetailProxyStub>();

		#region Constructors

		/// <summary>
		/// Parameterless constructor, protected so that other callers must supply a collection.
		/// </summary>
		protected SysNameFormatDetailCollectionProxyStub() {}
		
		public SysNameFormatDetailCollectionProxyStub(esEntityCollection<SysNameFormatDetail> coll)
			: this(coll, false, false) 
		{ }

		public SysNameFormatDetailCollectionProxyStub(esEntityCollection<SysNameFormatDetail> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false) 
		{ }

		#endregion
		
		#region Implicit Conversion Operator
		
		// conversion operator turns a SysNameFormatDetailCollectionProxyStub into a SysNameFormatDetailCollection
		public static implicit operator SysNameFormatDetailCollection(SysNameFormatDetailCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		#endregion

		#region GetEntityType
		
		/// <summary>
		/// This method aids in generic collection serialization
		/// </summary>
		public Type GetEntityType() 
		{
		    return typeof(SysNameFormatDetail);
		}
		
		#endregion
		
		/// <summary>
		/// Walks the collection once. Added and Modified rows always get a stub, Unchanged rows
		/// only when dirtyRowsOnly is false, and rows in other states are skipped here. Rows in
		/// es.DeletedEntities are then appended, so deletions travel even when dirtyRowsOnly is
		/// true. Example: one added, one unchanged and one deleted entity with dirtyRowsOnly true
		/// give two stubs.
		/// </summary>
		public SysNameFormatDetailCollectionProxyStub(esEntityCollection<SysNameFormatDetail> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			esEntityCollection<SysNameFormatDetail> theProxyStubCollection = (esEntityCollection<SysNameFormatDetail>)coll;

	        foreach(SysNameFormatDetail entity in theProxyStubCollection)
	        {
	            switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						
						Collection.Add(new SysNameFormatDetailProxyStub(entity, dirtyColumnsOnly));
						break;
						
					case esDataRowState.Unchanged:

						if(!dirtyRowsOnly)
						{
							Collection.Add(new SysNameFormatDetailProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}
			
	        if(theProxyStubCollection.es.DeletedEntities != null)
	        {
				foreach(SysNameFormatDetail entity in theProxyStubCollection.es.DeletedEntities)
				{
					Collection.Add(new SysNameFormatDetailProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		/// <summary>
		/// Builds the entity collection on the first call by attaching each stub's entity, then
		/// caches it in _coll. Stubs added to Collection after that first call are not attached by
		/// later calls.
		/// </summary>
		public SysNameFormatDetailCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new SysNameFormatDetailCollection();

				foreach (SysNameFormatDetailProxyStub stub in this.Collection)
				{
					_coll.AttachEntity((SysNameFormatDetail)stub.Entity);
				}
			}
			
			return _coll;
		}
		
	}	
}
