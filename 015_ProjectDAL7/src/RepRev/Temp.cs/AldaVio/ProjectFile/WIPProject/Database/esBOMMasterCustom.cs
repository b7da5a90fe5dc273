/*
 * Wraps a BOMMaster entity in a serializable stub that mirrors its columns as plain properties, so
 * XmlSerializer or binary serialization can carry the entity's values, row state, modified-column
 * list and extra columns. Getters filter through IncludeColumn: a stub made with dirtyColumnsOnly
 * reports only columns named in the entity's ModifiedColumns, otherwise every column unless the
 * entity is deleted, and filtered columns read as null. Setters always write straight to the
 * entity. Every constructor and the Entity property keep the fields entity and theEntity pointing
 * at the same object, and conversion back to BOMMaster is implicit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The stub holds no column data of its own; every value lives on the wrapped BOMMaster, so two
	/// stubs built over one entity see each other's writes.
	/// </summary>
	[XmlType("BOMMasterProxyStub")]
	[Serializable]
	public class BOMMasterProxyStub 
	{
		#region Constructors

		/// <summary>
		/// Parameterless constructor, which XmlSerializer requires in order to create the stub
		/// before filling its public properties; it starts from a new, empty BOMMaster.
		/// </summary>
		public BOMMasterProxyStub()
		{
			this.theEntity = this.entity = new BOMMaster();
		}
		
		/// <summary>
		/// Wraps an existing entity without copying it, leaving dirtyColumnsOnly false so getters
		/// report every column of a non-deleted entity.
		/// </summary>
		public BOMMasterProxyStub(BOMMaster obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// With dirtyColumnsOnly true, getters return only columns listed in the entity's
		/// ModifiedColumns; for example, if only User3 was changed, User3 yields its value and
		/// User4 yields null.
		/// </summary>
		public BOMMasterProxyStub(BOMMaster obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		#endregion

		#region Conversion Section

		/// <summary>
		/// Returns the wrapped entity itself, creating one through Entity if none is set;
		/// converting a null stub throws NullReferenceException because the operator dereferences
		/// it.
		/// </summary>
		public static implicit operator BOMMaster(BOMMasterProxyStub entity)
		{
			return entity.Entity;
		}

		#endregion

		#region Public Methods

        /// <summary>
        /// Reports BOMMaster as the wrapped type whether or not an entity is currently set.
        /// </summary>
        public System.Type GetEntityType()
        {
            return typeof(BOMMaster);
        }

		#endregion
		
        #region Public Properties

        /// <summary>
        /// Each column property follows this pattern: the getter returns the entity's value only if
        /// IncludeColumn allows that name, else null, and the setter writes through
        /// unconditionally. A null read can therefore mean either a real null or a filtered column.
        /// </summary>
        public System.String BOMFileName
        {
            get
            {
                // The literal must match the entry in ModifiedColumns exactly, since the List
                // Contains check in IncludeColumn is case-sensitive.
                if(IncludeColumn("BOMFileName"))
                    return Entity.BOMFileName;
                else
                	return null;
            }

            set
            {
            	 Entity.BOMFileName = value;
            }
        }

        /// <summary>
        /// DateTime and the other value-typed columns are exposed as Nullable so that a filtered
        /// column can be returned as null.
        /// </summary>
        public System.Nullable<System.DateTime> BOMDate
        {
            get
            {
                if(IncludeColumn("BOMDate"))
                    return Entity.BOMDate;
                else
                	return null;
            }

            set
            {
            	 Entity.BOMDate = value;
            }
        }

        public System.String BOMDescription
        {
            get
            {
                if(IncludeColumn("BOMDescription"))
                    return Entity.BOMDescription;
                else
                	return null;
            }

            set
            {
            	 Entity.BOMDescription = value;
            }
        }

        public System.Nullable<System.DateTime> CreatedOn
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

        public System.Nullable<System.DateTime> ModifiedOn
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

        public System.Nullable<System.Guid> RepGUID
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

        /// <summary>
        /// Unlike every other column, this getter skips IncludeColumn, so the value is returned
        /// even in dirtyColumnsOnly mode when the column was never modified.
        /// </summary>
        public System.Nullable<System.Guid> BomMasterGUID
        {
            get
            {
            	// For a deleted entity the getter reads the original column value instead of the
            	// current one, so a serialized deletion still carries the row's BomMasterGUID; a
            	// null original value casts to a null Guid?.
            	if (Entity.es.IsDeleted)
					return (System.Guid?)Entity.GetOriginalColumnValue("BomMasterGUID");
				else
                    return Entity.BomMasterGUID;
            }

            set
            {
            	 Entity.BomMasterGUID = value;
            }
        }

        public System.String User1
        {
            get
            {
                if(IncludeColumn("User1"))
                    return Entity.User1;
                else
                	return null;
            }

            set
            {
            	 Entity.User1 = value;
            }
        }

        public System.String User2
        {
            get
            {
                if(IncludeColumn("User2"))
                    return Entity.User2;
                else
                	return null;
            }

            set
            {
            	 Entity.User2 = value;
            }
        }

        public System.String User3
        {
            get
            {
                if(IncludeColumn("User3"))
                    return Entity.User3;
                else
                	return null;
            }

            set
            {
            	 Entity.User3 = value;
            }
        }

        public System.String User4
        {
            get
            {
                if(IncludeColumn("User4"))
                    return Entity.User4;
                else
                	return null;
            }

            set
            {
            	 Entity.User4 = value;
            }
        }

        public System.String User5
        {
            get
            {
                if(IncludeColumn("User5"))
                    return Entity.User5;
                else
                	return null;
            }

            set
            {
            	 Entity.User5 = value;
            }
        }

        public System.String User6
        {
            get
            {
                if(IncludeColumn("User6"))
                    return Entity.User6;
                else
                	return null;
            }

            set
            {
            	 Entity.User6 = value;
            }
        }

        public System.String User7
        {
            get
            {
                if(IncludeColumn("User7"))
                    return Entity.User7;
                else
                	return null;
            }

            set
            {
            	 Entity.User7 = value;
            }
        }

        public System.String User8
        {
            get
            {
                if(IncludeColumn("User8"))
                    return Entity.User8;
                else
                	return null;
            }

            set
            {
            	 Entity.User8 = value;
            }
        }

        public System.String User9
        {
            get
            {
                if(IncludeColumn("User9"))
                    return Entity.User9;
                else
                	return null;
            }

            set
            {
            	 Entity.User9 = value;
            }
        }

        public System.String User10
        {
            get
            {
                if(IncludeColumn("User10"))
                    return Entity.User10;
                else
                	return null;
            }

            set
            {
            	 Entity.User10 = value;
            }
        }

        public System.String User11
        {
            get
            {
                if(IncludeColumn("User11"))
                    return Entity.User11;
                else
                	return null;
            }

            set
            {
            	 Entity.User11 = value;
            }
        }

        public System.String User12
        {
            get
            {
                if(IncludeColumn("User12"))
                    return Entity.User12;
                else
                	return null;
            }

            set
            {
            	 Entity.User12 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt1
        {
            get
            {
                if(IncludeColumn("UserInt1"))
                    return Entity.UserInt1;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt1 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt2
        {
            get
            {
                if(IncludeColumn("UserInt2"))
                    return Entity.UserInt2;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt2 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt3
        {
            get
            {
                if(IncludeColumn("UserInt3"))
                    return Entity.UserInt3;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt3 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt4
        {
            get
            {
                if(IncludeColumn("UserInt4"))
                    return Entity.UserInt4;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt4 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt5
        {
            get
            {
                if(IncludeColumn("UserInt5"))
                    return Entity.UserInt5;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt5 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt6
        {
            get
            {
                if(IncludeColumn("UserInt6"))
                    return Entity.UserInt6;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt6 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt7
        {
            get
            {
                if(IncludeColumn("UserInt7"))
                    return Entity.UserInt7;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt7 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt8
        {
            get
            {
                if(IncludeColumn("UserInt8"))
                    return Entity.UserInt8;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt8 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt9
        {
            get
            {
                if(IncludeColumn("UserInt9"))
                    return Entity.UserInt9;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt9 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt10
        {
            get
            {
                if(IncludeColumn("UserInt10"))
                    return Entity.UserInt10;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt10 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt11
        {
            get
            {
                if(IncludeColumn("UserInt11"))
                    return Entity.UserInt11;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt11 = value;
            }
        }

        public System.Nullable<System.Int32> UserInt12
        {
            get
            {
                if(IncludeColumn("UserInt12"))
                    return Entity.UserInt12;
                else
                	return null;
            }

            set
            {
            	 Entity.UserInt12 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool1
        {
            get
            {
                if(IncludeColumn("UserBool1"))
                    return Entity.UserBool1;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool1 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool2
        {
            get
            {
                if(IncludeColumn("UserBool2"))
                    return Entity.UserBool2;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool2 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool3
        {
            get
            {
                if(IncludeColumn("UserBool3"))
                    return Entity.UserBool3;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool3 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool4
        {
            get
            {
                if(IncludeColumn("UserBool4"))
                    return Entity.UserBool4;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool4 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool5
        {
            get
            {
                if(IncludeColumn("UserBool5"))
                    return Entity.UserBool5;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool5 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool6
        {
            get
            {
                if(IncludeColumn("UserBool6"))
                    return Entity.UserBool6;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool6 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool7
        {
            get
            {
                if(IncludeColumn("UserBool7"))
                    return Entity.UserBool7;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool7 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool8
        {
            get
            {
                if(IncludeColumn("UserBool8"))
                    return Entity.UserBool8;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool8 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool9
        {
            get
            {
                if(IncludeColumn("UserBool9"))
                    return Entity.UserBool9;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool9 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool10
        {
            get
            {
                if(IncludeColumn("UserBool10"))
                    return Entity.UserBool10;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool10 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool11
        {
            get
            {
                if(IncludeColumn("UserBool11"))
                    return Entity.UserBool11;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool11 = value;
            }
        }

        public System.Nullable<System.Boolean> UserBool12
        {
            get
            {
                if(IncludeColumn("UserBool12"))
                    return Entity.UserBool12;
                else
                	return null;
            }

            set
            {
            	 Entity.UserBool12 = value;
            }
        }

		/// <summary>
		/// Set only by a constructor; it is neither XML- nor binary-serialized, so a stub rebuilt
		/// by deserialization has it false and its getters fall back to the deleted-or-not rule.
		/// </summary>
		[XmlIgnore]
		[NonSerialized]
		protected bool dirtyColumnsOnly = false;
		
		#endregion	

		/// <summary>
		/// Converts the entity's row state to and from its name so it can travel as text. The
		/// getter uses the enum's ToString, for example "Modified"; the setter recognizes only
		/// "Unchanged", "Added", "Modified" and "Deleted", compared case-sensitively, and ignores
		/// any other string, including null.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// Every branch calls AcceptChanges before applying its state, so the outcome is
				// decided by the string; "Unchanged" needs nothing further.
				if(value == "Unchanged")
				{
					this.theEntity.AcceptChanges(); 
				}
				else if(value == "Added")
				{
					this.theEntity.AcceptChanges();
					this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
				}
				else if(value == "Modified")
				{
					this.theEntity.AcceptChanges();
					this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
				}
				else if(value == "Deleted")
				{
					this.theEntity.AcceptChanges();
                    // Deletion goes through MarkAsDeleted rather than assigning the state; once
                    // the entity reports IsDeleted, IncludeColumn in normal mode hides every
                    // column except BomMasterGUID.
                    this.theEntity.MarkAsDeleted();
				}
				
			}					
		}

		#region Private Properties
		
		/// <summary>
		/// Public wrapper over the protected TheRowState, needed because XmlSerializer only handles
		/// public members; reading and writing it runs the same conversion.
		/// </summary>
		public string esRowState
		{
			get
			{
				return TheRowState;
			}
			set
			{
				TheRowState = value;
			}
		}
		
        /// <summary>
        /// Writes append with AddRange rather than assigning, so names already on the entity are
        /// kept and setting the same list twice lists names twice; a null value makes AddRange
        /// throw ArgumentNullException.
        /// </summary>
        public List<string> ModifiedColumns
        {
            get
            {
                return this.Entity.es.ModifiedColumns;
            }
            set
            {
                this.Entity.es.ModifiedColumns.AddRange(value);
            }
        }
        
        /// <summary>
        /// Hidden from XmlSerializer, which cannot serialize a Dictionary; the same data travels
        /// through _x_ExtraColumns as an array.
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
        /// Flattens the extra columns into DictionaryEntry pairs so XmlSerializer can write them,
        /// and rebuilds the dictionary when they are read back.
        /// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                Dictionary<string, object> extraColumns = this.Entity.GetExtraColumns();
                // The array is sized from Count up front and filled in the dictionary's
                // enumeration order; for example {"Qty": 5, "Note": "x"} yields two entries at
                // indexes 0 and 1, and an empty dictionary yields an empty array.
                DictionaryEntry[] arrayColumns = new DictionaryEntry[extraColumns.Count];
                
                int i = 0;
                foreach (KeyValuePair<string, object> kv in extraColumns)
                {
                    DictionaryEntry e = new DictionaryEntry();
                    e.Key = kv.Key;
                    e.Value = kv.Value;
                    arrayColumns[i] = e;
                    i++;
                }
                
                return arrayColumns;
            }
            set
            {
                // A fresh dictionary is built and passed whole to SetExtraColumns. Dictionary.Add
                // throws ArgumentException on a repeated key and ArgumentNullException on a null
                // key, and a non-string key fails the cast with InvalidCastException, so one bad
                // entry stops the assignment before the entity is touched.
                Dictionary<string, object> extraColumns = new Dictionary<string, object>();
                
                DictionaryEntry[] arrayColumns = value;
                
                // A null array throws NullReferenceException at value.Length; an empty array
                // leaves the entity with an empty extra-column dictionary.
                for(int i = 0; i < value.Length; i++)
                {
                    extraColumns.Add((string)arrayColumns[i].Key, arrayColumns[i].Value);
                }
                
                Entity.SetExtraColumns(extraColumns);
            }
        }
        
        /// <summary>
        /// Lazily creates an empty BOMMaster when none is set, so column reads always have an
        /// entity to use. Getter and setter assign entity and theEntity together because
        /// IncludeColumn and TheRowState read theEntity while the column properties read Entity.
        /// </summary>
        [XmlIgnore]
        public BOMMaster Entity
        {
            get
            {
                if (this.entity == null)
                    this.theEntity = this.entity = new BOMMaster();
                return this.entity;
            }
            set
            {
                this.theEntity = this.entity = value;
            }
        }

        #endregion	
        
		#region Helpers
		
        /// <summary>
        /// For internal use
        /// </summary>
		[XmlIgnore]
		[NonSerialized] 
		[CLSCompliant(false)]
		public BOMMaster entity;

        /// <summary>
        /// For internal use
        /// </summary>
		[XmlIgnore]
		[NonSerialized] 
		[CLSCompliant(false)]
		protected esEntity theEntity = null;
		
		#endregion	

		#region Private Methods
		
		/// <summary>
		/// Decides whether a getter may expose a column. In dirtyColumnsOnly mode the name must
		/// appear in ModifiedColumns and deletion is not considered; otherwise every column is
		/// included unless the entity is deleted. Example: a deleted entity in normal mode makes
		/// every getter return null except BomMasterGUID, which returns its original value.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(dirtyColumnsOnly == true)
			{
                // A null ModifiedColumns list counts as no changes, so every column is excluded
                // instead of the Contains call failing.
                if (this.theEntity.es.ModifiedColumns != null)
                {
                    if (this.theEntity.es.ModifiedColumns.Contains(columnName))
                    {
                        include = true;
                    }
                }
			}
			else
			{
				if (!this.theEntity.es.IsDeleted) 
					include = true;
			}
            
			return include;
		}
        
		#endregion

	}
}
