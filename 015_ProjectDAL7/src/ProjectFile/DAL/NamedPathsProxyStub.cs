/*
 * Stands in for one NamedPaths entity during serialization. Every column property reads from and
 * writes to the wrapped entity. Most getters first ask IncludeColumn. With dirtyColumnsOnly set,
 * IncludeColumn admits only names found in the entity's ModifiedColumns; without it, it admits
 * every column unless the entity is deleted. A column that is not admitted reads as null.
 * NamedPathGUID and SSMATimeStamp skip that check and read original values for a deleted entity,
 * so a deleted row still carries its key and timestamp. esRowState, ModifiedColumns and
 * _x_ExtraColumns carry change-tracking state and extra columns. On deserialization their setters
 * reapply that state to the entity, which Entity creates when none is set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region NamedPathsProxyStub
	
	[Serializable]
	[XmlType("NamedPathsProxyStub")]
	public class NamedPathsProxyStub
	{
		
		/// <summary>
		/// entity and theEntity always refer to the same object, because every constructor and the
		/// Entity setter assign both at once. Column properties go through entity via Entity, while
		/// IncludeColumn and TheRowState use theEntity.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public NamedPaths entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]		
		protected esEntity theEntity;
		
		/// <summary>
		/// This flag is not serialized, so a stub created by deserialization has it false.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;		

		/// <summary>
		/// Starts with a blank entity that the property setters then fill, for example when XML
		/// deserialization builds the stub.
		/// </summary>
		public NamedPathsProxyStub() 
		{
			this.theEntity = this.entity = new NamedPaths();
		}

		public NamedPathsProxyStub(NamedPaths obj) 
		{
			this.theEntity = this.entity = obj;
		}
		
		public NamedPathsProxyStub(NamedPaths obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}	
		
		/// <summary>
		/// Goes through Entity, so a stub whose entity field is null converts to a newly created
		/// NamedPaths.
		/// </summary>
		public static implicit operator NamedPaths(NamedPathsProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType() 
		{
			return typeof(NamedPaths);
		}	
		
		/// <summary>
		/// Not gated by IncludeColumn, so the key is emitted even when dirtyColumnsOnly would drop
		/// the other columns or the row is deleted.
		/// </summary>
		public System.Guid? NamedPathGUID
		{
			get
			{
				// For a deleted entity the key is read as an original column value rather than
				// through the typed property.
				if (this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue("NamedPathGUID");
				else
					return this.Entity.NamedPathGUID;
			}
			set { this.Entity.NamedPathGUID = value; }
		}
		
		public System.String NamedPath
		{
			// Example: with dirtyColumnsOnly true and ModifiedColumns holding only "NamedPath",
			// this getter returns the path, while PathLength and the others return null.
			get { return this.IncludeColumn("NamedPath") ? this.Entity.NamedPath : null; }
			set { this.Entity.NamedPath = value; }
		}
		
		public System.Int32? PathLength
		{
			// default(System.Int32?) is null, so an excluded numeric column reads exactly like a
			// missing value.
			get { return this.IncludeColumn("PathLength") ? this.Entity.PathLength : default(System.Int32?); }
			set { this.Entity.PathLength = value; }
		}
		
		public System.String PathLengthValue
		{
			get { return this.IncludeColumn("PathLengthValue") ? this.Entity.PathLengthValue : null; }
			set { this.Entity.PathLengthValue = value; }
		}
		
		public System.Double? SlopFactor
		{
			get { return this.IncludeColumn("SlopFactor") ? this.Entity.SlopFactor : default(System.Double?); }
			set { this.Entity.SlopFactor = value; }
		}
		
		public System.String End1EntryPosition
		{
			get { return this.IncludeColumn("End1EntryPosition") ? this.Entity.End1EntryPosition : null; }
			set { this.Entity.End1EntryPosition = value; }
		}
		
		public System.String End2EntryPosition
		{
			get { return this.IncludeColumn("End2EntryPosition") ? this.Entity.End2EntryPosition : null; }
			set { this.Entity.End2EntryPosition = value; }
		}
		
		public System.Int32? ServiceLoopLength
		{
			get { return this.IncludeColumn("ServiceLoopLength") ? this.Entity.ServiceLoopLength : default(System.Int32?); }
			set { this.Entity.ServiceLoopLength = value; }
		}
		
		public System.Int32? End1RackSpaces
		{
			get { return this.IncludeColumn("End1RackSpaces") ? this.Entity.End1RackSpaces : default(System.Int32?); }
			set { this.Entity.End1RackSpaces = value; }
		}
		
		public System.Int32? End2RackSpaces
		{
			get { return this.IncludeColumn("End2RackSpaces") ? this.Entity.End2RackSpaces : default(System.Int32?); }
			set { this.Entity.End2RackSpaces = value; }
		}
		
		/// <summary>
		/// Like NamedPathGUID, this property is not gated by IncludeColumn. For a deleted entity it
		/// reads the original value under the column name "SSMA_TimeStamp", which differs from the
		/// property name.
		/// </summary>
		public Byte[] SSMATimeStamp
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (Byte[])this.Entity.GetOriginalColumnValue("SSMA_TimeStamp");
				else
					return this.Entity.SSMATimeStamp;
			}
			set { this.Entity.SSMATimeStamp = value; }
		}

		public System.DateTime? CreatedOn
		{
			get { return this.IncludeColumn("CreatedOn") ? this.Entity.CreatedOn : default(System.DateTime?); }
			set { this.Entity.CreatedOn = value; }
		}
		
		public System.DateTime? ModifiedOn
		{
			get { return this.IncludeColumn("ModifiedOn") ? this.Entity.ModifiedOn : default(System.DateTime?); }
			set { this.Entity.ModifiedOn = value; }
		}
		
		public System.Guid? RepGUID
		{
			get { return this.IncludeColumn("RepGUID") ? this.Entity.RepGUID : default(System.Guid?); }
			set { this.Entity.RepGUID = value; }
		}
		
		public System.String User1
		{
			get { return this.IncludeColumn("User1") ? this.Entity.User1 : null; }
			set { this.Entity.User1 = value; }
		}
		
		public System.String User2
		{
			get { return this.IncludeColumn("User2") ? this.Entity.User2 : null; }
			set { this.Entity.User2 = value; }
		}
		
		public System.String User3
		{
			get { return this.IncludeColumn("User3") ? this.Entity.User3 : null; }
			set { this.Entity.User3 = value; }
		}
		
		public System.String User4
		{
			get { return this.IncludeColumn("User4") ? this.Entity.User4 : null; }
			set { this.Entity.User4 = value; }
		}
		
		public System.String User5
		{
			get { return this.IncludeColumn("User5") ? this.Entity.User5 : null; }
			set { this.Entity.User5 = value; }
		}
		
		public System.String User6
		{
			get { return this.IncludeColumn("User6") ? this.Entity.User6 : null; }
			set { this.Entity.User6 = value; }
		}
		
		public System.String User7
		{
			get { return this.IncludeColumn("User7") ? this.Entity.User7 : null; }
			set { this.Entity.User7 = value; }
		}
		
		public System.String User8
		{
			get { return this.IncludeColumn("User8") ? this.Entity.User8 : null; }
			set { this.Entity.User8 = value; }
		}
		
		public System.String User9
		{
			get { return this.IncludeColumn("User9") ? this.Entity.User9 : null; }
			set { this.Entity.User9 = value; }
		}
		
		public System.String User10
		{
			get { return this.IncludeColumn("User10") ? this.Entity.User10 : null; }
			set { this.Entity.User10 = value; }
		}
		
		public System.String User11
		{
			get { return this.IncludeColumn("User11") ? this.Entity.User11 : null; }
			set { this.Entity.User11 = value; }
		}
		
		public System.String User12
		{
			get { return this.IncludeColumn("User12") ? this.Entity.User12 : null; }
			set { this.Entity.User12 = value; }
		}
		
		public System.Int32? UserInt1
		{
			get { return this.IncludeColumn("UserInt1") ? this.Entity.UserInt1 : default(System.Int32?); }
			set { this.Entity.UserInt1 = value; }
		}
		
		public System.Int32? UserInt2
		{
			get { return this.IncludeColumn("UserInt2") ? this.Entity.UserInt2 : default(System.Int32?); }
			set { this.Entity.UserInt2 = value; }
		}
		
		public System.Int32? UserInt3
		{
			get { return this.IncludeColumn("UserInt3") ? this.Entity.UserInt3 : default(System.Int32?); }
			set { this.Entity.UserInt3 = value; }
		}
		
		public System.Int32? UserInt4
		{
			get { return this.IncludeColumn("UserInt4") ? this.Entity.UserInt4 : default(System.Int32?); }
			set { this.Entity.UserInt4 = value; }
		}
		
		public System.Int32? UserInt5
		{
			get { return this.IncludeColumn("UserInt5") ? this.Entity.UserInt5 : default(System.Int32?); }
			set { this.Entity.UserInt5 = value; }
		}
		
		public System.Int32? UserInt6
		{
			get { return this.IncludeColumn("UserInt6") ? this.Entity.UserInt6 : default(System.Int32?); }
			set { this.Entity.UserInt6 = value; }
		}
		
		public System.Int32? UserInt7
		{
			get { return this.IncludeColumn("UserInt7") ? this.Entity.UserInt7 : default(System.Int32?); }
			set { this.Entity.UserInt7 = value; }
		}
		
		public System.Int32? UserInt8
		{
			get { return this.IncludeColumn("UserInt8") ? this.Entity.UserInt8 : default(System.Int32?); }
			set { this.Entity.UserInt8 = value; }
		}
		
		public System.Int32? UserInt9
		{
			get { return this.IncludeColumn("UserInt9") ? this.Entity.UserInt9 : default(System.Int32?); }
			set { this.Entity.UserInt9 = value; }
		}
		
		public System.Int32? UserInt10
		{
			get { return this.IncludeColumn("UserInt10") ? this.Entity.UserInt10 : default(System.Int32?); }
			set { this.Entity.UserInt10 = value; }
		}
		
		public System.Int32? UserInt11
		{
			get { return this.IncludeColumn("UserInt11") ? this.Entity.UserInt11 : default(System.Int32?); }
			set { this.Entity.UserInt11 = value; }
		}
		
		public System.Int32? UserInt12
		{
			get { return this.IncludeColumn("UserInt12") ? this.Entity.UserInt12 : default(System.Int32?); }
			set { this.Entity.UserInt12 = value; }
		}
		
		public System.Boolean? UserBool1
		{
			get { return this.IncludeColumn("UserBool1") ? this.Entity.UserBool1 : default(System.Boolean?); }
			set { this.Entity.UserBool1 = value; }
		}
		
		public System.Boolean? UserBool2
		{
			get { return this.IncludeColumn("UserBool2") ? this.Entity.UserBool2 : default(System.Boolean?); }
			set { this.Entity.UserBool2 = value; }
		}
		
		public System.Boolean? UserBool3
		{
			get { return this.IncludeColumn("UserBool3") ? this.Entity.UserBool3 : default(System.Boolean?); }
			set { this.Entity.UserBool3 = value; }
		}
		
		public System.Boolean? UserBool4
		{
			get { return this.IncludeColumn("UserBool4") ? this.Entity.UserBool4 : default(System.Boolean?); }
			set { this.Entity.UserBool4 = value; }
		}
		
		public System.Boolean? UserBool5
		{
			get { return this.IncludeColumn("UserBool5") ? this.Entity.UserBool5 : default(System.Boolean?); }
			set { this.Entity.UserBool5 = value; }
		}
		
		public System.Boolean? UserBool6
		{
			get { return this.IncludeColumn("UserBool6") ? this.Entity.UserBool6 : default(System.Boolean?); }
			set { this.Entity.UserBool6 = value; }
		}
		
		public System.Boolean? UserBool7
		{
			get { return this.IncludeColumn("UserBool7") ? this.Entity.UserBool7 : default(System.Boolean?); }
			set { this.Entity.UserBool7 = value; }
		}
		
		public System.Boolean? UserBool8
		{
			get { return this.IncludeColumn("UserBool8") ? this.Entity.UserBool8 : default(System.Boolean?); }
			set { this.Entity.UserBool8 = value; }
		}
		
		public System.Boolean? UserBool9
		{
			get { return this.IncludeColumn("UserBool9") ? this.Entity.UserBool9 : default(System.Boolean?); }
			set { this.Entity.UserBool9 = value; }
		}
		
		public System.Boolean? UserBool10
		{
			get { return this.IncludeColumn("UserBool10") ? this.Entity.UserBool10 : default(System.Boolean?); }
			set { this.Entity.UserBool10 = value; }
		}
		
		public System.Boolean? UserBool11
		{
			get { return this.IncludeColumn("UserBool11") ? this.Entity.UserBool11 : default(System.Boolean?); }
			set { this.Entity.UserBool11 = value; }
		}
		
		public System.Boolean? UserBool12
		{
			get { return this.IncludeColumn("UserBool12") ? this.Entity.UserBool12 : default(System.Boolean?); }
			set { this.Entity.UserBool12 = value; }
		}
		

		/// <summary>
		/// Carries the row state as its enum name, for example "Modified". TheRowState converts the
		/// name in both directions.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		/// <summary>
		/// The setter appends the incoming names to the entity's existing list rather than
		/// replacing it.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}
		
		/// <summary>
		/// Hidden from XML because XmlSerializer cannot handle a Dictionary. _x_ExtraColumns
		/// carries the same data as an array.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Copies each key/value pair into an array sized to the dictionary's count, in
				// enumeration order. An entity with no extra columns yields an empty array.
				Dictionary<string, object> extraCols = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[extraCols.Count];
				
				int i = 0;
				foreach (KeyValuePair<string, object> kvp in extraCols)
				{
					System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;

					array[i] = de;
					i++;
				}
				
				return array;
			}
			set
			{
				// Rebuilds the dictionary from the array. A duplicate key makes Dictionary.Add
				// throw ArgumentException, and a non-string key fails the cast.
				Dictionary<string, object> extraCols = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					extraCols.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(extraCols);
			}
		}
		
		[XmlIgnore]
		public NamedPaths Entity
		{
			get
			{
				// Creates an entity when none is set and keeps both references pointing at it.
				if (this.entity == null) 
					this.theEntity = this.entity = new NamedPaths();	
					
				return this.entity; 
			}
			
			set { this.theEntity = this.entity = value; }
		}
		
		protected string TheRowState
		{
			get
			{
				// Returns the enum name of the entity's current row state.
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// Every recognised case first calls AcceptChanges to clear pending change
				// tracking, then sets the target state. Example: "Deleted" accepts the changes and
				// then calls MarkAsDeleted. A name not listed here leaves the entity untouched.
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
		
		/// <summary>
		/// Decides whether a gated column getter returns its value or null. In dirty-columns mode a
		/// null ModifiedColumns list excludes every column.
		/// </summary>
		protected bool IncludeColumn(string columnName) 
		{
			bool includeThisColumn = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					includeThisColumn = true;
				}
			}
			else
			{
				// Outside dirty-columns mode a deleted entity exposes none of the gated columns.
				// Only the key and the timestamp survive.
				if (this.theEntity.es.IsDeleted == false)
					includeThisColumn = true;
			}
			
			return includeThisColumn;
		}

	}
	
	#endregion
}
