/*
 * Wraps one ProjectInfo entity so that its column values, row state, modified-column list and
 * extra columns can be written and read as public properties by XML or binary serialization. On
 * export every column getter asks IncludeColumn whether to emit the value or null, so a stub made
 * with dirtyColumnsOnly carries only modified columns and a deleted entity carries only its key.
 * On import the setters write straight into the entity, and esRowState restores the row state
 * through TheRowState. The entity can then be taken back with the implicit conversion or the
 * Entity property. Every constructor and the Entity setter assign entity and theEntity together.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ProjectInfoProxyStub")]
    public class ProjectInfoProxyStub
	{		
		#region Private Methods
		
		/// <summary>
		/// Public field, but excluded from both serializers; the data travels through the column
		/// properties instead.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
        [CLSCompliant(false)]
		public ProjectInfo entity;
		
		[NonSerialized]
		[XmlIgnore]
        [CLSCompliant(false)]
    	protected esEntity theEntity;
	
		/// <summary>
		/// Not serialized, so a stub rebuilt by deserialization has it false and reports every
		/// column of a live entity.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		/// <summary>
		/// Gives a deserializer a fresh ProjectInfo to fill through the property setters.
		/// </summary>
		public ProjectInfoProxyStub()
        {
			theEntity = entity = new ProjectInfo();
        }

		public ProjectInfoProxyStub(ProjectInfo obj)
        {
			theEntity = entity = obj;
        }
		
		public ProjectInfoProxyStub(ProjectInfo obj, bool dirtyColumnsOnly)
        {
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
        }	
						
		/// <summary>
		/// Goes through Entity, so a stub whose field was cleared yields a new empty ProjectInfo
		/// rather than null.
		/// </summary>
		public static implicit operator ProjectInfo(ProjectInfoProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(ProjectInfo);
		}
		
		#endregion				

		/// <summary>
		/// Each column property follows this pattern: the getter returns the entity's value only
		/// when IncludeColumn allows it and null otherwise, so a null can mean either a stored null
		/// or an omitted column; the setter always writes through to the entity.
		/// </summary>
		public  string Name
		{
			get
			{
				if(this.IncludeColumn("Name"))
				{
					return Entity.Name;
				}
				return null;
			}
			
			set
			{
				Entity.Name = value;
			}
		}
		
		public  string Description
		{
			get
			{
				if(this.IncludeColumn("Description"))
				{
					return Entity.Description;
				}
				return null;
			}
			
			set
			{
				Entity.Description = value;
			}
		}
		
		public  string CurrentProjectRevision
		{
			get
			{
				if(this.IncludeColumn("CurrentProjectRevision"))
				{
					return Entity.CurrentProjectRevision;
				}
				return null;
			}
			
			set
			{
				Entity.CurrentProjectRevision = value;
			}
		}
		
		public  Nullable<DateTime> DateCreated
		{
			get
			{
				if(this.IncludeColumn("DateCreated"))
				{
					return Entity.DateCreated;
				}
				return null;
			}
			
			set
			{
				Entity.DateCreated = value;
			}
		}
		
		public  Nullable<DateTime> DateModified
		{
			get
			{
				if(this.IncludeColumn("DateModified"))
				{
					return Entity.DateModified;
				}
				return null;
			}
			
			set
			{
				Entity.DateModified = value;
			}
		}
		
		public  string LastModifiedBy
		{
			get
			{
				if(this.IncludeColumn("LastModifiedBy"))
				{
					return Entity.LastModifiedBy;
				}
				return null;
			}
			
			set
			{
				Entity.LastModifiedBy = value;
			}
		}
		
		public  string TotalEditTime
		{
			get
			{
				if(this.IncludeColumn("TotalEditTime"))
				{
					return Entity.TotalEditTime;
				}
				return null;
			}
			
			set
			{
				Entity.TotalEditTime = value;
			}
		}
		
		public  Nullable<bool> IsSticky
		{
			get
			{
				if(this.IncludeColumn("IsSticky"))
				{
					return Entity.IsSticky;
				}
				return null;
			}
			
			set
			{
				Entity.IsSticky = value;
			}
		}
		
		public  Nullable<bool> CheckedOut
		{
			get
			{
				if(this.IncludeColumn("CheckedOut"))
				{
					return Entity.CheckedOut;
				}
				return null;
			}
			
			set
			{
				Entity.CheckedOut = value;
			}
		}
		
		public  string CheckedOutBy
		{
			get
			{
				if(this.IncludeColumn("CheckedOutBy"))
				{
					return Entity.CheckedOutBy;
				}
				return null;
			}
			
			set
			{
				Entity.CheckedOutBy = value;
			}
		}
		
		public  Nullable<DateTime> ExpectedReturnDate
		{
			get
			{
				if(this.IncludeColumn("ExpectedReturnDate"))
				{
					return Entity.ExpectedReturnDate;
				}
				return null;
			}
			
			set
			{
				Entity.ExpectedReturnDate = value;
			}
		}
		
		public  string Creator
		{
			get
			{
				if(this.IncludeColumn("Creator"))
				{
					return Entity.Creator;
				}
				return null;
			}
			
			set
			{
				Entity.Creator = value;
			}
		}
		
		public  Nullable<bool> Dirty
		{
			get
			{
				if(this.IncludeColumn("Dirty"))
				{
					return Entity.Dirty;
				}
				return null;
			}
			
			set
			{
				Entity.Dirty = value;
			}
		}
		
		public  string User1
		{
			get
			{
				if(this.IncludeColumn("User1"))
				{
					return Entity.User1;
				}
				return null;
			}
			
			set
			{
				Entity.User1 = value;
			}
		}
		
		public  string User2
		{
			get
			{
				if(this.IncludeColumn("User2"))
				{
					return Entity.User2;
				}
				return null;
			}
			
			set
			{
				Entity.User2 = value;
			}
		}
		
		public  string User3
		{
			get
			{
				if(this.IncludeColumn("User3"))
				{
					return Entity.User3;
				}
				return null;
			}
			
			set
			{
				Entity.User3 = value;
			}
		}
		
		/// <summary>
		/// Unlike the other columns this key skips IncludeColumn, so it is emitted even for
		/// dirty-columns-only or deleted stubs; for a deleted entity it reads the original column
		/// value held before deletion, so the receiver can still tell which row was deleted.
		/// </summary>
		public  Guid? ProejctInfoGUID
		{
			get
			{
				if (Entity.es.IsDeleted)
					return (Guid?)Entity.GetOriginalColumnValue("ProejctInfoGUID");

				return Entity.ProejctInfoGUID;
			}
			
			set
			{
				Entity.ProejctInfoGUID = value;
			}
		}

		public  string User4
		{
			get
			{
				if(this.IncludeColumn("User4"))
				{
					return Entity.User4;
				}
				return null;
			}
			
			set
			{
				Entity.User4 = value;
			}
		}
		
		public  string User5
		{
			get
			{
				if(this.IncludeColumn("user5"))
				{
					return Entity.User5;
				}
				return null;
			}
			
			set
			{
				Entity.User5 = value;
			}
		}
		
		public  string ProjectLeadPerson
		{
			get
			{
				if(this.IncludeColumn("ProjectLeadPerson"))
				{
					return Entity.ProjectLeadPerson;
				}
				return null;
			}
			
			set
			{
				Entity.ProjectLeadPerson = value;
			}
		}
		
		public  Nullable<DateTime> CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
				{
					return Entity.CreatedOn;
				}
				return null;
			}
			
			set
			{
				Entity.CreatedOn = value;
			}
		}
		
		public  Nullable<DateTime> ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
				{
					return Entity.ModifiedOn;
				}
				return null;
			}
			
			set
			{
				Entity.ModifiedOn = value;
			}
		}
		
		public  Nullable<Guid> RepGUID
		{
			get
			{
				if(this.IncludeColumn("RepGUID"))
				{
					return Entity.RepGUID;
				}
				return null;
			}
			
			set
			{
				Entity.RepGUID = value;
			}
		}
		
		public  string User6
		{
			get
			{
				if(this.IncludeColumn("User6"))
				{
					return Entity.User6;
				}
				return null;
			}
			
			set
			{
				Entity.User6 = value;
			}
		}
		
		public  string User7
		{
			get
			{
				if(this.IncludeColumn("User7"))
				{
					return Entity.User7;
				}
				return null;
			}
			
			set
			{
				Entity.User7 = value;
			}
		}
		
		public  string User8
		{
			get
			{
				if(this.IncludeColumn("User8"))
				{
					return Entity.User8;
				}
				return null;
			}
			
			set
			{
				Entity.User8 = value;
			}
		}
		
		public  string User9
		{
			get
			{
				if(this.IncludeColumn("User9"))
				{
					return Entity.User9;
				}
				return null;
			}
			
			set
			{
				Entity.User9 = value;
			}
		}
		
		public  string User10
		{
			get
			{
				if(this.IncludeColumn("User10"))
				{
					return Entity.User10;
				}
				return null;
			}
			
			set
			{
				Entity.User10 = value;
			}
		}
		
		public  string User11
		{
			get
			{
				if(this.IncludeColumn("User11"))
				{
					return Entity.User11;
				}
				return null;
			}
			
			set
			{
				Entity.User11 = value;
			}
		}
		
		public  string User12
		{
			get
			{
				if(this.IncludeColumn("User12"))
				{
					return Entity.User12;
				}
				return null;
			}
			
			set
			{
				Entity.User12 = value;
			}
		}
		
		public  Nullable<int> UserInt1
		{
			get
			{
				if(this.IncludeColumn("UserInt1"))
				{
					return Entity.UserInt1;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt1 = value;
			}
		}
		
		public  Nullable<int> UserInt2
		{
			get
			{
				if(this.IncludeColumn("UserInt2"))
				{
					return Entity.UserInt2;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt2 = value;
			}
		}
		
		public  Nullable<int> UserInt3
		{
			get
			{
				if(this.IncludeColumn("UserInt3"))
				{
					return Entity.UserInt3;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt3 = value;
			}
		}
		
		public  Nullable<int> UserInt4
		{
			get
			{
				if(this.IncludeColumn("UserInt4"))
				{
					return Entity.UserInt4;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt4 = value;
			}
		}
		
		public  Nullable<int> UserInt5
		{
			get
			{
				if(this.IncludeColumn("UserInt5"))
				{
					return Entity.UserInt5;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt5 = value;
			}
		}
		
		public  Nullable<int> UserInt6
		{
			get
			{
				if(this.IncludeColumn("UserInt6"))
				{
					return Entity.UserInt6;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt6 = value;
			}
		}
		
		public  Nullable<int> UserInt7
		{
			get
			{
				if(this.IncludeColumn("UserInt7"))
				{
					return Entity.UserInt7;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt7 = value;
			}
		}
		
		public  Nullable<int> UserInt8
		{
			get
			{
				if(this.IncludeColumn("UserInt8"))
				{
					return Entity.UserInt8;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt8 = value;
			}
		}
		
		public  Nullable<int> UserInt9
		{
			get
			{
				if(this.IncludeColumn("UserInt9"))
				{
					return Entity.UserInt9;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt9 = value;
			}
		}
		
		public  Nullable<int> UserInt10
		{
			get
			{
				if(this.IncludeColumn("UserInt10"))
				{
					return Entity.UserInt10;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt10 = value;
			}
		}
		
		public  Nullable<int> UserInt11
		{
			get
			{
				if(this.IncludeColumn("UserInt11"))
				{
					return Entity.UserInt11;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt11 = value;
			}
		}
		
		public  Nullable<int> UserInt12
		{
			get
			{
				if(this.IncludeColumn("UserInt12"))
				{
					return Entity.UserInt12;
				}
				return null;
			}
			
			set
			{
				Entity.UserInt12 = value;
			}
		}
		
		public  Nullable<bool> UserBool1
		{
			get
			{
				if(this.IncludeColumn("UserBool1"))
				{
					return Entity.UserBool1;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool1 = value;
			}
		}
		
		public  Nullable<bool> UserBool2
		{
			get
			{
				if(this.IncludeColumn("UserBool2"))
				{
					return Entity.UserBool2;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool2 = value;
			}
		}
		
		public  Nullable<bool> UserBool3
		{
			get
			{
				if(this.IncludeColumn("UserBool3"))
				{
					return Entity.UserBool3;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool3 = value;
			}
		}
		
		public  Nullable<bool> UserBool4
		{
			get
			{
				if(this.IncludeColumn("UserBool4"))
				{
					return Entity.UserBool4;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool4 = value;
			}
		}
		
		public  Nullable<bool> UserBool5
		{
			get
			{
				if(this.IncludeColumn("UserBool5"))
				{
					return Entity.UserBool5;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool5 = value;
			}
		}
		
		public  Nullable<bool> UserBool6
		{
			get
			{
				if(this.IncludeColumn("UserBool6"))
				{
					return Entity.UserBool6;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool6 = value;
			}
		}
		
		public  Nullable<bool> UserBool7
		{
			get
			{
				if(this.IncludeColumn("UserBool7"))
				{
					return Entity.UserBool7;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool7 = value;
			}
		}
		
		public  Nullable<bool> UserBool8
		{
			get
			{
				if(this.IncludeColumn("UserBool8"))
				{
					return Entity.UserBool8;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool8 = value;
			}
		}
		
		public  Nullable<bool> UserBool9
		{
			get
			{
				if(this.IncludeColumn("UserBool9"))
				{
					return Entity.UserBool9;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool9 = value;
			}
		}
		
		public  Nullable<bool> UserBool10
		{
			get
			{
				if(this.IncludeColumn("UserBool10"))
				{
					return Entity.UserBool10;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool10 = value;
			}
		}
		
		public  Nullable<bool> UserBool11
		{
			get
			{
				if(this.IncludeColumn("UserBool11"))
				{
					return Entity.UserBool11;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool11 = value;
			}
		}
		
		public  Nullable<bool> UserBool12
		{
			get
			{
				if(this.IncludeColumn("UserBool12"))
				{
					return Entity.UserBool12;
				}
				return null;
			}
			
			set
			{
				Entity.UserBool12 = value;
			}
		}

						
		#region Private Methods

		/// <summary>
		/// Row state travels as its enum name, for example "Modified"; the setter hands the text to
		/// TheRowState.
		/// </summary>
		public string esRowState
		{
			get	{ return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		/// <summary>
		/// The setter appends to the entity's existing list rather than replacing it, so imported
		/// names are added to any names already recorded.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get { return Entity.es.ModifiedColumns; }
			set	{ Entity.es.ModifiedColumns.AddRange(value); }
		}

		/// <summary>
		/// Hidden from XmlSerializer, which cannot handle a Dictionary; _x_ExtraColumns carries the
		/// same data as an array.
		/// </summary>
		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get { return Entity.GetExtraColumns(); }
			set	{ Entity.SetExtraColumns(value); }
		}

		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			// Copies each extra column into a DictionaryEntry; two extra columns give an array of
			// length 2, filled at indexes 0 and 1.
			get
			{
				Dictionary<string, object> dc = Entity.GetExtraColumns();
				DictionaryEntry[] de = new DictionaryEntry[dc.Count];
				
				int i = 0;
				foreach (KeyValuePair<string, object> kvp in dc)
				{
					DictionaryEntry d =	new DictionaryEntry();	
					d.Key = kvp.Key;
					d.Value = kvp.Value;
					de[i] = d;
					i += 1;
				}
				
				return de;
			}
			// Rebuilds the dictionary from the array; each key must be a string and keys must be
			// distinct, because Dictionary.Add throws on a duplicate.
			set
			{                
				Dictionary<string, object> dc = new Dictionary<string, object>();
				for(int i = 0; i < value.Length; i++)
				{
					dc.Add((string)value[i].Key, value[i].Value);
				}

				Entity.SetExtraColumns(dc);
			}
		}
		#endregion	
	
		#region Private Properties
	
        /// <summary>
        /// Creates an empty ProjectInfo when the field is null, so callers going through this
        /// property never get a null entity.
        /// </summary>
        [XmlIgnore]
		public ProjectInfo Entity
		{			
			get
			{
				if (entity == null)
				{
					theEntity = entity = new ProjectInfo();
				}
				return entity;
			}
			
			set
			{		
				theEntity = entity = value;
			}
		}
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			// Each case first calls AcceptChanges to clear the entity's pending state and then
			// applies the target state. Unchanged stops there, Added and Modified set RowState
			// directly, and Deleted marks the now-clean entity as deleted. Any other string leaves
			// the entity unchanged.
			set
			{
				switch (value)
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
		#endregion

		#region Private Methods
		
		/// <summary>
		/// With dirtyColumnsOnly set, the column is included only if the entity's ModifiedColumns
		/// list contains the exact, case-sensitive name, and the deleted check does not apply.
		/// Without it, every column is included unless the entity is deleted. For example, take a
		/// modified entity whose ModifiedColumns holds only "Name": exported with dirtyColumnsOnly
		/// it returns Name and null for Description, and exported without it returns both.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					includeColumn = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					includeColumn = true;
				}
			}
			
			return includeColumn;
		}
		#endregion
	}
}
