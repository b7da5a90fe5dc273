/*
 * Wraps a SalesRowData entity so its column values, row state, modified-column list and extra
 * columns can travel through XML or binary serialization and be rebuilt into a live entity. Most
 * column getters read through the wrapped entity and return null for any column IncludeColumn
 * rejects, while every setter writes straight to the entity. The row state travels as a string,
 * and setting it clears the entity's pending changes before reapplying the named state. The
 * collection stub picks which rows to wrap from their state and two flags, appends deleted
 * entities, and GetCollection rebuilds a SalesRowDataCollection once and caches it.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The public properties are what gets serialized; the fields entity and theEntity always point
	/// at the same object, one typed as SalesRowData and one as esEntity for the helpers.
	/// </summary>
	[Serializable, XmlType("SalesRowDataProxyStub")]
	public class SalesRowDataProxyStub 
	{
		/// <summary>
		/// Starts with a fresh, empty SalesRowData, which the property setters then fill during
		/// deserialization.
		/// </summary>
		public SalesRowDataProxyStub()
		{
			this.theEntity = this.entity = new SalesRowData();
		}
		
		public SalesRowDataProxyStub(SalesRowData obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// When dirtyColumnsOnly is true, every getter except SalesRowGUID returns null for a
		/// column missing from the entity's ModifiedColumns.
		/// </summary>
		public SalesRowDataProxyStub(SalesRowData obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Left out of serialization so that only the properties' values travel, never the entity
		/// object itself.
		/// </summary>
		[CLSCompliant(false), NonSerialized]
		[XmlIgnore]
		public SalesRowData entity;

		[CLSCompliant(false), NonSerialized, XmlIgnore]
		protected esEntity theEntity = null;

		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		
		/// <summary>
		/// Goes through the Entity property, so a stub whose entity is null converts to a new empty
		/// SalesRowData.
		/// </summary>
		public static implicit operator SalesRowData(SalesRowDataProxyStub entity)
		{
		    return entity.Entity;
		}		
        
		public Type GetEntityType()
		{
			return typeof(SalesRowData);
		}

		#region Entity_Column_Properties

		/// <summary>
		/// The key ignores IncludeColumn, so it is emitted in dirty-columns mode and for deleted
		/// rows, where the other columns come back null; for a deleted entity it reads the original
		/// stored value rather than the current one.
		/// </summary>
		public System.Guid? SalesRowGUID
		{
			get => this.Entity.es.IsDeleted ? (System.Guid?)this.Entity.GetOriginalColumnValue("SalesRowGUID") : this.Entity.SalesRowGUID;
			set => this.Entity.SalesRowGUID = value;
		}

		public System.Guid? FKMaster
		{
			// The check uses the tracked column name "FK_Master", not the property name. For
			// example, with dirtyColumnsOnly set and ModifiedColumns holding only "DocNo", this
			// getter returns null while DocNo returns its value.
			get => this.IncludeColumn("FK_Master") ? this.Entity.FKMaster : null;
			set => this.Entity.FKMaster = value;
		}
		
		public System.String DocNo
		{
			get => this.IncludeColumn("DocNo") ? this.Entity.DocNo : null;
			set => this.Entity.DocNo = value;
		}
		
		public System.String LineNo
		{
			get => this.IncludeColumn("LineNo") ? this.Entity.LineNo : null;
			set => this.Entity.LineNo = value;
		}
		
		public System.Boolean? AldaVioExclusion
		{
			get => this.IncludeColumn("AldaVioExclusion") ? this.Entity.AldaVioExclusion : null;
			set => this.Entity.AldaVioExclusion = value;
		}
		
		public System.String AldaVioName
		{
			get => this.IncludeColumn("AldaVioName") ? this.Entity.AldaVioName : null;
			set => this.Entity.AldaVioName = value;
		}
		
		public System.String ItemNo
		{
			get => this.IncludeColumn("ItemNo") ? this.Entity.ItemNo : null;
			set => this.Entity.ItemNo = value;
		}
		
		public System.String PkgNo
		{
			get => this.IncludeColumn("PkgNo") ? this.Entity.PkgNo : null;
			set => this.Entity.PkgNo = value;
		}
		
		public System.String MfrCode
		{
			get => this.IncludeColumn("MfrCode") ? this.Entity.MfrCode : null;
			set => this.Entity.MfrCode = value;
		}
		
		public System.String VariantCode
		{
			get => this.IncludeColumn("VariantCode") ? this.Entity.VariantCode : null;
			set => this.Entity.VariantCode = value;
		}
		
		public System.String VendorItemNo
		{
			get => this.IncludeColumn("VendorItemNo") ? this.Entity.VendorItemNo : null;
			set => this.Entity.VendorItemNo = value;
		}
		
		public System.String ItemDescription
		{
			get => this.IncludeColumn("ItemDescription") ? this.Entity.ItemDescription : null;
			set => this.Entity.ItemDescription = value;
		}
		
		public System.String OrderQty
		{
			get => this.IncludeColumn("OrderQty") ? this.Entity.OrderQty : null;
			set => this.Entity.OrderQty = value;
		}
		
		public System.String UnitOfMeas
		{
			get => this.IncludeColumn("UnitOfMeas") ? this.Entity.UnitOfMeas : null;
			set => this.Entity.UnitOfMeas = value;
		}
		
		public System.String ChangeOrder
		{
			get => this.IncludeColumn("ChangeOrder") ? this.Entity.ChangeOrder : null;
			set => this.Entity.ChangeOrder = value;
		}
		
		public System.String ChangeOrderNo
		{
			get => this.IncludeColumn("ChangeOrderNo") ? this.Entity.ChangeOrderNo : null;
			set => this.Entity.ChangeOrderNo = value;
		}
		
		public System.DateTime? CreatedOn
		{
			get => this.IncludeColumn("CreatedOn") ? this.Entity.CreatedOn : null;
			set => this.Entity.CreatedOn = value;
		}
		
		public System.DateTime? ModifiedOn
		{
			get => this.IncludeColumn("ModifiedOn") ? this.Entity.ModifiedOn : null;
			set => this.Entity.ModifiedOn = value;
		}
		
		public System.Guid? RepGUID
		{
			get => this.IncludeColumn("RepGUID") ? this.Entity.RepGUID : null;
			set => this.Entity.RepGUID = value;
		}
		
		public System.String User5
		{
			get => this.IncludeColumn("User5") ? this.Entity.User5 : null;
			set => this.Entity.User5 = value;
		}
		
		public System.String User6
		{
			get => this.IncludeColumn("User6") ? this.Entity.User6 : null;
			set => this.Entity.User6 = value;
		}
		
		public System.String User7
		{
			get => this.IncludeColumn("User7") ? this.Entity.User7 : null;
			set => this.Entity.User7 = value;
		}
		
		public System.String User8
		{
			get => this.IncludeColumn("User8") ? this.Entity.User8 : null;
			set => this.Entity.User8 = value;
		}
		
		public System.String User9
		{
			get => this.IncludeColumn("User9") ? this.Entity.User9 : null;
			set => this.Entity.User9 = value;
		}
		
		public System.String User10
		{
			get => this.IncludeColumn("User10") ? this.Entity.User10 : null;
			set => this.Entity.User10 = value;
		}
		
		public System.String User11
		{
			get => this.IncludeColumn("User11") ? this.Entity.User11 : null;
			set => this.Entity.User11 = value;
		}
		
		public System.String User12
		{
			get => this.IncludeColumn("User12") ? this.Entity.User12 : null;
			set => this.Entity.User12 = value;
		}
		
		public System.Int32? UserInt1
		{
			get => this.IncludeColumn("UserInt1") ? this.Entity.UserInt1 : null;
			set => this.Entity.UserInt1 = value;
		}
		
		public System.Int32? UserInt2
		{
			get => this.IncludeColumn("UserInt2") ? this.Entity.UserInt2 : null;
			set => this.Entity.UserInt2 = value;
		}
		
		public System.Int32? UserInt3
		{
			get => this.IncludeColumn("UserInt3") ? this.Entity.UserInt3 : null;
			set => this.Entity.UserInt3 = value;
		}
		
		public System.Int32? UserInt4
		{
			get => this.IncludeColumn("UserInt4") ? this.Entity.UserInt4 : null;
			set => this.Entity.UserInt4 = value;
		}
		
		public System.Int32? UserInt5
		{
			get => this.IncludeColumn("UserInt5") ? this.Entity.UserInt5 : null;
			set => this.Entity.UserInt5 = value;
		}
		
		public System.Int32? UserInt6
		{
			get => this.IncludeColumn("UserInt6") ? this.Entity.UserInt6 : null;
			set => this.Entity.UserInt6 = value;
		}
		
		public System.Int32? UserInt7
		{
			get => this.IncludeColumn("UserInt7") ? this.Entity.UserInt7 : null;
			set => this.Entity.UserInt7 = value;
		}
		
		public System.Int32? UserInt8
		{
			get => this.IncludeColumn("UserInt8") ? this.Entity.UserInt8 : null;
			set => this.Entity.UserInt8 = value;
		}
		
		public System.Int32? UserInt9
		{
			get => this.IncludeColumn("UserInt9") ? this.Entity.UserInt9 : null;
			set => this.Entity.UserInt9 = value;
		}
		
		public System.Int32? UserInt10
		{
			get => this.IncludeColumn("UserInt10") ? this.Entity.UserInt10 : null;
			set => this.Entity.UserInt10 = value;
		}
		
		public System.Int32? UserInt11
		{
			get => this.IncludeColumn("UserInt11") ? this.Entity.UserInt11 : null;
			set => this.Entity.UserInt11 = value;
		}
		
		public System.Int32? UserInt12
		{
			get => this.IncludeColumn("UserInt12") ? this.Entity.UserInt12 : null;
			set => this.Entity.UserInt12 = value;
		}
		
		public System.Boolean? UserBool1
		{
			get => this.IncludeColumn("UserBool1") ? this.Entity.UserBool1 : null;
			set => this.Entity.UserBool1 = value;
		}
		
		public System.Boolean? UserBool2
		{
			get => this.IncludeColumn("UserBool2") ? this.Entity.UserBool2 : null;
			set => this.Entity.UserBool2 = value;
		}
		
		public System.Boolean? UserBool3
		{
			get => this.IncludeColumn("UserBool3") ? this.Entity.UserBool3 : null;
			set => this.Entity.UserBool3 = value;
		}
		
		public System.Boolean? UserBool4
		{
			get => this.IncludeColumn("UserBool4") ? this.Entity.UserBool4 : null;
			set => this.Entity.UserBool4 = value;
		}
		
		public System.Boolean? UserBool5
		{
			get => this.IncludeColumn("UserBool5") ? this.Entity.UserBool5 : null;
			set => this.Entity.UserBool5 = value;
		}
		
		public System.Boolean? UserBool6
		{
			get => this.IncludeColumn("UserBool6") ? this.Entity.UserBool6 : null;
			set => this.Entity.UserBool6 = value;
		}
		
		public System.Boolean? UserBool7
		{
			get => this.IncludeColumn("UserBool7") ? this.Entity.UserBool7 : null;
			set => this.Entity.UserBool7 = value;
		}
		
		public System.Boolean? UserBool8
		{
			get => this.IncludeColumn("UserBool8") ? this.Entity.UserBool8 : null;
			set => this.Entity.UserBool8 = value;
		}
		
		public System.Boolean? UserBool9
		{
			get => this.IncludeColumn("UserBool9") ? this.Entity.UserBool9 : null;
			set => this.Entity.UserBool9 = value;
		}
		
		public System.Boolean? UserBool10
		{
			get => this.IncludeColumn("UserBool10") ? this.Entity.UserBool10 : null;
			set => this.Entity.UserBool10 = value;
		}
		
		public System.Boolean? UserBool11
		{
			get => this.IncludeColumn("UserBool11") ? this.Entity.UserBool11 : null;
			set => this.Entity.UserBool11 = value;
		}
		
		public System.Boolean? UserBool12
		{
			get => this.IncludeColumn("UserBool12") ? this.Entity.UserBool12 : null;
			set => this.Entity.UserBool12 = value;
		}
		
		/// <summary>
		/// Carries the esDataRowState name as plain text, such as "Modified", so the state survives
		/// serialization; see TheRowState for how a received value is applied.
		/// </summary>
		public string esRowState
		{
			get => this.TheRowState;
			set => this.TheRowState = value;
		}

		#endregion	
		
		#region "Set Methods"

		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// Appends rather than replaces, so received names merge with what the entity already
			// tracks; an empty list changes nothing.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}

		/// <summary>
		/// Hidden from XML because XmlSerializer cannot handle a Dictionary; _x_ExtraColumns
		/// carries the same data as an array of entries.
		/// </summary>
		[XmlIgnore]
		public Dictionary<String, object> esExtraColumns
		{
			get => this.Entity.GetExtraColumns();
			set => this.Entity.SetExtraColumns(value);
		}

		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]		
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Copies the pairs in the dictionary's enumeration order; an empty dictionary
				// yields an empty array.
				var dict = this.Entity.GetExtraColumns();
				var array = new DictionaryEntry[dict.Count];
				var i = 0;

				foreach (var kp in dict)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kp.Key;
					de.Value = kp.Value;
					array[i++] = de;
				}

				return array;
			}
			set
			{
				// Builds a new dictionary and hands it to the entity as a whole. A duplicate key
				// makes Add throw, and a key that is not a string fails the cast.
				var newDict = new Dictionary<string, object>();

				for (int i = 0; i < value.Length; i++)
				{
					newDict.Add((string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(newDict);
			}
        }
		#endregion
		
		#region Table Properties

		[XmlIgnore]
		public SalesRowData Entity
		{
			// Creates an empty entity on first access when none is set, so callers reading through
			// Entity never get null; both fields are set together to stay in step.
			get
			{
				if (entity == null)
				{
					theEntity = entity = new SalesRowData();					
				}

				return entity;
			}

			set => theEntity = entity = value;
		}

		#endregion

		#region Private Helpers

		protected string TheRowState
		{
			// Returns the enum member name, which is the same text the setter's cases match.
			get => this.theEntity.es.RowState.ToString();

			set
			{
				// Every case first calls AcceptChanges to clear the entity's pending change state,
				// then forces the received state; Deleted uses MarkAsDeleted instead of assigning
				// RowState. Any other string, including an empty one, matches no case and leaves
				// the entity untouched. These branches use theEntity directly, so they do not
				// trigger the lazy creation in Entity.
				switch (value)
				{
					case "Unchanged":
						{
							this.theEntity.AcceptChanges();
						}
						break;

					case "Added":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						}
						break;

					case "Modified":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						}
						break;

					case "Deleted":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.MarkAsDeleted();
						}
						break;
				} 
			} 
		}

		// Here for the dirtyColumnsOnly feature. It will exclude all columns that weren't
		// updated when the entity is saved.
		protected bool IncludeColumn(string columnName)
		{
			// Two modes. With dirtyColumnsOnly set, a column is included only if ModifiedColumns
			// is non-null and contains its name, even on a deleted row. Otherwise every column is
			// included unless the entity is deleted, in which case all getters but the key return
			// null.
			var result = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
					{
						result = true;
					}
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					result = true;
				}
			}

			return result;
		}
		
		#endregion
	}
}




namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable list of SalesRowDataProxyStub items that can be turned back into a
	/// SalesRowDataCollection.
	/// </summary>
	[Serializable, XmlType("SalesRowDataCollectionProxyStub")]
	public class SalesRowDataCollectionProxyStub
	{
		/// <summary>
		/// Leaves Collection empty so that deserialization can fill it.
		/// </summary>
		protected SalesRowDataCollectionProxyStub()
		{
		}

		/// <summary>
		/// Wraps every row in the collection, with each column included, and adds the deleted
		/// entities.
		/// </summary>
		public SalesRowDataCollectionProxyStub(esEntityCollection<SalesRowData> coll)
			: this(coll, false, false)
		{
		}

		public SalesRowDataCollectionProxyStub(esEntityCollection<SalesRowData> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// Delegates to GetCollection, so repeated conversions of one stub return the same cached
		/// collection.
		/// </summary>
		public static implicit operator SalesRowDataCollection(SalesRowDataCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(SalesRowData);
		}

		/// <summary>
		/// Added and Modified rows are always wrapped, Unchanged rows only when dirtyRowsOnly is
		/// false, and rows in any other state are skipped here. Entities in DeletedEntities are
		/// appended afterwards. Example: two Unchanged rows, one Added row and one deleted entity
		/// with dirtyRowsOnly true give two stubs, the Added row and then the deleted entity.
		/// </summary>
		public SalesRowDataCollectionProxyStub(esEntityCollection<SalesRowData> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (SalesRowData obj in coll)
			{
				switch (obj.RowState)
				{
					case esDataRowState.Modified:
					case esDataRowState.Added:
						// Each stub gets the same dirtyColumnsOnly flag, so the column filtering
						// applies uniformly across the list.
						this.Collection.Add(new SalesRowDataProxyStub(obj, dirtyColumnsOnly));
						break;

					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new SalesRowDataProxyStub(obj, dirtyColumnsOnly));
						}

						break;
				}
			}

			// The null check skips this step when the collection has no deleted list.
			if (coll.es.DeletedEntities != null)
			{
				foreach (SalesRowData obj in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SalesRowDataProxyStub(obj, dirtyColumnsOnly));
				}
			}
		}

		/// <summary>
		/// Builds the collection only on the first call and reuses it afterwards, so stubs added to
		/// Collection after that call do not appear in the result. Each entity is attached as is,
		/// keeping the row state restored through esRowState.
		/// </summary>
		public SalesRowDataCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new SalesRowDataCollection();
				foreach (SalesRowDataProxyStub proxyStub in this.Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}

			return this._coll;
		}

		/// <summary>
		/// The cache is not serialized, so a deserialized stub rebuilds its collection on first
		/// use.
		/// </summary>
		[NonSerialized, XmlIgnore]
		private SalesRowDataCollection _coll;
		
		/// <summary>
		/// A public field so that serializers write and read the stub list directly.
		/// </summary>
		public List<SalesRowDataProxyStub> Collection = new List<SalesRowDataProxyStub>();
	}
}
