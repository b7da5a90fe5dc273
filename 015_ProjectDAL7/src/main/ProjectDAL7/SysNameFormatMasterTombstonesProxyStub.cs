/*
 * Wraps one SysNameFormatMasterTombstones entity so XML serialization can move its Id, DeletedPK
 * and DeletedDate values, its row state, its modified-column list and its extra columns as plain
 * public properties. The tombstone collection stub creates one of these per row and rebuilds the
 * collection from their Entity values. Getters other than Id ask IncludeColumn, which combines the
 * dirtyColumnsOnly flag with the entity's deleted state. The esRowState and ModifiedColumns
 * members let the receiver restore the change tracking.
 */
namespace AldaVio.ProjectFile.DAL 
{
	using System; 
	using System.Xml.Serialization;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	

	/// <summary>
	/// This pattern should be used in cases where the ASP.NET/WebService framework 
	/// your business logic lives in has trouble interacting with the dual nature
	/// of the entities.  Typically, the entity objects hide all of their properties
	/// 'publicly' and expose those same values via public named properties.  Frameworks
	/// like ASP.NET and WebServices cannot work with those concepts, so we MimeType
	/// them into what they'd consider normal objects and user our "Proxies" to move
	/// the internal values of the entities back and forth via public properties that
	/// are compatible with XML Serialization.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="SysNameFormatMasterTombstonesProxyStub")]
	public class SysNameFormatMasterTombstonesProxyStub 
	{
		/// <summary>
		/// Typed entity. It is always set alongside theEntity, so both refer to one object.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public	SysNameFormatMasterTombstones entity;

		/// <summary>
		/// Untyped reference to the same entity, read by TheRowState and IncludeColumn.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Set only by the two-argument constructor; when true, only columns named in
		/// ModifiedColumns are returned.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		/// <summary>
		/// Used by XML deserialization: starts with a fresh entity that the property setters then
		/// populate.
		/// </summary>
		public SysNameFormatMasterTombstonesProxyStub()
		{
			this.theEntity = this.entity = new SysNameFormatMasterTombstones();
		}
	    			    
		public SysNameFormatMasterTombstonesProxyStub(SysNameFormatMasterTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public SysNameFormatMasterTombstonesProxyStub(SysNameFormatMasterTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator SysNameFormatMasterTombstones(SysNameFormatMasterTombstonesProxyStub entity)
		{
			return (SysNameFormatMasterTombstones)entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(SysNameFormatMasterTombstones);
		}
		

		public System.Guid? Id
		{
			get
			{	
				// The property is Id but the column is "ID". A deleted row returns the original
				// "ID" value, so the key still travels when the other columns are blanked.
				if (this.Entity.es.IsDeleted)
				{
					return (System.Guid?)this.Entity.GetOriginalColumnValue("ID");
				}
				else
				{			  
					return this.Entity.Id;
				}
			}
			set
			{				
				this.Entity.Id = value;
			}
	    }
		public System.Guid? DeletedPK
		{
			get
			{	
				// Returns null whenever IncludeColumn excludes DeletedPK, which cannot be told
				// apart from a stored null.
				if (IncludeColumn("DeletedPK"))
				{
					return this.Entity.DeletedPK;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.DeletedPK = value;
				
			}
	    }
		public System.DateTime? DeletedDate
		{
			get
			{	
				if (IncludeColumn("DeletedDate"))
				{
					return this.Entity.DeletedDate;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.DeletedDate = value;
				
			}
	    }
				
		
		/// <summary>
		/// Text form of the row state, delegated to TheRowState.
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

		#region ModifiedColumns

		/// <summary>
		/// The setter appends to the entity's existing list rather than replacing it.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				this.Entity.es.ModifiedColumns.AddRange( value );
			}
		}
	
		#endregion
	
		#region esExtraColumns
		
		[XmlIgnore]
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
		/// A Dictionary is not XML serializable, so extra columns are sent as a DictionaryEntry
		/// array. Two extra columns give a two-element array, in the dictionary's enumeration
		/// order. On the way back, a non-string key throws InvalidCastException and a repeated key
		/// throws ArgumentException.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type=typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				System.Collections.Generic.Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] de = new System.Collections.DictionaryEntry[extraColumns.Count];
				int index = 0;
				System.Collections.DictionaryEntry deValue;
				foreach(System.Collections.Generic.KeyValuePair<string, object> kvp in extraColumns)
				{
					deValue = new System.Collections.DictionaryEntry();
					deValue.Key = kvp.Key;
					deValue.Value = kvp.Value;
					de[index] = deValue;
					index++;
				}
				return de;
			}
			set
			{
				System.Collections.Generic.Dictionary<string, object> extraColumns = new System.Collections.Generic.Dictionary<string, object>();
				for(int i = 0; i < value.Length; i++)
				{
					extraColumns.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(extraColumns);
			}
		}
		
		#endregion
		
		#region Entity
		
		/// <summary>
		/// Lazily creates an entity if none is held; the setter keeps theEntity in step.
		/// </summary>
		[XmlIgnore]
		public	SysNameFormatMasterTombstones Entity
		{			
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new SysNameFormatMasterTombstones();
					
				return this.entity;
			}
			
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion
	
		#region Properties

		/// <summary>
		/// Round-trips the enum name: the getter returns, for example, "Added", and setting "Added"
		/// calls AcceptChanges and then forces RowState to Added. Strings other than the four names
		/// are ignored.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}

			set
			{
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

		#endregion

		#region IncludeColumn
		
		/// <summary>
		/// With dirtyColumnsOnly on, a column counts only if ModifiedColumns contains it; with it
		/// off, all columns count except on a deleted row.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool success = false;

			if (this.dirtyColumnsOnly)
			{
				if ((this.theEntity.es.ModifiedColumns != null) &&
					(this.theEntity.es.ModifiedColumns.Contains(columnName)))
				{
					success = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					success = true;
				}
			}
		
			return success;
		}

		#endregion
	}
}
