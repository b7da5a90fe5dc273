/*
 * Wraps one entity so that its key, column values, row state, modified column list and extra
 * columns travel as plain public properties. Setting those properties on a deserialized stub
 * writes them back onto the entity. The entity and theEntity fields always hold the same object,
 * and every constructor and the Entity setter assigns both. Column getters ask IncludeColumn
 * whether to reveal a value. Setting esRowState calls AcceptChanges before applying the new state,
 * so values set earlier no longer count as pending changes.
 */
#region Using directives

using System;

using System.Collections;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using E=EntitySpaces.Core;



using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Proxy stub class for the SalesRowDataTombstones entity class.
	/// </summary>							
	[Serializable, System.Xml.Serialization.XmlType("SalesRowDataTombstonesProxyStub")]		
    public class SalesRowDataTombstonesProxyStub 
    {
		#region Constructors
		/// <summary>
		/// Needed for deserialization: the fresh entity gives the property setters somewhere to
		/// write.
		/// </summary>
		public SalesRowDataTombstonesProxyStub() 
		{ 
			this.theEntity = this.entity = new SalesRowDataTombstones();
		}
		public SalesRowDataTombstonesProxyStub(SalesRowDataTombstones obj) 
		{ 
			this.theEntity = this.entity = obj;
		}
		/// <summary>
		/// dirtyColumnsOnly only changes what the column getters return; the setters ignore it.
		/// </summary>
		public SalesRowDataTombstonesProxyStub(SalesRowDataTombstones obj, bool dirtyColumnsOnly) 
		{
			this.dirtyColumnsOnly = dirtyColumnsOnly;
			this.theEntity = this.entity = obj;
		}
		/// <summary>
		/// Not serialized, so a stub on the receiving side always has false here.
		/// </summary>
		[NonSerialized, System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		#endregion
				
		#region Helpers
        [NonSerialized, System.Xml.Serialization.XmlIgnore]
        [CLSCompliant(false)]
        public SalesRowDataTombstones entity; //The entity instance scopethat this proxy is attached to.
		
        /// <summary>
        /// The same object as entity, typed as the base class; TheRowState and IncludeColumn read
        /// it directly.
        /// </summary>
        [NonSerialized, System.Xml.Serialization.XmlIgnore]
        [CLSCompliant(false)]
        protected esEntity theEntity;
		
		/// <summary>
		/// Goes through Entity, so a stub whose entity is null yields a new empty entity instead of
		/// null.
		/// </summary>
		public static implicit operator SalesRowDataTombstones(SalesRowDataTombstonesProxyStub entity)
		{
			return entity.Entity;
		}				
		
		public Type GetEntityType() { return typeof(SalesRowDataTombstones); }
		#endregion	
		
		#region Properties		
		
		public Guid? Id
		{				
			get 
			{ 
				// The key of a deleted row is read from its original value, so a deletion still
				// names the row it removes. IncludeColumn hides the other columns of a deleted
				// entity unless column filtering is on.
				if(Entity.es.IsDeleted)
				{
					return (Guid?)Entity.GetOriginalColumnValue("ID");
				}
				
				return Entity.Id; 
			}
			
			set { Entity.Id = value; } 
		}
		
		public Guid? DeletedPK
		{				
			get 
			{ 			
				// Null means either excluded or really null. Example: with dirtyColumnsOnly true
				// and ModifiedColumns holding only "DeletedDate", this returns null.
				return this.IncludeColumn("DeletedPK") ? Entity.DeletedPK : null; 
			}
			
			set { Entity.DeletedPK = value; } 
		}
		
		public DateTime? DeletedDate
		{				
			get 
			{ 			
				return this.IncludeColumn("DeletedDate") ? Entity.DeletedDate : null; 
			}
			
			set { Entity.DeletedDate = value; } 
		}
		
		/// <summary>
		/// Carries the row state as its enum name, for example "Modified".
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		public List<string> ModifiedColumns
		{
			get
			{ 
				return this.Entity.es.ModifiedColumns;
			}
			// Appends to the existing list without replacing it or removing duplicates.
			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			} 
		}
		
		/// <summary>
		/// A generic dictionary cannot be XML-serialized, so XML uses the _x_ExtraColumns array
		/// instead.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]		
		public Dictionary<string, object> esExtraColumns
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
		
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns"), 
		 System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Copies each pair into an array sized to the dictionary count; no extra columns
				// gives an empty array.
				Dictionary<string, object> temp = this.Entity.GetExtraColumns();		
				DictionaryEntry[] retVal = new DictionaryEntry[temp.Count];		
				int i = 0;
				foreach(KeyValuePair<string, object> kp in temp)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kp.Key;
					de.Value = kp.Value;
					retVal[i] = de;
					++i;
				}
				return retVal;
			}
			set
			{
				Dictionary<string, object> temp = new Dictionary<string, object>();
				for(int i = 0; i < value.Length; ++i)
				{
					// The key is cast to string. A duplicate key makes Dictionary.Add throw
					// ArgumentException before SetExtraColumns runs.
					temp.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(temp);
			}
		}
		
		[System.Xml.Serialization.XmlIgnore]
		public SalesRowDataTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					// Both fields are refilled together so theEntity never points to a different
					// object.
					this.theEntity = this.entity = new SalesRowDataTombstones();
				}
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}
		#endregion
		
		#region Utility
		protected string TheRowState
		{
			get 
			{
				// Returns the enum name, which the setter below accepts as input.
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each known name first accepts all pending changes, then sets the wanted state,
				// with "Deleted" using MarkAsDeleted. Any other string matches no case and leaves
				// the entity as it is.
				switch(value)
				{
					case "Unchanged":	this.theEntity.AcceptChanges(); break;
					case "Added":		
					{
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
					}
						break;
						
					case "Modified": 
					{
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
					}
						break;
						
					case "Deleted":		
					{
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
					}
						break;						
				}
			}
		}	
		
		/// <summary>
		/// Example: with filtering off, every column of a deleted entity is hidden and every column
		/// of a live one is shown. With filtering on, IsDeleted is ignored and only names in
		/// ModifiedColumns are shown; a null list shows nothing.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if(!this.theEntity.es.IsDeleted)
				{
					include = true;
				}
			}
			
			return include;
		}		
		
		#endregion
	}
}
