namespace AldaVio.ProjectFile.DAL
{
    using System;
    using System.Data.Common;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Collections.Generic;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;

	/// <summary>
	/// Serves as CORE for BOMDetailProxyStub class.
	/// </summary>
	/// <see cref="BOMDetail"/>
	/// <see cref="AldaVio.ProjectFile.DAL.BOMDetailProxyStub.Entity"/>
	[Serializable]
	[XmlType(TypeName = "BOMDetailProxyStub")]
	public class BOMDetailProxyStub
	{
		/// <summary>
		/// Entity reference.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public BOMDetail entity = null;
		/// <summary>
		/// Entity wrapper access.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity = null;
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public BOMDetailProxyStub()
		{
			this.theEntity = this.entity = new BOMDetail();
		}

		/// <summary>
		/// Constructor with specified full updatable entity.
		/// </summary>
		/// <param name="obj">Updatable entity.</param>
		public BOMDetailProxyStub(BOMDetail obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Constructor with specified full updatable entity and rows selector.
		/// </summary>
		/// <param name="obj">Updatable entity.</param>
		/// <param name="dirtyColumnsOnly">True, use dirty columns only, else all columns.</param>
		public BOMDetailProxyStub(BOMDetail obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Allow implicit cast operator.
		/// </summary>
		/// <param name="entity">Stub.</param>
		/// <returns></returns>
		public static implicit operator BOMDetail(BOMDetailProxyStub entity)
		{
			return entity.Entity;
		}
        /// <summary>
        /// Returns type of entity.
        /// </summary>
        /// <returns></returns>
        public Type GetEntityType()
        {
            return typeof(BOMDetail);
        }

		/// <summary>
		/// Maps to BomDetail.BomDetailGUID
		/// </summary>
		public System.Guid? BomDetailGUID
		{
			get
			{
				if (Entity.es.IsDeleted)
				{
					return (System.Guid?)this.Entity.GetOriginalColumnValue("BomDetailGUID");
				}
				else
				{
					return Entity.BomDetailGUID;
				}
			}
			set
			{
				Entity.BomDetailGUID = value;
			}
		}
		
		/// <summary>
		/// Maps to BomDetail.FileName
		/// </summary>
		public System.String FileName
		{
			get
			{
				if(IncludeColumn("FileName"))
					return Entity.FileName;
				else
					return null;				
			}
			set {Entity.FileName = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.BOMClass
		/// </summary>
		public System.String BOMClass
		{
			get
			{
				if(IncludeColumn("BOMClass"))
					return Entity.BOMClass;
				else
					return null;				
			}
			set {Entity.BOMClass = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Manufacturer
		/// </summary>
		public System.String Manufacturer
		{
			get
			{
				if(IncludeColumn("Manufacturer"))
					return Entity.Manufacturer;
				else
					return null;				
			}
			set {Entity.Manufacturer = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Item
		/// </summary>
		public System.String Item
		{
			get
			{
				if(IncludeColumn("Item"))
					return Entity.Item;
				else
					return null;				
			}
			set {Entity.Item = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Qty
		/// </summary>
		public System.Int32? Qty
		{
			get
			{
				if(IncludeColumn("QTY"))
					return Entity.Qty;
				else
					return null;				
			}
			set {Entity.Qty = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Vendor1
		/// </summary>
		public System.String Vendor1
		{
			get
			{
				if(IncludeColumn("Vendor1"))
					return Entity.Vendor1;
				else
					return null;				
			}
			set {Entity.Vendor1 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Vendor2
		/// </summary>
		public System.String Vendor2
		{
			get
			{
				if(IncludeColumn("Vendor2"))
					return Entity.Vendor2;
				else
					return null;				
			}
			set {Entity.Vendor2 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Cost1
		/// </summary>
		public System.Single? Cost1
		{
			get
			{
				if(IncludeColumn("Cost1"))
					return Entity.Cost1;
				else
					return null;				
			}
			set {Entity.Cost1 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Cost2
		/// </summary>
		public System.Single? Cost2
		{
			get
			{
				if(IncludeColumn("Cost2"))
					return Entity.Cost2;
				else
					return null;				
			}
			set {Entity.Cost2 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Ext1
		/// </summary>
		public System.Single? Ext1
		{
			get
			{
				if(IncludeColumn("Ext1"))
					return Entity.Ext1;
				else
					return null;				
			}
			set {Entity.Ext1 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Ext2
		/// </summary>
		public System.Single? Ext2
		{
			get
			{
				if(IncludeColumn("Ext2"))
					return Entity.Ext2;
				else
					return null;				
			}
			set {Entity.Ext2 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.Status
		/// </summary>
		public System.String Status
		{
			get
			{
				if(IncludeColumn("Status"))
					return Entity.Status;
				else
					return null;				
			}
			set {Entity.Status = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User1
		/// </summary>
		public System.String User1
		{
			get
			{
				if(IncludeColumn("User1"))
					return Entity.User1;
				else
					return null;				
			}
			set {Entity.User1 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User2
		/// </summary>
		public System.String User2
		{
			get
			{
				if(IncludeColumn("User2"))
					return Entity.User2;
				else
					return null;				
			}
			set {Entity.User2 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User3
		/// </summary>
		public System.String User3
		{
			get
			{
				if(IncludeColumn("User3"))
					return Entity.User3;
				else
					return null;				
			}
			set {Entity.User3 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User4
		/// </summary>
		public System.String User4
		{
			get
			{
				if(IncludeColumn("User4"))
					return Entity.User4;
				else
					return null;				
			}
			set {Entity.User4 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.CreatedOn
		/// </summary>
		public System.DateTime? CreatedOn
		{
			get
			{
				if(IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return null;				
			}
			set {Entity.CreatedOn = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.ModifiedOn
		/// </summary>
		public System.DateTime? ModifiedOn
		{
			get
			{
				if(IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				else
					return null;				
			}
			set {Entity.ModifiedOn = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.RepGUID
		/// </summary>
		public System.Guid? RepGUID
		{
			get
			{
				if(IncludeColumn("RepGUID"))
					return Entity.RepGUID;
				else
					return null;				
			}
			set {Entity.RepGUID = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User5
		/// </summary>
		public System.String User5
		{
			get
			{
				if(IncludeColumn("User5"))
					return Entity.User5;
				else
					return null;				
			}
			set {Entity.User5 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User6
		/// </summary>
		public System.String User6
		{
			get
			{
				if(IncludeColumn("User6"))
					return Entity.User6;
				else
					return null;				
			}
			set {Entity.User6 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User7
		/// </summary>
		public System.String User7
		{
			get
			{
				if(IncludeColumn("User7"))
					return Entity.User7;
				else
					return null;				
			}
			set {Entity.User7 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User8
		/// </summary>
		public System.String User8
		{
			get
			{
				if(IncludeColumn("User8"))
					return Entity.User8;
				else
					return null;				
			}
			set {Entity.User8 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User9
		/// </summary>
		public System.String User9
		{
			get
			{
				if(IncludeColumn("User9"))
					return Entity.User9;
				else
					return null;				
			}
			set {Entity.User9 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User10
		/// </summary>
		public System.String User10
		{
			get
			{
				if(IncludeColumn("User10"))
					return Entity.User10;
				else
					return null;				
			}
			set {Entity.User10 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User11
		/// </summary>
		public System.String User11
		{
			get
			{
				if(IncludeColumn("User11"))
					return Entity.User11;
				else
					return null;				
			}
			set {Entity.User11 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.User12
		/// </summary>
		public System.String User12
		{
			get
			{
				if(IncludeColumn("User12"))
					return Entity.User12;
				else
					return null;				
			}
			set {Entity.User12 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt1
		/// </summary>
		public System.Int32? UserInt1
		{
			get
			{
				if(IncludeColumn("UserInt1"))
					return Entity.UserInt1;
				else
					return null;				
			}
			set {Entity.UserInt1 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt2
		/// </summary>
		public System.Int32? UserInt2
		{
			get
			{
				if(IncludeColumn("UserInt2"))
					return Entity.UserInt2;
				else
					return null;				
			}
			set {Entity.UserInt2 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt3
		/// </summary>
		public System.Int32? UserInt3
		{
			get
			{
				if(IncludeColumn("UserInt3"))
					return Entity.UserInt3;
				else
					return null;				
			}
			set {Entity.UserInt3 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt4
		/// </summary>
		public System.Int32? UserInt4
		{
			get
			{
				if(IncludeColumn("UserInt4"))
					return Entity.UserInt4;
				else
					return null;				
			}
			set {Entity.UserInt4 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt5
		/// </summary>
		public System.Int32? UserInt5
		{
			get
			{
				if(IncludeColumn("UserInt5"))
					return Entity.UserInt5;
				else
					return null;				
			}
			set {Entity.UserInt5 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt6
		/// </summary>
		public System.Int32? UserInt6
		{
			get
			{
				if(IncludeColumn("UserInt6"))
					return Entity.UserInt6;
				else
					return null;				
			}
			set {Entity.UserInt6 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt7
		/// </summary>
		public System.Int32? UserInt7
		{
			get
			{
				if(IncludeColumn("UserInt7"))
					return Entity.UserInt7;
				else
					return null;				
			}
			set {Entity.UserInt7 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt8
		/// </summary>
		public System.Int32? UserInt8
		{
			get
			{
				if(IncludeColumn("UserInt8"))
					return Entity.UserInt8;
				else
					return null;				
			}
			set {Entity.UserInt8 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt9
		/// </summary>
		public System.Int32? UserInt9
		{
			get
			{
				if(IncludeColumn("UserInt9"))
					return Entity.UserInt9;
				else
					return null;				
			}
			set {Entity.UserInt9 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt10
		/// </summary>
		public System.Int32? UserInt10
		{
			get
			{
				if(IncludeColumn("UserInt10"))
					return Entity.UserInt10;
				else
					return null;				
			}
			set {Entity.UserInt10 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt11
		/// </summary>
		public System.Int32? UserInt11
		{
			get
			{
				if(IncludeColumn("UserInt11"))
					return Entity.UserInt11;
				else
					return null;				
			}
			set {Entity.UserInt11 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserInt12
		/// </summary>
		public System.Int32? UserInt12
		{
			get
			{
				if(IncludeColumn("UserInt12"))
					return Entity.UserInt12;
				else
					return null;				
			}
			set {Entity.UserInt12 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool1
		/// </summary>
		public System.Boolean? UserBool1
		{
			get
			{
				if(IncludeColumn("UserBool1"))
					return Entity.UserBool1;
				else
					return null;				
			}
			set {Entity.UserBool1 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool2
		/// </summary>
		public System.Boolean? UserBool2
		{
			get
			{
				if(IncludeColumn("UserBool2"))
					return Entity.UserBool2;
				else
					return null;				
			}
			set {Entity.UserBool2 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool3
		/// </summary>
		public System.Boolean? UserBool3
		{
			get
			{
				if(IncludeColumn("UserBool3"))
					return Entity.UserBool3;
				else
					return null;				
			}
			set {Entity.UserBool3 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool4
		/// </summary>
		public System.Boolean? UserBool4
		{
			get
			{
				if(IncludeColumn("UserBool4"))
					return Entity.UserBool4;
				else
					return null;				
			}
			set {Entity.UserBool4 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool5
		/// </summary>
		public System.Boolean? UserBool5
		{
			get
			{
				if(IncludeColumn("UserBool5"))
					return Entity.UserBool5;
				else
					return null;				
			}
			set {Entity.UserBool5 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool6
		/// </summary>
		public System.Boolean? UserBool6
		{
			get
			{
				if(IncludeColumn("UserBool6"))
					return Entity.UserBool6;
				else
					return null;				
			}
			set {Entity.UserBool6 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool7
		/// </summary>
		public System.Boolean? UserBool7
		{
			get
			{
				if(IncludeColumn("UserBool7"))
					return Entity.UserBool7;
				else
					return null;				
			}
			set {Entity.UserBool7 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool8
		/// </summary>
		public System.Boolean? UserBool8
		{
			get
			{
				if(IncludeColumn("UserBool8"))
					return Entity.UserBool8;
				else
					return null;				
			}
			set {Entity.UserBool8 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool9
		/// </summary>
		public System.Boolean? UserBool9
		{
			get
			{
				if(IncludeColumn("UserBool9"))
					return Entity.UserBool9;
				else
					return null;				
			}
			set {Entity.UserBool9 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool10
		/// </summary>
		public System.Boolean? UserBool10
		{
			get
			{
				if(IncludeColumn("UserBool10"))
					return Entity.UserBool10;
				else
					return null;				
			}
			set {Entity.UserBool10 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool11
		/// </summary>
		public System.Boolean? UserBool11
		{
			get
			{
				if(IncludeColumn("UserBool11"))
					return Entity.UserBool11;
				else
					return null;				
			}
			set {Entity.UserBool11 = value;}
		}
		
		/// <summary>
		/// Maps to BomDetail.UserBool12
		/// </summary>
		public System.Boolean? UserBool12
		{
			get
			{
				if(IncludeColumn("UserBool12"))
					return Entity.UserBool12;
				else
					return null;				
			}
			set {Entity.UserBool12 = value;}
		}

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
		/// Property returns all modified columns.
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

		#endregion
		#region Extra Columns

		/// <summary>
		/// Property is table of columns with values.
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
		/// Property is used for XML serialization of the extra columns.
		/// </summary>
        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
                Dictionary<string, object> extra = this.Entity.GetExtraColumns();
                DictionaryEntry[] array = new DictionaryEntry[extra.Count];
				int i = 0;
				foreach (KeyValuePair<string, object> pair in extra)
				{
                    DictionaryEntry de = new DictionaryEntry();
					de.Key = pair.Key;
					de.Value = pair.Value;
					array[i] = de;
					++i;
				}
				return array;
			}
			set
			{
                Dictionary<string, object> lookup = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; ++i)
				{
					lookup.Add((string)value[i].Key, value[i].Value);
				}
                this.Entity.SetExtraColumns(lookup);
			}
		}

		/// <summary>
		/// Represent underlaying entity.
		/// </summary>
		[XmlIgnore]
		public BOMDetail Entity
		{
			get
			{
				if (null == this.entity)
				{
					this.theEntity = this.entity = new BOMDetail();
				}
				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion
		#region RowStatesOperations

        protected string TheRowState
        {
            get
            {
                string state = this.theEntity.es.RowState.ToString();
                return state;
            }
            set
            {
                switch (value)
                {
                    case nameof(esDataRowState.Unchanged) : 
                        {
                            this.theEntity.AcceptChanges();
                            break;
                        }
                    case nameof(esDataRowState.Added) : 
                        {
                            this.theEntity.AcceptChanges();
                            this.theEntity.es.RowState = esDataRowState.Added;
                            break;
                        }
                    case nameof(esDataRowState.Modified) : 
                        {
                            this.theEntity.AcceptChanges();
                            this.theEntity.es.RowState = esDataRowState.Modified;
                            break;
                        }
                    case nameof(esDataRowState.Deleted) : 
                        {
                            this.theEntity.AcceptChanges();
                            this.theEntity.MarkAsDeleted();
                            break;
                        }
                }
            }
        }

		#endregion
		#region Columns selection

		/// <summary>
		/// Allow to application layer quickly select columns which should be 
		/// serialized by proxy stub/message channel.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool retVal = false;
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					retVal = true;
				}
			}
			else if (!this.theEntity.es.IsDeleted)
			{
				retVal = true;
			}
			return retVal;
		}
		#endregion
    }

	/// <summary>
    /// Serves as CORE for BOMDetailCollectionProxyStub class.
    /// </summary>
    /// <see cref="BOMDetailCollection"/>
    /// <see cref="AldaVio.ProjectFile.DAL.BOMDetailCollectionProxyStub.Collection"/>
    [Serializable]
	[XmlType(TypeName = "BOMDetailCollectionProxyStub")]
	public class BOMDetailCollectionProxyStub
    {
		/// <summary>
		/// Internal BOMDetailCollection reference.
		/// </summary>
		[XmlIgnore]
		[NonSerialized]
		private BOMDetailCollection _coll = null;
        /// <summary>
        /// Main storage of stub collection.
        /// </summary>
        public List<BOMDetailProxyStub> Collection = new List<BOMDetailProxyStub>();

		/// <summary>
		/// Empty constructor.
		/// </summary>
		protected BOMDetailCollectionProxyStub()
		{

		}

        /// <summary>
        /// Constructor of stub with specified collection instance.
        /// </summary>
        public BOMDetailCollectionProxyStub(EntitySpaces.Core.esEntityCollection<BOMDetail> coll)
            : this(coll, false, false)
        {
        }

		/// <summary>
		/// Constructor with specified source collection and all rows selector.
        /// </summary>
		public BOMDetailCollectionProxyStub(EntitySpaces.Core.esEntityCollection<BOMDetail> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

        /// <summary>
        /// Allow implicit cast operator.
        /// </summary>
        /// <param name="proxyStubCollection">Input stub.</param>
        public static implicit operator BOMDetailCollection(BOMDetailCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }

        /// <summary>
        /// Returns type of entity.
        /// </summary>
        /// <returns></returns>
        public Type GetEntityType()
        {
            return typeof(BOMDetail);
        }

		/// <summary>
		/// Constructor with specified source collection and rows and columns selector.
        /// </summary>
		public BOMDetailCollectionProxyStub(EntitySpaces.Core.esEntityCollection<BOMDetail> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (BOMDetail entity in coll)
            {
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new BOMDetailProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new BOMDetailProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}
			if (coll.es.DeletedEntities != null)
				foreach (BOMDetail entityDeleted in coll.es.DeletedEntities)
				{
					this.Collection.Add(new BOMDetailProxyStub(entityDeleted, dirtyColumnsOnly));
				}
		}

        /// <summary>
        /// Restores source business entity collection with all modifications and source state.
        /// </summary>
        /// <returns>Returns BOMDetailCollection.</returns>
		public BOMDetailCollection GetCollection()
		{
            if (null == this._coll)
            {
                this._coll = new BOMDetailCollection();
                foreach (BOMDetailProxyStub stubObject in this.Collection)
                {
					this._coll.AttachEntity(stubObject.Entity);
                }
            }
            return this._coll;
		}
    }
}
