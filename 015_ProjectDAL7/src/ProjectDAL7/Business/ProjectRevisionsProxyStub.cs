/*
 * Wraps a ProjectRevisions entity so it can pass through XML serialization. Each column property
 * reads from or writes to the wrapped entity. Getters return null for any column that
 * IncludeColumn leaves out, so the serialized form can carry only the changed columns or nothing
 * for a deleted row. Row state travels as a plain string through esRowState, which resets the
 * entity before it applies the named state. Extra columns outside the schema travel as a
 * DictionaryEntry array, because XmlSerializer cannot write a Dictionary. The constructors and the
 * Entity setter always assign the entity and theEntity fields together, so both refer to the same
 * object.
 */
using System;
using System.Security;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// The XmlType attribute fixes the serialized type name to ProjectRevisionsProxyStub, whatever
	/// namespace or assembly the class ends up in.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectRevisionsProxyStub")]
	public class ProjectRevisionsProxyStub
	{
		#region Private Entity Methods and Properties
		
		/// <summary>
		/// This field is excluded from both binary and XML serialization. Its data is written only
		/// through the column properties below.
		/// </summary>
		[CLSCompliant(false)]
		[NonSerialized]
		[XmlIgnore]
		public ProjectRevisions entity;

		#endregion
	
		#region Private Methods and Properties
		
		/// <summary>
		/// This is the same object as entity, typed as the esEntity base. TheRowState and
		/// IncludeColumn use it to reach row state, AcceptChanges and ModifiedColumns without the
		/// typed wrapper.
		/// </summary>
		[CLSCompliant(false)]
		[NonSerialized]
		[XmlIgnore]
		protected esEntity theEntity = null;
		
		/// <summary>
		/// When this is false, IncludeColumn exposes every column of a non-deleted entity. When it
		/// is true, IncludeColumn exposes only the columns the entity reports as modified.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		
		/// <summary>
		/// XmlSerializer needs this parameterless constructor to deserialize. It starts from a
		/// fresh entity, and deserialization then fills that entity through the property setters.
		/// </summary>
		public ProjectRevisionsProxyStub()
		{		
			this.theEntity = this.entity = new ProjectRevisions();
		}
		
		public ProjectRevisionsProxyStub(ProjectRevisions obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// Pass true to make the getters return values only for the entity's ModifiedColumns, which
		/// shrinks the payload to the changed fields.
		/// </summary>
		public ProjectRevisionsProxyStub(ProjectRevisions obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}			
		
		/// <summary>
		/// This returns Entity rather than the field, so a stub whose entity is null yields a newly
		/// created ProjectRevisions. A null stub reference would throw here.
		/// </summary>
		public static implicit operator ProjectRevisions(ProjectRevisionsProxyStub entity)
		{
			return entity.Entity;
		}
				
		public Type GetEntityType()
		{
			return typeof(ProjectRevisions);
		}

		protected string TheRowState
		{
			get
			{	
				// This is the enum name as text, for example Modified. The setter's switch accepts
				// exactly these names.
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// The match is case-sensitive. An unrecognized string, including one in lower
				// case, leaves the entity untouched. Every case calls AcceptChanges first, so the
				// requested state is applied from an Unchanged baseline, and the current column
				// values are accepted as the row's values.
				switch(value)
				{
					case "Unchanged":
						theEntity.AcceptChanges();
						break;
					case "Added":
						theEntity.AcceptChanges();
						theEntity.es.RowState = esDataRowState.Added;
						break;
					case "Modified":
						theEntity.AcceptChanges();
						theEntity.es.RowState = esDataRowState.Modified;
						break;
					case "Deleted":
						theEntity.AcceptChanges();
						// Deleted is reached through MarkAsDeleted rather than by assigning
						// RowState, unlike Added and Modified.
						theEntity.MarkAsDeleted();
						break;
				}
			}
		}
		
		/// <summary>
		/// Worked example: with dirtyColumnsOnly true and ModifiedColumns ["Notes"], Notes returns
		/// true and RevisionName returns false. If ModifiedColumns is null, everything is excluded.
		/// With dirtyColumnsOnly false, every column is included unless the entity is deleted. The
		/// deleted check applies only in that branch.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null)
				{
					if(this.theEntity.es.ModifiedColumns.Contains(columnName))
						include  = true;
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
	
		#region ProjectRevisions Properties

		/// <summary>
		/// Unlike every other column, this key is never filtered through IncludeColumn, so it is
		/// always present. For a deleted row it returns the value as originally loaded rather than
		/// the current one.
		/// </summary>
		public System.Nullable< System.Guid > PrjRevGUID
		{
			get
			{
				if(this.Entity.es.IsDeleted)
				{
					return (System.Nullable< System.Guid >)this.Entity.GetOriginalColumnValue(ProjectRevisionsMetadata.ColumnNames.PrjRevGUID);
				}
		
				return this.Entity.PrjRevGUID;
			}
			
			set { this.Entity.PrjRevGUID = value; }
		}

		/// <summary>
		/// The getter returns null when IncludeColumn excludes the column, so null means either
		/// that the column was left out or that it holds a stored null. The setter always writes
		/// through, whatever the inclusion rules say. Every column property below follows this same
		/// pattern.
		/// </summary>
		public System.Nullable< System.Guid > ProjectID
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.ProjectID))
				{
					return this.Entity.ProjectID;
				}
		
				return null;
			}
			
			set { this.Entity.ProjectID = value; }
		}

		public System.String RevisionName
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.RevisionName))
				{
					return this.Entity.RevisionName;
				}
		
				return null;
			}
			
			set { this.Entity.RevisionName = value; }
		}

		public System.String RevisionDescription
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.RevisionDescription))
				{
					return this.Entity.RevisionDescription;
				}
		
				return null;
			}
			
			set { this.Entity.RevisionDescription = value; }
		}

		public System.Nullable< System.DateTime > RevisionDate
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.RevisionDate))
				{
					return this.Entity.RevisionDate;
				}
		
				return null;
			}
			
			set { this.Entity.RevisionDate = value; }
		}

		/// <summary>
		/// Nullable bool, so a reader sees three outcomes: true, false, or null for an excluded or
		/// stored-null value.
		/// </summary>
		public System.Nullable< System.Boolean > Current
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.Current))
				{
					return this.Entity.Current;
				}
		
				return null;
			}
			
			set { this.Entity.Current = value; }
		}

		public System.String ArchivePath
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.ArchivePath))
				{
					return this.Entity.ArchivePath;
				}
		
				return null;
			}
			
			set { this.Entity.ArchivePath = value; }
		}

		public System.String Notes
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.Notes))
				{
					return this.Entity.Notes;
				}
		
				return null;
			}
			
			set { this.Entity.Notes = value; }
		}

		public System.Nullable< System.DateTime > CreatedOn
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.CreatedOn))
				{
					return this.Entity.CreatedOn;
				}
		
				return null;
			}
			
			set { this.Entity.CreatedOn = value; }
		}

		public System.Nullable< System.DateTime > ModifiedOn
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.ModifiedOn))
				{
					return this.Entity.ModifiedOn;
				}
		
				return null;
			}
			
			set { this.Entity.ModifiedOn = value; }
		}

		public System.Nullable< System.Guid > RepGUID
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.RepGUID))
				{
					return this.Entity.RepGUID;
				}
		
				return null;
			}
			
			set { this.Entity.RepGUID = value; }
		}

		/// <summary>
		/// These string columns follow the same include-or-null rule as the named columns above.
		/// </summary>
		public System.String User5
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.User5))
				{
					return this.Entity.User5;
				}
		
				return null;
			}
			
			set { this.Entity.User5 = value; }
		}

		public System.String User6
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.User6))
				{
					return this.Entity.User6;
				}
		
				return null;
			}
			
			set { this.Entity.User6 = value; }
		}

		public System.String User7
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.User7))
				{
					return this.Entity.User7;
				}
		
				return null;
			}
			
			set { this.Entity.User7 = value; }
		}

		public System.String User8
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.User8))
				{
					return this.Entity.User8;
				}
		
				return null;
			}
			
			set { this.Entity.User8 = value; }
		}

		public System.String User9
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.User9))
				{
					return this.Entity.User9;
				}
		
				return null;
			}
			
			set { this.Entity.User9 = value; }
		}

		public System.String User10
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.User10))
				{
					return this.Entity.User10;
				}
		
				return null;
			}
			
			set { this.Entity.User10 = value; }
		}

		public System.String User11
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.User11))
				{
					return this.Entity.User11;
				}
		
				return null;
			}
			
			set { this.Entity.User11 = value; }
		}

		public System.String User12
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.User12))
				{
					return this.Entity.User12;
				}
		
				return null;
			}
			
			set { this.Entity.User12 = value; }
		}

		/// <summary>
		/// Nullable Int32 columns, gated by IncludeColumn the same way.
		/// </summary>
		public System.Nullable< System.Int32 > UserInt1
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt1))
				{
					return this.Entity.UserInt1;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt1 = value; }
		}

		public System.Nullable< System.Int32 > UserInt2
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt2))
				{
					return this.Entity.UserInt2;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt2 = value; }
		}

		public System.Nullable< System.Int32 > UserInt3
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt3))
				{
					return this.Entity.UserInt3;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt3 = value; }
		}

		public System.Nullable< System.Int32 > UserInt4
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt4))
				{
					return this.Entity.UserInt4;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt4 = value; }
		}

		public System.Nullable< System.Int32 > UserInt5
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt5))
				{
					return this.Entity.UserInt5;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt5 = value; }
		}

		public System.Nullable< System.Int32 > UserInt6
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt6))
				{
					return this.Entity.UserInt6;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt6 = value; }
		}

		public System.Nullable< System.Int32 > UserInt7
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt7))
				{
					return this.Entity.UserInt7;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt7 = value; }
		}

		public System.Nullable< System.Int32 > UserInt8
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt8))
				{
					return this.Entity.UserInt8;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt8 = value; }
		}

		public System.Nullable< System.Int32 > UserInt9
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt9))
				{
					return this.Entity.UserInt9;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt9 = value; }
		}

		public System.Nullable< System.Int32 > UserInt10
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt10))
				{
					return this.Entity.UserInt10;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt10 = value; }
		}

		public System.Nullable< System.Int32 > UserInt11
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt11))
				{
					return this.Entity.UserInt11;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt11 = value; }
		}

		public System.Nullable< System.Int32 > UserInt12
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserInt12))
				{
					return this.Entity.UserInt12;
				}
		
				return null;
			}
			
			set { this.Entity.UserInt12 = value; }
		}

		/// <summary>
		/// Nullable Boolean columns with the same gating, down to UserBool12.
		/// </summary>
		public System.Nullable< System.Boolean > UserBool1
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool1))
				{
					return this.Entity.UserBool1;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool1 = value; }
		}

		public System.Nullable< System.Boolean > UserBool2
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool2))
				{
					return this.Entity.UserBool2;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool2 = value; }
		}

		public System.Nullable< System.Boolean > UserBool3
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool3))
				{
					return this.Entity.UserBool3;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool3 = value; }
		}

		public System.Nullable< System.Boolean > UserBool4
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool4))
				{
					return this.Entity.UserBool4;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool4 = value; }
		}

		public System.Nullable< System.Boolean > UserBool5
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool5))
				{
					return this.Entity.UserBool5;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool5 = value; }
		}

		public System.Nullable< System.Boolean > UserBool6
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool6))
				{
					return this.Entity.UserBool6;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool6 = value; }
		}

		public System.Nullable< System.Boolean > UserBool7
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool7))
				{
					return this.Entity.UserBool7;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool7 = value; }
		}

		public System.Nullable< System.Boolean > UserBool8
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool8))
				{
					return this.Entity.UserBool8;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool8 = value; }
		}

		public System.Nullable< System.Boolean > UserBool9
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool9))
				{
					return this.Entity.UserBool9;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool9 = value; }
		}

		public System.Nullable< System.Boolean > UserBool10
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool10))
				{
					return this.Entity.UserBool10;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool10 = value; }
		}

		public System.Nullable< System.Boolean > UserBool11
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool11))
				{
					return this.Entity.UserBool11;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool11 = value; }
		}

		public System.Nullable< System.Boolean > UserBool12
		{
			get
			{
				if(this.IncludeColumn(ProjectRevisionsMetadata.ColumnNames.UserBool12))
				{
					return this.Entity.UserBool12;
				}
		
				return null;
			}
			
			set { this.Entity.UserBool12 = value; }
		}

	    #endregion	
	    
		#region Esoteric Properties
		
		/// <summary>
		/// XmlIgnore keeps the Dictionary out of XML output. _x_ExtraColumns below carries the same
		/// data in a serializable form. The setter hands the entity a whole dictionary to use as
		/// its extra columns.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// This is an array surrogate for the extra-columns dictionary, written as _x_ExtraColumns
		/// elements. For example, {"Total": 5} becomes a single entry with Key "Total" and Value 5,
		/// in the dictionary's enumeration order.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
				// The array is sized from Count, so an empty dictionary gives an empty array
				// rather than null.
				DictionaryEntry[] extraArray = new DictionaryEntry[extraColumns.Count];

				int i = 0;
				DictionaryEntry de;
				foreach(KeyValuePair<string, object> kp in extraColumns)
				{
					de = new DictionaryEntry();
					de.Key = kp.Key;
					de.Value = kp.Value;
					extraArray[i] = de;
					i++;
				}

				return extraArray;
			}
			
			set
			{
				// The setter builds a new dictionary from the array. A key that is not a string
				// throws InvalidCastException, and a repeated key makes Dictionary.Add throw
				// ArgumentException.
				Dictionary<string, object> extraColumns = new Dictionary<string, object>();
				for(int i = 0; i < value.Length; i++)
					extraColumns.Add((string)value[i].Key, value[i].Value);
				this.Entity.SetExtraColumns(extraColumns);
			}			
		}
		
		/// <summary>
		/// Gets/Sets the state of the Row for XML Serialization.
		/// [ Unchanged, Added, Modified, Deleted ]
		/// </summary>
		public string esRowState
		{
			get
			{ 
				return this.TheRowState; 
			}

			// Setting this runs AcceptChanges before it applies the state, so column values
			// assigned earlier become the accepted values under the restored state. The property
			// is declared after the column properties and before ModifiedColumns.
			set
			{
				this.TheRowState = value;
			}
		}
		
		/// <summary>
		/// The getter hands out the entity's own list, not a copy. The setter appends with AddRange
		/// rather than replacing, so incoming names are added to whatever the list already holds.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}
		
		#endregion
		
		#region The Actual Entity, not a Copy
		
		/// <summary>
		/// XmlIgnore stops the wrapped entity from being serialized directly. The getter lazily
		/// creates an entity when the field is null and keeps theEntity pointing at the same
		/// object.
		/// </summary>
		[XmlIgnore]
		public ProjectRevisions Entity
		{
			get
			{
				if(this.entity == null)
				{
					this.theEntity = this.entity = new ProjectRevisions();
				}

				return this.entity; 
			}
			
			// Assigning both fields keeps IncludeColumn and TheRowState working on the entity the
			// column properties read.
			set { this.theEntity = this.entity = value; }
		}
		
		#endregion		
	}	
}
