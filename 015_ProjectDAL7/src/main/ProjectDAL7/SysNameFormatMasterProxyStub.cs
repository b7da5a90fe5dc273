/*
 * Wraps one SysNameFormatMaster entity in a plain object whose public properties XML serialization
 * can read and write, and forwards every get and set to that entity. The collection stub builds
 * one of these per row and later attaches each stub's Entity to a rebuilt collection. Column
 * getters go through IncludeColumn, so the dirtyColumnsOnly flag given at construction and the
 * entity's deleted state decide which values are sent. esRowState and ModifiedColumns carry the
 * change tracking across, so the receiving side can restore the row state along with the values.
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
	[XmlType(TypeName="SysNameFormatMasterProxyStub")]
	public class SysNameFormatMasterProxyStub 
	{
		/// <summary>
		/// The typed entity. Every constructor and setter assigns it together with theEntity, so
		/// both fields refer to the same object.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public	SysNameFormatMaster entity;

		/// <summary>
		/// Untyped view of the same entity. TheRowState and IncludeColumn read the row state,
		/// modified columns and deleted flag through it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// When true, getters return only the columns named in the entity's ModifiedColumns, and
		/// every other column is sent as null.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		/// <summary>
		/// Needed for XML deserialization, which calls this constructor and then fills the new,
		/// empty entity through the property setters.
		/// </summary>
		public SysNameFormatMasterProxyStub()
		{
			this.theEntity = this.entity = new SysNameFormatMaster();
		}
	    			    
		public SysNameFormatMasterProxyStub(SysNameFormatMaster obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public SysNameFormatMasterProxyStub(SysNameFormatMaster obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator SysNameFormatMaster(SysNameFormatMasterProxyStub entity)
		{
			return (SysNameFormatMaster)entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(SysNameFormatMaster);
		}
		

		public System.Guid? FormatGUID
		{
			get
			{	
				// A deleted row reads its key from the original column value and skips
				// IncludeColumn. Without dirtyColumnsOnly, every other column of a deleted row
				// returns null, so this is the value that still identifies the row.
				if (this.Entity.es.IsDeleted)
				{
					return (System.Guid?)this.Entity.GetOriginalColumnValue("FormatGUID");
				}
				else
				{			  
					return this.Entity.FormatGUID;
				}
			}
			set
			{				
				this.Entity.FormatGUID = value;
			}
	    }
		public System.String FormatName
		{
			get
			{	
				// When IncludeColumn rejects the column the getter returns null, so an excluded
				// column and a stored null look the same on the wire.
				if (IncludeColumn("FormatName"))
				{
					return this.Entity.FormatName;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.FormatName = value;
				
			}
	    }
		public System.String FormatDescription
		{
			get
			{	
				if (IncludeColumn("FormatDescription"))
				{
					return this.Entity.FormatDescription;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.FormatDescription = value;
				
			}
	    }
		public System.String FormatMaskSimple
		{
			get
			{	
				if (IncludeColumn("FormatMaskSimple"))
				{
					return this.Entity.FormatMaskSimple;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.FormatMaskSimple = value;
				
			}
	    }
		public System.String FormatMaskComplex
		{
			get
			{	
				if (IncludeColumn("FormatMaskComplex"))
				{
					return this.Entity.FormatMaskComplex;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.FormatMaskComplex = value;
				
			}
	    }
		public System.Boolean? SelectedFormat
		{
			get
			{	
				if (IncludeColumn("SelectedFormat"))
				{
					return this.Entity.SelectedFormat;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.SelectedFormat = value;
				
			}
	    }
		public System.DateTime? CreatedOn
		{
			get
			{	
				if (IncludeColumn("CreatedOn"))
				{
					return this.Entity.CreatedOn;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.CreatedOn = value;
				
			}
	    }
		public System.DateTime? ModifiedOn
		{
			get
			{	
				if (IncludeColumn("ModifiedOn"))
				{
					return this.Entity.ModifiedOn;				  
				}
				else
				{
					return null;
				}	
			}
			set
			{
				this.Entity.ModifiedOn = value;
				
			}
	    }
				
		
		/// <summary>
		/// Serialized text form of the row state, passed straight to TheRowState. Entity is ignored
		/// by XML, so this and the column values are all that carry the row.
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
		/// The getter returns the entity's own list. The setter appends with AddRange rather than
		/// replacing, so names already in the list remain.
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
		
		/// <summary>
		/// Hidden from XML because a Dictionary cannot be XML serialized. _x_ExtraColumns carries
		/// the same data as an array.
		/// </summary>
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
		/// Flattens the extra columns into an array of DictionaryEntry: {"Total": 5} becomes one
		/// entry with Key "Total" and Value 5, and an empty dictionary gives an empty array. The
		/// setter builds a new dictionary and replaces the entity's set. Each Key is cast to
		/// string, so a non-string key throws InvalidCastException, and a repeated key throws
		/// ArgumentException from Dictionary.Add.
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
		/// Creates an empty entity on first read if none is held, so a stub whose entity was set to
		/// null still returns an object.
		/// </summary>
		[XmlIgnore]
		public	SysNameFormatMaster Entity
		{			
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new SysNameFormatMaster();
					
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
		/// The getter gives the enum name, for example "Modified", and the setter accepts the same
		/// four names, so the state survives a round trip. Each case first calls AcceptChanges and
		/// then applies the named state; "Deleted" goes through MarkAsDeleted. Any other string
		/// matches no case and leaves the entity as it was.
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
		/// With dirtyColumnsOnly set, a column is included only if ModifiedColumns lists it,
		/// whether or not the row is deleted. Otherwise every column is included unless the row is
		/// deleted. For example, with the flag off a deleted row yields false for "FormatName".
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
