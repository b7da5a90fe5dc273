/*
 * Wraps an UnassignedSystems entity in a stub that XML or binary serialization can carry, exposing
 * its column values, row state and extra columns as public properties. The properties read and
 * write through Entity, which creates an empty entity when none is set. Column getters ask
 * IncludeColumn whether to return a value or null, depending on the dirty-columns flag and whether
 * the entity is deleted. The entity and theEntity fields are assigned together, because the column
 * properties use the first and the row-state and inclusion logic use the second.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[XmlType("UnassignedSystemsProxyStub")]
	public class UnassignedSystemsProxyStub
	{
		#region Constructors
		
		public UnassignedSystemsProxyStub()
		{
			// Both fields point at one new entity, so TheRowState and IncludeColumn see the same
			// object that the column properties change.
			this.theEntity = this.entity = new UnassignedSystems();
		}
		
		public UnassignedSystemsProxyStub(UnassignedSystems obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// With dirtyColumnsOnly true, column getters return null for any column not listed in the
		/// entity's ModifiedColumns.
		/// </summary>
		public UnassignedSystemsProxyStub(UnassignedSystems obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}		
		
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// The conversion goes through Entity, so a stub with no entity yields a new empty
		/// UnassignedSystems.
		/// </summary>
		public static implicit operator UnassignedSystems(UnassignedSystemsProxyStub entity) 
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(UnassignedSystems);
		}
		
		#endregion

		#region Public Properties
		
		public System.Guid? SysNameGUID
		{
			get
			{
				// Unlike the other columns, this getter skips IncludeColumn; for a deleted entity
				// it returns the original column value, so the value is still serialized after
				// deletion.
				if (this.Entity.es.IsDeleted)
					return ( System.Guid? )this.Entity.GetOriginalColumnValue( UnassignedSystemsMetadata.ColumnNames.SysNameGUID );
				else
					return this.Entity.SysNameGUID;
			}
			set
			{
				this.Entity.SysNameGUID = value;
			}
		}

		public System.Guid? FKDrawing
		{
		   	get
			{
				// In full mode this returns null once the entity is deleted; in dirty mode it
				// returns a value only if the column was modified.
				if( !this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.FKDrawing)) 
					return null;
				else
					return this.Entity.FKDrawing;
			}
			set
			{
			this.Entity.FKDrawing = value;
			}
		}

		public System.String FigureHandle
		{
		   	get
			{
				if( !this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.FigureHandle)) 
					return null;
				else
					return this.Entity.FigureHandle;
			}
			set
			{
			this.Entity.FigureHandle = value;
			}
		}

		public System.String Manufacturer
		{
		   	get
			{
				if( !this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.Manufacturer)) 
					return null;
				else
					return this.Entity.Manufacturer;
			}
			set
			{
			this.Entity.Manufacturer = value;
			}
		}

		public System.String EquipmentName
		{
		   	get
			{
				if( !this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.EquipmentName)) 
					return null;
				else
					return this.Entity.EquipmentName;
			}
			set
			{
			this.Entity.EquipmentName = value;
			}
		}

		public System.String EntityType
		{
		   	get
			{
				if( !this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.EntityType)) 
					return null;
				else
					return this.Entity.EntityType;
			}
			set
			{
			this.Entity.EntityType = value;
			}
		}

		public System.String CurrentProjectRevision
		{
		   	get
			{
				if( !this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.CurrentProjectRevision)) 
					return null;
				else
					return this.Entity.CurrentProjectRevision;
			}
			set
			{
			this.Entity.CurrentProjectRevision = value;
			}
		}

		public System.DateTime? CreatedOn
		{
		   	get
			{
				if( !this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.CreatedOn)) 
					return null;
				else
					return this.Entity.CreatedOn;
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
				if( !this.IncludeColumn(UnassignedSystemsMetadata.ColumnNames.ModifiedOn)) 
					return null;
				else
					return this.Entity.ModifiedOn;
			}
			set
			{
			this.Entity.ModifiedOn = value;
			}
		}

		/// <summary>
		/// The row state travels as the text of its enum name, and setting it replays that state
		/// through TheRowState.
		/// </summary>
		public String esRowState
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
		
		#region Private and Public Properties

		public List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			// Incoming names are appended to the entity's existing list rather than replacing it.
			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}

		[XmlIgnore]
		public Dictionary<string,object> esExtraColumns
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
		/// Extra columns are held in a Dictionary, which XmlSerializer cannot write, so this array
		/// of DictionaryEntry carries them instead.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))] 
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string,object> extras = this.Entity.GetExtraColumns();
	
				System.Collections.DictionaryEntry[] arr = new System.Collections.DictionaryEntry[extras.Count];
				
				int i = 0;
				foreach(KeyValuePair<string,object> kvp in extras)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					arr[i] = de;
					i++;
				}
				
				return arr;
				
			}
			set
			{
				Dictionary<string, object> extras = new  Dictionary<string, object>();
				
				for (int i = 0; i < value.Length; i++)
				{
					// Each key is cast to string, and Dictionary.Add throws on a repeated key.
					extras.Add( ( string )value[i].Key, value[i].Value );
				}
				
				this.Entity.SetExtraColumns(extras);
			}
		}
		
		[XmlIgnore]
		public UnassignedSystems Entity
		{
			get
			{
				// The entity is created lazily, so property access never sees a null entity
				// through this getter.
				if(this.entity == null)
					this.theEntity = this.entity = new UnassignedSystems();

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
				// Each case first calls AcceptChanges to clear pending state and then sets the
				// wanted state. For example, "Modified" marks the entity unchanged and then sets
				// RowState to Modified. Any other string leaves the entity as it is.
				switch(value)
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
		
		#region Private Methods

		/// <summary>
		/// In dirty mode, only modified columns are included, whether or not the entity is deleted;
		/// otherwise every column is included unless the entity is deleted. For example, with
		/// dirtyColumnsOnly true and ModifiedColumns holding only "Manufacturer", Manufacturer
		/// returns its value while FigureHandle returns null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
	
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null)
				{
					if(this.theEntity.es.ModifiedColumns.Contains(columnName))
						include = true;
				}
			}
			else
			{
				if(!this.theEntity.es.IsDeleted) 
					include = true;
			}
	
			return include;
		}		
		#endregion

		#region Private Variables
		
		/// <summary>
		/// The backing fields are excluded from serialization, so the entity's data crosses only
		/// through the public properties.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public UnassignedSystems entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		#endregion		
	}
}
