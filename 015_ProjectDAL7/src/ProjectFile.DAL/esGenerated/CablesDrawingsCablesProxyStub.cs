/*
 * Wraps one CablesDrawingsCables entity so that XmlSerializer can write and read it as a plain
 * object. Each column is a public property that forwards to the entity; the row state travels as
 * the string esRowState, modified column names as ModifiedColumns, and extra columns as an array
 * of DictionaryEntry. The four key columns return their original values when the entity is
 * deleted. The other columns go through IncludeColumn, which returns only modified columns when
 * dirtyColumnsOnly is set and otherwise hides every non-key value of a deleted row.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "CablesDrawingsCablesProxyStub")]
	public class CablesDrawingsCablesProxyStub
	{
		#region Constructors

		public CablesDrawingsCablesProxyStub() 
		{
			// Every constructor and the Entity setter assign both fields together, so theEntity,
			// used for row state and column checks, is always the typed entity seen through its
			// esEntity base.
			this.theEntity = this.entity = new CablesDrawingsCables();
		}

		public CablesDrawingsCablesProxyStub(CablesDrawingsCables obj) 
		{
	        this.theEntity = this.entity = obj;
		}

		public CablesDrawingsCablesProxyStub(CablesDrawingsCables obj, bool dirtyColumnsOnly) 
		{
	        this.theEntity = this.entity = obj;

            // Lets the generated Save know that we need to change
            // only the fields that have been set
            //
            this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion

        #region Type Conversion Operators
        public static implicit operator CablesDrawingsCables(CablesDrawingsCablesProxyStub entity)
        {
            return entity.Entity;
        }
        #endregion

		#region Helper Methods
		public System.Type GetEntityType()
		{
			return typeof(CablesDrawingsCables);
		}
		#endregion
	
		#region Properties
		/// <summary>
		/// Key column: for a deleted row the getter reads the original value by its ColumnNames
		/// name, so the key of the row to delete is still sent.
		/// </summary>
		public System.Nullable<System.Guid> CableDrawCableGuid
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue
				(
				 	CablesDrawingsCablesMetadata.ColumnNames.CableDrawCableGuid
				);
				else
					return this.Entity.CableDrawCableGuid;
			}
			set
			{
				this.Entity.CableDrawCableGuid = value;
			}
		}	

		public System.String FigureHandle
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.String)this.Entity.GetOriginalColumnValue
				(
				 	CablesDrawingsCablesMetadata.ColumnNames.FigureHandle
				);
				else
					return this.Entity.FigureHandle;
			}
			set
			{
				this.Entity.FigureHandle = value;
			}
		}	

		public System.Nullable<System.Guid> DrawingID
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue
				(
				 	CablesDrawingsCablesMetadata.ColumnNames.DrawingID
				);
				else
					return this.Entity.DrawingID;
			}
			set
			{
				this.Entity.DrawingID = value;
			}
		}	

		public System.Nullable<System.Guid> CableID
		{
			get
			{
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue
				(
				 	CablesDrawingsCablesMetadata.ColumnNames.CableID
				);
				else
					return this.Entity.CableID;
			}
			set
			{
				this.Entity.CableID = value;
			}
		}	

		public System.String SrcSys
		{
			get
			{
				// Example: with dirtyColumnsOnly true and ModifiedColumns holding only SrcPin,
				// this getter returns null while SrcPin returns its value; with dirtyColumnsOnly
				// false, a deleted row returns null here.
				if(this.IncludeColumn("SrcSys"))
					return this.Entity.SrcSys;
				else
					return null;
			}
			set
			{
				this.Entity.SrcSys = value;
			}
		}	

		public System.String SrcPin
		{
			get
			{
				if(this.IncludeColumn("SrcPin"))
					return this.Entity.SrcPin;
				else
					return null;
			}
			set
			{
				this.Entity.SrcPin = value;
			}
		}	

		public System.String DestSys
		{
			get
			{
				if(this.IncludeColumn("DestSys"))
					return this.Entity.DestSys;
				else
					return null;
			}
			set
			{
				this.Entity.DestSys = value;
			}
		}	

		public System.String DestPin
		{
			get
			{
				if(this.IncludeColumn("DestPin"))
					return this.Entity.DestPin;
				else
					return null;
			}
			set
			{
				this.Entity.DestPin = value;
			}
		}	

		public System.String CableNo
		{
			get
			{
				if(this.IncludeColumn("CableNo"))
					return this.Entity.CableNo;
				else
					return null;
			}
			set
			{
				this.Entity.CableNo = value;
			}
		}	

		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}	

		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}	

		public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				if(this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;
			}
			set
			{
				this.Entity.RepGUID = value;
			}
		}	

		/// <summary>
		/// String form of the row state for serialization; TheRowState shows how a string read back
		/// is applied.
		/// </summary>
		public string esRowState
		{
			get { return TheRowState; }
			set { TheRowState = value; }
		}	
		#endregion
				
		#region Private Properties
		
		public List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			// Appends to the entity's existing list rather than replacing it, so names already
			// recorded stay in it.
			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}	
		#endregion
		
		#region ExtraColumns
		/// <summary>
		/// Marked XmlIgnore because XmlSerializer cannot write a Dictionary; _x_ExtraColumns
		/// carries the same data as an array.
		/// </summary>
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

		/// <summary>
		/// Used internally by the XmlSerializer, should not be used publically
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns      
		{   
			get        
			{
				// Copies each pair into a DictionaryEntry in enumeration order; an empty
				// dictionary gives an empty array.
				Dictionary<string,object> dict = this.Entity.GetExtraColumns();

				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[dict.Count];
				int count = 0;

				foreach(KeyValuePair<string, object> pair in dict)
				{
					DictionaryEntry entry = new DictionaryEntry();
					entry.Key = pair.Key;
					entry.Value = pair.Value;
					array[count] = entry;
					count += 1;
				}

				return array;
			}            
			set		
			{
				// Builds a fresh dictionary and hands it to the entity; a duplicate key in the
				// array makes Add throw, and a non-string key fails the cast.
				Dictionary<string,object> dict = new Dictionary<string,object>();

				for(int i = 0; i < value.Length; i++)
				{
					dict.Add((string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(dict);
			}        
	    }
		#endregion	

		#region Private Methods
		[XmlIgnore]
		public CablesDrawingsCables Entity
		{
			// Creates an empty entity on first access if none was set, and keeps both fields
			// pointing to it.
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new CablesDrawingsCables();
					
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
	        // Each branch first calls AcceptChanges, so values set earlier become the unchanged
	        // baseline, and then forces the requested state: Added and Modified set RowState
	        // directly, while Deleted goes through MarkAsDeleted. Any other string leaves the
	        // entity untouched.
	        set
	        {
		        switch(value)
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

		/// <summary>
		/// When dirtyColumnsOnly is set, a column is included only if ModifiedColumns is not null
		/// and lists it, whether or not the row is deleted. Otherwise every column is included
		/// unless the row is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(this.dirtyColumnsOnly)
			{
				if
				( 
					this.theEntity.es.ModifiedColumns != null && 
					this.theEntity.es.ModifiedColumns.Contains(columnName)
				)
				{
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
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public CablesDrawingsCables entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		/// <summary>
		/// Not serialized, so a stub read back from XML has this flag false.
		/// </summary>
		[NonSerialized]
        [XmlIgnore]
        protected bool dirtyColumnsOnly;
	}

}
