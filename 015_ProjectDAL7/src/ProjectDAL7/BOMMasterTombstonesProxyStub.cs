/*
 * Wraps one entity so its columns, row state, modified column names and extra columns appear as
 * plain serializable properties. Column getters ask IncludeColumn first, so a stub may report null
 * for unmodified columns or for a deleted entity, while Id falls back to the original value on
 * delete. On the receiving side, setting esRowState replays the state onto the entity, and
 * _x_ExtraColumns carries the extra columns as an array because XmlSerializer cannot handle a
 * Dictionary. theEntity and entity always point at the same object; theEntity is the base-typed
 * reference used for row state and column checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region BOMMasterTombstonesProxyStub
	/// <summary>
	/// The purpose of the ProxyStub is to wrap an EntitySpaces Entity
	/// instance and expose it's properties in such a way that can be easily
	/// consumed by a client service.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "BOMMasterTombstonesProxyStub")]
	public class BOMMasterTombstonesProxyStub
	{		
		/// <summary>
		/// CTor - Creates a new BOMMasterTombstonesProxyStub instance.
		/// </summary>		
		public BOMMasterTombstonesProxyStub()
		{
			// Both fields get the same new entity so TheRowState and IncludeColumn see what the
			// properties write.
			this.theEntity = this.entity = new BOMMasterTombstones();
		}
		
		/// <summary>
		/// CTor - Creates a new BOMMasterTombstonesProxyStub instance.
		/// </summary>		
		public BOMMasterTombstonesProxyStub(BOMMasterTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// CTor - Creates a new BOMMasterTombstonesProxyStub instance.
		/// </summary>		
		public BOMMasterTombstonesProxyStub(BOMMasterTombstones obj, bool dirtyColumnsOnly)
		{
			// Only this constructor sets dirtyColumnsOnly; the others leave it false, so every
			// live column is included.
			this.theEntity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
			this.entity = obj;			
		}

		/// <summary>
		/// Provides a way to implicity convert from a DTO to the native
		/// EntitySpaces Entity.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public static implicit operator BOMMasterTombstones(BOMMasterTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(BOMMasterTombstones);
		}
				
		#region Data Properties
		public System.Nullable<System.Guid> Id
		{
			get 
			{ 			
				// A deleted entity's current values are not read; the original "ID" value is
				// returned so the key still travels with the delete.
				if (this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>) this.Entity.GetOriginalColumnValue("ID");
				else
					return this.Entity.Id; 
			}
			
			set { this.Entity.Id = value; }	
		}

		public System.Nullable<System.Guid> DeletedPK
		{
			get 
			{ 			
				// Returns an empty nullable when IncludeColumn says no, e.g. dirtyColumnsOnly true
				// and ModifiedColumns lacking "DeletedPK", or a deleted entity with
				// dirtyColumnsOnly false.
				if (this.IncludeColumn("DeletedPK"))
					return this.Entity.DeletedPK; 
				else
					return  new System.Nullable<System.Guid>();
			}
			
			set { this.Entity.DeletedPK = value; }	
		}

		public System.Nullable<System.DateTime> DeletedDate
		{
			get 
			{ 			
				if (this.IncludeColumn("DeletedDate"))
					return this.Entity.DeletedDate; 
				else
					return  new System.Nullable<System.DateTime>();
			}
			
			set { this.Entity.DeletedDate = value; }	
		}
		#endregion

		#region Synthetic Column for Serializing RowState
		/// <summary>
		/// Reading gives the entity's RowState name, such as "Modified"; assigning goes through
		/// TheRowState to reapply that state.
		/// </summary>
		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			
			set
			{
				this.TheRowState = value;
			}
		}
		#endregion
		
		#region Collections Properties
		
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// Appends to the entity's existing list rather than replacing it.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}
		#endregion
		
		#region ExtraColumns
		[XmlIgnore]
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
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
	            Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
    	        // Array is sized to the dictionary count and filled in enumeration order.
    	        DictionaryEntry[] arr = new DictionaryEntry[extraColumns.Count];
				int index = 0;
	            
            	foreach (KeyValuePair<string, object> kvp in extraColumns)
				{
    	            DictionaryEntry de = new DictionaryEntry();
    	            de.Key = kvp.Key;
        	        de.Value = kvp.Value;
            	    arr[index] = de;
                	++index;
				}
            
            	return arr;
			}
			
			set
			{
	            Dictionary<string, object> dict = new Dictionary<string, object>();	        
    	        for (int i = 0; i < value.Length; i++)
        	    {
            	    // Keys are cast to string; a repeated key makes Dictionary.Add throw
            	    // ArgumentException.
            	    dict.Add((string)value[i].Key, value[i].Value);
	            }
                              
    	        this.Entity.SetExtraColumns(dict);
			}
		}
		#endregion
		
		#region Entity Property
		/// <summary>
		/// Gets the encapsulated entity instance.
		/// </summary>
		[XmlIgnore]
		public BOMMasterTombstones Entity
		{
			get
			{
				// Creates an entity on demand, keeping theEntity in step, so a stub whose entity
				// field was not serialized still has one to fill.
				if (null == this.entity)
				{
					this.theEntity = this.entity = new BOMMasterTombstones();
				}

				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		#endregion

		#region Protected Helpers
		
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each known state first accepts changes, then forces Added or Modified or marks
				// the row deleted; an unknown string leaves the entity untouched.
				switch (value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();					
						break;
						
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;						
						break;

					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;						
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
			
			// With dirtyColumnsOnly, only names in ModifiedColumns count, and a null list counts
			// none; otherwise every column counts unless the entity is deleted.
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
						include = true;
				}
			}
			else if (this.theEntity.es.IsDeleted == false)
			{
				include = true;
			}
			
			return include;
		}		
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity = null;	
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;	
		/// <summary>
		/// Public but excluded from serialization; Entity is the accessor that creates it when
		/// null.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public BOMMasterTombstones entity = null;		
		#endregion		
	}
	#endregion
}
