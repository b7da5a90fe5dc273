/*
 * Wraps a SalesMasterData entity in serializable stub objects, so that one row or a whole
 * collection can go through XML or binary serialization and be rebuilt afterwards. The single-row
 * stub forwards each column property to the wrapped entity. Its getters go through IncludeColumn,
 * which blanks a column out when only modified columns are wanted or when the row is deleted. Row
 * state travels as a string through esRowState and is reapplied on the receiving side, and extra
 * columns travel as a DictionaryEntry array. The collection stub picks rows by state when it is
 * built from an entity collection, and GetCollection attaches the stubs' entities to a new
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Holds one entity in two fields: the typed entity and the base-typed theEntity. Each
	/// constructor and the Entity accessors assign both in one statement. IncludeColumn and
	/// TheRowState read theEntity, while the column properties read through Entity.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "SalesMasterDataProxyStub")]
	public class SalesMasterDataProxyStub
	{
   		/// <summary>
   		/// Public, so the wrapped entity can be reached directly. It is excluded from both XML and
   		/// binary serialization, so a serialized stub carries only the wrapper properties below.
   		/// </summary>
   		[NonSerialized][System.Xml.Serialization.XmlIgnore][CLSCompliant(false)]
   		public SalesMasterData entity;

  		//Constructors	
		public SalesMasterDataProxyStub()
		{
			// Starts with a fresh, empty entity, so property setters called later, for example by
			// a deserializer, have an entity to write into.
			this.theEntity = (this.entity = new SalesMasterData());
		}

		public SalesMasterDataProxyStub(SalesMasterData obj)
		{
			this.theEntity = (this.entity = obj);
		}

		/// <summary>
		/// With dirtyColumnsOnly true, the getters return only columns listed in the entity's
		/// ModifiedColumns and return null for the rest.
		/// </summary>
		public SalesMasterDataProxyStub(SalesMasterData obj, bool dirtyColumnsOnly)
		{
			this.theEntity = (this.entity = obj);
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Unwraps through Entity, so a stub whose entity field is null yields a new empty entity
		/// instead of null.
		/// </summary>
		public static implicit operator SalesMasterData(SalesMasterDataProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(SalesMasterData);
		}

		#region Component Wrapped Properties/Methods
		//--------- COMPONENT GENERATED WRAPPER CODE		
		public Guid? SalesMasterGUID
		{
			get
			{
				// The only column property that bypasses IncludeColumn, so it is returned in
				// dirty-columns mode and for deleted rows alike. For a deleted row it reads the
				// original column value instead of the entity property.
				if( this.Entity.es.IsDeleted )
					return (Guid?)this.Entity.GetOriginalColumnValue("SalesMasterGUID");
				else
					return this.Entity.SalesMasterGUID;
			}
			set
			{
				this.Entity.SalesMasterGUID = value;
			}
		}
    		
		public string DocType
		{
			get
			{
				// Like every column getter below it, this returns null when IncludeColumn rejects
				// the column. A deleted row in full mode reads DocType as null, and in
				// dirty-columns mode DocType is null unless it was modified. Setters always write
				// through, whatever the mode.
				if(IncludeColumn("DocType"))
					return this.Entity.DocType;
				else
					return null;
			}
			set
			{
				this.Entity.DocType = value;
			}
		}
    		
		public string DocNo
		{
			get
			{
				if(IncludeColumn("DocNo"))
					return this.Entity.DocNo;
				else
					return null;
			}
			set
			{
				this.Entity.DocNo = value;
			}
		}
    		
		public string Order
		{
			get
			{
				if(IncludeColumn("Order"))
					return this.Entity.Order;
				else
					return null;
			}
			set
			{
				this.Entity.Order = value;
			}
		}
    		
		public string JobNo
		{
			get
			{
				if(IncludeColumn("JobNo"))
					return this.Entity.JobNo;
				else
					return null;
			}
			set
			{
				this.Entity.JobNo = value;
			}
		}
    		
		public string ProjectName
		{
			get
			{
				if(IncludeColumn("ProjectName"))
					return this.Entity.ProjectName;
				else
					return null;
			}
			set
			{
				this.Entity.ProjectName = value;
			}
		}
    		
		public string SellToName
		{
			get
			{
				if(IncludeColumn("SellToName"))
					return this.Entity.SellToName;
				else
					return null;
			}
			set
			{
				this.Entity.SellToName = value;
			}
		}
    		
		public string RelatedProjectNo
		{
			get
			{
				if(IncludeColumn("RelatedProjectNo"))
					return this.Entity.RelatedProjectNo;
				else
					return null;
			}
			set
			{
				this.Entity.RelatedProjectNo = value;
			}
		}
    		
		public string FileName
		{
			get
			{
				if(IncludeColumn("FileName"))
					return this.Entity.FileName;
				else
					return null;
			}
			set
			{
				this.Entity.FileName = value;
			}
		}
    		
		/// <summary>
		/// A null here can mean a stored null or a column left out by IncludeColumn; the value
		/// alone doesn't tell the two apart.
		/// </summary>
		public Guid? ProjectID
		{
			get
			{
				if(IncludeColumn("ProjectID"))
					return this.Entity.ProjectID;
				else
					return null;
			}
			set
			{
				this.Entity.ProjectID = value;
			}
		}
    		
		public string FilePath
		{
			get
			{
				if(IncludeColumn("FilePath"))
					return this.Entity.FilePath;
				else
					return null;
			}
			set
			{
				this.Entity.FilePath = value;
			}
		}
    		
		public DateTime? CreatedOn
		{
			get
			{
				if(IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
    		
		public DateTime? ModifiedOn
		{
			get
			{
				if(IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
    		
		public Guid? RepGUID
		{
			get
			{
				if(IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;
			}
			set
			{
				this.Entity.RepGUID = value;
			}
		}
    		
		public string User5
		{
			get
			{
				if(IncludeColumn("User5"))
					return this.Entity.User5;
				else
					return null;
			}
			set
			{
				this.Entity.User5 = value;
			}
		}
    		
		public string User6
		{
			get
			{
				if(IncludeColumn("User6"))
					return this.Entity.User6;
				else
					return null;
			}
			set
			{
				this.Entity.User6 = value;
			}
		}
    		
		public string User7
		{
			get
			{
				if(IncludeColumn("User7"))
					return this.Entity.User7;
				else
					return null;
			}
			set
			{
				this.Entity.User7 = value;
			}
		}
    		
		public string User8
		{
			get
			{
				if(IncludeColumn("User8"))
					return this.Entity.User8;
				else
					return null;
			}
			set
			{
				this.Entity.User8 = value;
			}
		}
    		
		public string User9
		{
			get
			{
				if(IncludeColumn("User9"))
					return this.Entity.User9;
				else
					return null;
			}
			set
			{
				this.Entity.User9 = value;
			}
		}
    		
		public string User10
		{
			get
			{
				if(IncludeColumn("User10"))
					return this.Entity.User10;
				else
					return null;
			}
			set
			{
				this.Entity.User10 = value;
			}
		}
    		
		public string User11
		{
			get
			{
				if(IncludeColumn("User11"))
					return this.Entity.User11;
				else
					return null;
			}
			set
			{
				this.Entity.User11 = value;
			}
		}
    		
		public string User12
		{
			get
			{
				if(IncludeColumn("User12"))
					return this.Entity.User12;
				else
					return null;
			}
			set
			{
				this.Entity.User12 = value;
			}
		}
    		
		/// <summary>
		/// Nullable int, so the same ambiguity applies: null is either a stored null or an excluded
		/// column.
		/// </summary>
		public int? UserInt1
		{
			get
			{
				if(IncludeColumn("UserInt1"))
					return this.Entity.UserInt1;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt1 = value;
			}
		}
    		
		public int? UserInt2
		{
			get
			{
				if(IncludeColumn("UserInt2"))
					return this.Entity.UserInt2;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt2 = value;
			}
		}
    		
		public int? UserInt3
		{
			get
			{
				if(IncludeColumn("UserInt3"))
					return this.Entity.UserInt3;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt3 = value;
			}
		}
    		
		public int? UserInt4
		{
			get
			{
				if(IncludeColumn("UserInt4"))
					return this.Entity.UserInt4;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt4 = value;
			}
		}
    		
		public int? UserInt5
		{
			get
			{
				if(IncludeColumn("UserInt5"))
					return this.Entity.UserInt5;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt5 = value;
			}
		}
    		
		public int? UserInt6
		{
			get
			{
				if(IncludeColumn("UserInt6"))
					return this.Entity.UserInt6;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt6 = value;
			}
		}
    		
		public int? UserInt7
		{
			get
			{
				if(IncludeColumn("UserInt7"))
					return this.Entity.UserInt7;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt7 = value;
			}
		}
    		
		public int? UserInt8
		{
			get
			{
				if(IncludeColumn("UserInt8"))
					return this.Entity.UserInt8;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt8 = value;
			}
		}
    		
		public int? UserInt9
		{
			get
			{
				if(IncludeColumn("UserInt9"))
					return this.Entity.UserInt9;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt9 = value;
			}
		}
    		
		public int? UserInt10
		{
			get
			{
				if(IncludeColumn("UserInt10"))
					return this.Entity.UserInt10;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt10 = value;
			}
		}
    		
		public int? UserInt11
		{
			get
			{
				if(IncludeColumn("UserInt11"))
					return this.Entity.UserInt11;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt11 = value;
			}
		}
    		
		public int? UserInt12
		{
			get
			{
				if(IncludeColumn("UserInt12"))
					return this.Entity.UserInt12;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt12 = value;
			}
		}
    		
		/// <summary>
		/// Nullable bool for the same reason: an excluded column reads as null rather than false.
		/// </summary>
		public bool? UserBool1
		{
			get
			{
				if(IncludeColumn("UserBool1"))
					return this.Entity.UserBool1;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool1 = value;
			}
		}
    		
		public bool? UserBool2
		{
			get
			{
				if(IncludeColumn("UserBool2"))
					return this.Entity.UserBool2;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool2 = value;
			}
		}
    		
		public bool? UserBool3
		{
			get
			{
				if(IncludeColumn("UserBool3"))
					return this.Entity.UserBool3;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool3 = value;
			}
		}
    		
		public bool? UserBool4
		{
			get
			{
				if(IncludeColumn("UserBool4"))
					return this.Entity.UserBool4;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool4 = value;
			}
		}
    		
		public bool? UserBool5
		{
			get
			{
				if(IncludeColumn("UserBool5"))
					return this.Entity.UserBool5;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool5 = value;
			}
		}
    		
		public bool? UserBool6
		{
			get
			{
				if(IncludeColumn("UserBool6"))
					return this.Entity.UserBool6;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool6 = value;
			}
		}
    		
		public bool? UserBool7
		{
			get
			{
				if(IncludeColumn("UserBool7"))
					return this.Entity.UserBool7;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool7 = value;
			}
		}
    		
		public bool? UserBool8
		{
			get
			{
				if(IncludeColumn("UserBool8"))
					return this.Entity.UserBool8;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool8 = value;
			}
		}
    		
		public bool? UserBool9
		{
			get
			{
				if(IncludeColumn("UserBool9"))
					return this.Entity.UserBool9;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool9 = value;
			}
		}
    		
		public bool? UserBool10
		{
			get
			{
				if(IncludeColumn("UserBool10"))
					return this.Entity.UserBool10;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool10 = value;
			}
		}
    		
		public bool? UserBool11
		{
			get
			{
				if(IncludeColumn("UserBool11"))
					return this.Entity.UserBool11;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool11 = value;
			}
		}
    		
		public bool? UserBool12
		{
			get
			{
				if(IncludeColumn("UserBool12"))
					return this.Entity.UserBool12;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool12 = value;
			}
		}


		/// <summary>
		/// Carries the row state as a string so it can cross serialization. Reading gives the
		/// esDataRowState name, such as "Modified", and writing goes through TheRowState's setter,
		/// which changes the entity's state.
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
		
		#region Private Methods, Properties, Fields

		/// <summary>
		/// The getter hands out the entity's own list. The setter appends with AddRange rather than
		/// replacing, so assigning two names to an entity that already lists one leaves three
		/// entries, duplicates included.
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

		#region ExtraColumns

		/// <summary>
		/// Dictionary view of the extra columns for use in code. It is excluded from XML because
		/// XmlSerializer cannot serialize a Dictionary, so _x_ExtraColumns carries the same data
		/// instead.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, object> esExtraColumns
        {
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
        }

		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
			get
			{
				// Copies each key/value pair into an array sized to the dictionary's count. Extra
				// columns "A"=1 and "B"=2 give a two-element array, and no extras give an empty
				// array.
				Dictionary<string, object> extras = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] ret = new System.Collections.DictionaryEntry[extras.Count];

				int i = 0;
				foreach (KeyValuePair<string, object> pair in extras)
				{
					System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
					de.Key = pair.Key;
					de.Value = pair.Value;
					ret[i] = de;
					i += 1;
				}

				return ret;
			}

			set
			{
                // Rebuilds a dictionary from the array. Each key is cast to string, and
                // Dictionary.Add throws ArgumentException if the array holds the same key twice.
                Dictionary<string, object> extras = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					extras.Add((string)value[i].Key, value[i].Value);
				}

				// The rebuilt dictionary is handed to the entity in one call.
				this.Entity.SetExtraColumns(extras);
			}
        }
		#endregion

		/// <summary>
		/// Excluded from XML because the column properties already carry its data.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public SalesMasterData Entity
		{
			set
			{
				this.theEntity = this.entity = value;
			}

			get
			{
				// Creates an empty entity on first access if none is set, and points theEntity at
				// the same object so IncludeColumn and TheRowState see it.
				if (this.entity == null)
				{
					this.theEntity = (this.entity = new SalesMasterData());
				}

				return this.entity;
			}
		}
		
		/// <summary>
		/// Converts the entity's esDataRowState to its name and back.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each of the four recognised names first calls AcceptChanges and then sets the
				// wanted state, so each case starts from the accepted entity rather than its prior
				// state. Any other string, including a different casing, leaves the entity as it
				// is.
				switch (value)
				{
					case "Unchanged":
						{
							this.theEntity.AcceptChanges();
							break;
						}
					case "Added":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.es.RowState = esDataRowState.Added;
							break;
						}
					case "Modified":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.es.RowState = esDataRowState.Modified;
							break;
						}
					case "Deleted":
						{
							this.theEntity.AcceptChanges();
							// Deleted is reached through MarkAsDeleted rather than by assigning
							// RowState directly.
							this.theEntity.MarkAsDeleted();
							break;
						}
				}
			}
		}
		/// <summary>
		/// Decides whether a getter returns its column. In dirty-columns mode the column is
		/// included only if its name is in ModifiedColumns, and a null list includes nothing.
		/// Otherwise every column is included unless the row is deleted. Example: dirty mode with
		/// ModifiedColumns ["DocNo"] includes DocNo but not JobNo, and full mode on a deleted row
		/// includes neither.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					include = true;
				}
			}

			return include;
		}
		#endregion
		
		#region private Members

			/// <summary>
			/// Base-typed alias of entity, assigned in the same statement as entity wherever this
			/// class sets either one.
			/// </summary>
			[NonSerialized][System.Xml.Serialization.XmlIgnore][CLSCompliant(false)]
			protected esEntity theEntity = null;
            /// <summary>
            /// Set only by the constructor that takes a bool. It is excluded from serialization, so
            /// it does not travel with the stub.
            /// </summary>
            [NonSerialized][System.Xml.Serialization.XmlIgnore]
            protected bool dirtyColumnsOnly = false;
		#endregion
		
	}

	/// <summary>
	/// Holds a list of row stubs. Constructing from an entity collection fills the list, and
	/// GetCollection goes the other way, building a SalesMasterDataCollection from the list.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "SalesMasterDataCollectionProxyStub")]
	public class SalesMasterDataCollectionProxyStub 
	{
		#region protected members
		
		/// <summary>
		/// Cached result of GetCollection. It is not serialized, so after deserialization it is
		/// built again from Collection.
		/// </summary>
		[NonSerialized][System.Xml.Serialization.XmlIgnore]
		private SalesMasterDataCollection _coll = null;

		#endregion
		
		protected SalesMasterDataCollectionProxyStub()
		{
		}
	
		/// <summary>
		/// Defaults to all rows with all columns.
		/// </summary>
		public SalesMasterDataCollectionProxyStub(EntitySpaces.Core.esEntityCollection<SalesMasterData> coll) : this(coll, false, false)
		{
		}

		/// <summary>
		/// dirtyRowsOnly filters rows, while columns are still all included.
		/// </summary>
		public SalesMasterDataCollectionProxyStub(EntitySpaces.Core.esEntityCollection<SalesMasterData> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// Converts through GetCollection, so repeated conversions of the same stub return the same
		/// cached collection.
		/// </summary>
		public static implicit operator SalesMasterDataCollection(SalesMasterDataCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(SalesMasterData);
		}

		/// <summary>
		/// Copies rows by state. Added and Modified rows are always copied, Unchanged rows only
		/// when dirtyRowsOnly is false, and rows in any other state are skipped in this loop.
		/// DeletedEntities are then added regardless of dirtyRowsOnly. Example: one Added and two
		/// Unchanged rows, plus one entry in DeletedEntities, with dirtyRowsOnly true give two
		/// stubs.
		/// </summary>
		public SalesMasterDataCollectionProxyStub(EntitySpaces.Core.esEntityCollection<SalesMasterData> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (SalesMasterData e in coll)
			{
				EntitySpaces.Interfaces.esDataRowState rowState = e.RowState;
				switch (rowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						{
							this.Collection.Add(new SalesMasterDataProxyStub(e, dirtyColumnsOnly));
							break;
						}
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						{
							if (!dirtyRowsOnly)
							{
								this.Collection.Add(new SalesMasterDataProxyStub(e, dirtyColumnsOnly));
							}

							break;
						}
				}
			}

			// DeletedEntities may be null, hence the check.
			if (coll.es.DeletedEntities != null)
			{
				foreach (SalesMasterData e in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SalesMasterDataProxyStub(e, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Builds the collection on the first call by attaching each stub's entity, then returns
		/// the cached one. Stubs added to Collection later are not reflected.
		/// </summary>
		public SalesMasterDataCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new SalesMasterDataCollection();

				foreach (SalesMasterDataProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}

			return this._coll;
		}	

		/// <summary>
		/// Public list that the serializers read and fill. The constructor adds deleted rows after
		/// all the others.
		/// </summary>
		public List<SalesMasterDataProxyStub> Collection = new List<SalesMasterDataProxyStub>();
	}
}
