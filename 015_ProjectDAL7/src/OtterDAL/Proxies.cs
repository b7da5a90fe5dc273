/*
 * Wraps AccountInfo entities and collections of them in stub classes that can be serialized as XML
 * or binary, moving column values, row state and extra columns across a boundary. Each column
 * getter reads through to the wrapped entity, and IncludeColumn decides whether the real value or
 * null is returned. Each setter writes straight into the entity. Row state travels as a string and
 * is replayed onto the entity when set. The collection stub turns an entity collection into a list
 * of stubs, chosen by row state, and lazily rebuilds an AccountInfoCollection by attaching each
 * stub's entity.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
#region AccountInfoProxyStub base class proxy
	
	/// <summary>
	/// Only the public properties and the extra-columns array are meant to travel here, since the
	/// entity references and the column filter flag are marked non-serialized.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="AccountInfoProxyStub")]
	public class AccountInfoProxyStub
	{
		/// <summary>
		/// The same object is held twice: typed as AccountInfo here and as esEntity in theEntity.
		/// Every constructor and the Entity setter assign both together, and the helpers read
		/// theEntity, so the two must stay in step.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public AldaVio.ProjectFile.DAL.AccountInfo entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity = null;
		
		/// <summary>
		/// Controls IncludeColumn. It is not serialized, so a deserialized stub starts with false
		/// and returns every column of a non-deleted row.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		
		/// <summary>
		/// Creates a fresh entity so that setters run during deserialization have a target to write
		/// into.
		/// </summary>
		public AccountInfoProxyStub()
		{
			this.theEntity = this.entity = new AldaVio.ProjectFile.DAL.AccountInfo();
		}
			
		public AccountInfoProxyStub(AldaVio.ProjectFile.DAL.AccountInfo obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public AccountInfoProxyStub(AldaVio.ProjectFile.DAL.AccountInfo obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Returns Entity, so a stub without an entity yields a newly created one. A null stub
		/// throws NullReferenceException on the dereference.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.AccountInfo(AccountInfoProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(AldaVio.ProjectFile.DAL.AccountInfo);
		}
				
		/// <summary>
		/// Unlike the other columns, this one is not gated by IncludeColumn. It is emitted even
		/// under dirtyColumnsOnly and for deleted rows, where the other getters return null.
		/// </summary>
		public Nullable<System.Guid> AccountInfoGUID
		{
			get
			{
				// For a deleted entity the original column value is read instead of the current
				// one. The cast from object works for both a boxed Guid and null.
				if (this.Entity.es.IsDeleted)
					return (Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("AccountInfoGUID");
				return this.Entity.AccountInfoGUID;
			}
			// Setters bypass IncludeColumn, so a value read back as null can still have been set.
			set	{ this.Entity.AccountInfoGUID = value; }
		}
		
		public System.String AccountName
		{
			get
			{
				// Example: with dirtyColumnsOnly false and the entity not deleted, the stored name
				// is returned. Once the entity is deleted, this returns null.
				if(this.IncludeColumn("AccountName"))
					return this.Entity.AccountName;
				else
					return null;
			}
			set	{ this.Entity.AccountName = value; }
		}
		
		public System.String ContactName
		{
			get
			{
				if(this.IncludeColumn("ContactName"))
					return this.Entity.ContactName;
				else
					return null;
			}
			set	{ this.Entity.ContactName = value; }
		}
		
		public System.String ContactPhone
		{
			get
			{
				if(this.IncludeColumn("ContactPhone"))
					return this.Entity.ContactPhone;
				else
					return null;
			}
			set	{ this.Entity.ContactPhone = value; }
		}
		
		public System.String ContactFax
		{
			get
			{
				if(this.IncludeColumn("ContactFax"))
					return this.Entity.ContactFax;
				else
					return null;
			}
			set	{ this.Entity.ContactFax = value; }
		}
		
		public System.String ContactEmail
		{
			get
			{
				if(this.IncludeColumn("ContactEmail"))
					return this.Entity.ContactEmail;
				else
					return null;
			}
			set	{ this.Entity.ContactEmail = value; }
		}
		
		public System.String AccountWebsite
		{
			get
			{
				if(this.IncludeColumn("AccountWebsite"))
					return this.Entity.AccountWebsite;
				else
					return null;
			}
			set	{ this.Entity.AccountWebsite = value; }
		}
		
		public System.String AccountAddress1
		{
			get
			{
				if(this.IncludeColumn("AccountAddress1"))
					return this.Entity.AccountAddress1;
				else
					return null;
			}
			set	{ this.Entity.AccountAddress1 = value; }
		}
		
		public System.String AccountAddress2
		{
			get
			{
				if(this.IncludeColumn("AccountAddress2"))
					return this.Entity.AccountAddress2;
				else
					return null;
			}
			set	{ this.Entity.AccountAddress2 = value; }
		}
		
		public System.String AccountCity
		{
			get
			{
				if(this.IncludeColumn("AccountCity"))
					return this.Entity.AccountCity;
				else
					return null;
			}
			set	{ this.Entity.AccountCity = value; }
		}
		
		public System.String AccountState
		{
			get
			{
				if(this.IncludeColumn("AccountState"))
					return this.Entity.AccountState;
				else
					return null;
			}
			set	{ this.Entity.AccountState = value; }
		}
		
		public System.String AccountPostalCode
		{
			get
			{
				if(this.IncludeColumn("AccountPostalCode"))
					return this.Entity.AccountPostalCode;
				else
					return null;
			}
			set	{ this.Entity.AccountPostalCode = value; }
		}
		
		public System.String User1
		{
			get
			{
				if(this.IncludeColumn("User1"))
					return this.Entity.User1;
				else
					return null;
			}
			set	{ this.Entity.User1 = value; }
		}
		
		public System.String User2
		{
			get
			{
				if(this.IncludeColumn("User2"))
					return this.Entity.User2;
				else
					return null;
			}
			set	{ this.Entity.User2 = value; }
		}
		
		public System.String User3
		{
			get
			{
				if(this.IncludeColumn("User3"))
					return this.Entity.User3;
				else
					return null;
			}
			set	{ this.Entity.User3 = value; }
		}
		
		/// <summary>
		/// Value-typed columns are exposed as Nullable so that the null used for excluded columns
		/// can be represented.
		/// </summary>
		public Nullable<System.Guid> ProjectID
		{
			get
			{
				if(this.IncludeColumn("ProjectID"))
					return this.Entity.ProjectID;
				else
					return null;
			}
			set	{ this.Entity.ProjectID = value; }
		}
		
		public System.String User4
		{
			get
			{
				if(this.IncludeColumn("User4"))
					return this.Entity.User4;
				else
					return null;
			}
			set	{ this.Entity.User4 = value; }
		}
		
		/// <summary>
		/// The dates go through the same IncludeColumn gate as the strings, so under
		/// dirtyColumnsOnly an unmodified CreatedOn reads as null.
		/// </summary>
		public Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set	{ this.Entity.CreatedOn = value; }
		}
		
		public Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set	{ this.Entity.ModifiedOn = value; }
		}
		
		public Nullable<System.Guid> RepGUID
		{
			get
			{
				if(this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;
			}
			set	{ this.Entity.RepGUID = value; }
		}
		
		public System.String User5
		{
			get
			{
				if(this.IncludeColumn("User5"))
					return this.Entity.User5;
				else
					return null;
			}
			set	{ this.Entity.User5 = value; }
		}
		
		public System.String User6
		{
			get
			{
				if(this.IncludeColumn("User6"))
					return this.Entity.User6;
				else
					return null;
			}
			set	{ this.Entity.User6 = value; }
		}
		
		public System.String User7
		{
			get
			{
				if(this.IncludeColumn("User7"))
					return this.Entity.User7;
				else
					return null;
			}
			set	{ this.Entity.User7 = value; }
		}
		
		public System.String User8
		{
			get
			{
				if(this.IncludeColumn("User8"))
					return this.Entity.User8;
				else
					return null;
			}
			set	{ this.Entity.User8 = value; }
		}
		
		public System.String User9
		{
			get
			{
				if(this.IncludeColumn("User9"))
					return this.Entity.User9;
				else
					return null;
			}
			set	{ this.Entity.User9 = value; }
		}
		
		public System.String User10
		{
			get
			{
				if(this.IncludeColumn("User10"))
					return this.Entity.User10;
				else
					return null;
			}
			set	{ this.Entity.User10 = value; }
		}
		
		public System.String User11
		{
			get
			{
				if(this.IncludeColumn("User11"))
					return this.Entity.User11;
				else
					return null;
			}
			set	{ this.Entity.User11 = value; }
		}
		
		public System.String User12
		{
			get
			{
				if(this.IncludeColumn("User12"))
					return this.Entity.User12;
				else
					return null;
			}
			set	{ this.Entity.User12 = value; }
		}
		
		public Nullable<System.Int32> UserInt1
		{
			get
			{
				if(this.IncludeColumn("UserInt1"))
					return this.Entity.UserInt1;
				else
					return null;
			}
			set	{ this.Entity.UserInt1 = value; }
		}
		
		public Nullable<System.Int32> UserInt2
		{
			get
			{
				if(this.IncludeColumn("UserInt2"))
					return this.Entity.UserInt2;
				else
					return null;
			}
			set	{ this.Entity.UserInt2 = value; }
		}
		
		public Nullable<System.Int32> UserInt3
		{
			get
			{
				if(this.IncludeColumn("UserInt3"))
					return this.Entity.UserInt3;
				else
					return null;
			}
			set	{ this.Entity.UserInt3 = value; }
		}
		
		public Nullable<System.Int32> UserInt4
		{
			get
			{
				if(this.IncludeColumn("UserInt4"))
					return this.Entity.UserInt4;
				else
					return null;
			}
			set	{ this.Entity.UserInt4 = value; }
		}
		
		public Nullable<System.Int32> UserInt5
		{
			get
			{
				if(this.IncludeColumn("UserInt5"))
					return this.Entity.UserInt5;
				else
					return null;
			}
			set	{ this.Entity.UserInt5 = value; }
		}
		
		public Nullable<System.Int32> UserInt6
		{
			get
			{
				if(this.IncludeColumn("UserInt6"))
					return this.Entity.UserInt6;
				else
					return null;
			}
			set	{ this.Entity.UserInt6 = value; }
		}
		
		public Nullable<System.Int32> UserInt7
		{
			get
			{
				if(this.IncludeColumn("UserInt7"))
					return this.Entity.UserInt7;
				else
					return null;
			}
			set	{ this.Entity.UserInt7 = value; }
		}
		
		public Nullable<System.Int32> UserInt8
		{
			get
			{
				if(this.IncludeColumn("UserInt8"))
					return this.Entity.UserInt8;
				else
					return null;
			}
			set	{ this.Entity.UserInt8 = value; }
		}
		
		public Nullable<System.Int32> UserInt9
		{
			get
			{
				if(this.IncludeColumn("UserInt9"))
					return this.Entity.UserInt9;
				else
					return null;
			}
			set	{ this.Entity.UserInt9 = value; }
		}
		
		public Nullable<System.Int32> UserInt10
		{
			get
			{
				if(this.IncludeColumn("UserInt10"))
					return this.Entity.UserInt10;
				else
					return null;
			}
			set	{ this.Entity.UserInt10 = value; }
		}
		
		public Nullable<System.Int32> UserInt11
		{
			get
			{
				if(this.IncludeColumn("UserInt11"))
					return this.Entity.UserInt11;
				else
					return null;
			}
			set	{ this.Entity.UserInt11 = value; }
		}
		
		public Nullable<System.Int32> UserInt12
		{
			get
			{
				if(this.IncludeColumn("UserInt12"))
					return this.Entity.UserInt12;
				else
					return null;
			}
			set	{ this.Entity.UserInt12 = value; }
		}
		
		public Nullable<System.Boolean> UserBool1
		{
			get
			{
				if(this.IncludeColumn("UserBool1"))
					return this.Entity.UserBool1;
				else
					return null;
			}
			set	{ this.Entity.UserBool1 = value; }
		}
		
		public Nullable<System.Boolean> UserBool2
		{
			get
			{
				if(this.IncludeColumn("UserBool2"))
					return this.Entity.UserBool2;
				else
					return null;
			}
			set	{ this.Entity.UserBool2 = value; }
		}
		
		public Nullable<System.Boolean> UserBool3
		{
			get
			{
				if(this.IncludeColumn("UserBool3"))
					return this.Entity.UserBool3;
				else
					return null;
			}
			set	{ this.Entity.UserBool3 = value; }
		}
		
		public Nullable<System.Boolean> UserBool4
		{
			get
			{
				if(this.IncludeColumn("UserBool4"))
					return this.Entity.UserBool4;
				else
					return null;
			}
			set	{ this.Entity.UserBool4 = value; }
		}
		
		public Nullable<System.Boolean> UserBool5
		{
			get
			{
				if(this.IncludeColumn("UserBool5"))
					return this.Entity.UserBool5;
				else
					return null;
			}
			set	{ this.Entity.UserBool5 = value; }
		}
		
		public Nullable<System.Boolean> UserBool6
		{
			get
			{
				if(this.IncludeColumn("UserBool6"))
					return this.Entity.UserBool6;
				else
					return null;
			}
			set	{ this.Entity.UserBool6 = value; }
		}
		
		public Nullable<System.Boolean> UserBool7
		{
			get
			{
				if(this.IncludeColumn("UserBool7"))
					return this.Entity.UserBool7;
				else
					return null;
			}
			set	{ this.Entity.UserBool7 = value; }
		}
		
		public Nullable<System.Boolean> UserBool8
		{
			get
			{
				if(this.IncludeColumn("UserBool8"))
					return this.Entity.UserBool8;
				else
					return null;
			}
			set	{ this.Entity.UserBool8 = value; }
		}
		
		public Nullable<System.Boolean> UserBool9
		{
			get
			{
				if(this.IncludeColumn("UserBool9"))
					return this.Entity.UserBool9;
				else
					return null;
			}
			set	{ this.Entity.UserBool9 = value; }
		}
		
		public Nullable<System.Boolean> UserBool10
		{
			get
			{
				if(this.IncludeColumn("UserBool10"))
					return this.Entity.UserBool10;
				else
					return null;
			}
			set	{ this.Entity.UserBool10 = value; }
		}
		
		public Nullable<System.Boolean> UserBool11
		{
			get
			{
				if(this.IncludeColumn("UserBool11"))
					return this.Entity.UserBool11;
				else
					return null;
			}
			set	{ this.Entity.UserBool11 = value; }
		}
		
		public Nullable<System.Boolean> UserBool12
		{
			get
			{
				if(this.IncludeColumn("UserBool12"))
					return this.Entity.UserBool12;
				else
					return null;
			}
			set	{ this.Entity.UserBool12 = value; }
		}
		
		
	
		/// <summary>
		/// Exposes row state as text so serializers carry it. Setting it replays the state through
		/// TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		/// <summary>
		/// The setter appends to the entity's existing list with AddRange rather than replacing it.
		/// A null value makes AddRange throw ArgumentNullException.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}
		
		// Special: We don't serialize nor deserialize these for proxies.
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			// Reads and writes go directly to the entity's extra-columns dictionary. The array
			// form below carries these values for XML.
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
		/// XmlSerializer cannot handle a Dictionary, so the extra columns are flattened into
		/// DictionaryEntry items for XML.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Each pair is copied into its own entry. With two extra columns the array has
				// length 2, and i fills slots 0 and 1 in enumeration order.
				Dictionary<string, object> dict = this.Entity.GetExtraColumns();
				
				DictionaryEntry[] array = new DictionaryEntry[dict.Count];
				int i = 0;
				
				foreach (KeyValuePair<string, object> pair in dict)
				{
					DictionaryEntry entry = new DictionaryEntry();
					entry.Key = pair.Key;
					entry.Value = pair.Value;
					array[i] = entry;
					i += 1;
				}
				return array;
			}
		
			set
			{
				// Rebuilds a dictionary from the entries. A duplicate key makes Add throw
				// ArgumentException, a non-string key throws InvalidCastException, and a null
				// array throws at value.Length.
				Dictionary<string, object> dict = new Dictionary<string, object>();
				
				for (int i = 0; i < value.Length; i++)
				{
					dict.Add((string)value[i].Key, value[i].Value);
				}
				
				// The rebuilt dictionary is handed to the entity whole, in place of the extra
				// columns it held before.
				this.Entity.SetExtraColumns(dict);
			}
		}
		
		/// <summary>
		/// Creates an entity on first access if none is held, keeping theEntity in step. Property
		/// getters and setters therefore never dereference a null entity through this path.
		/// </summary>
		[XmlIgnore]
		public AldaVio.ProjectFile.DAL.AccountInfo Entity
		{
			get
			{
				if(this.entity == null)
					this.theEntity = this.entity = new AldaVio.ProjectFile.DAL.AccountInfo();		

				return this.entity;
			}
			set{ this.theEntity = this.entity = value; }
		}
		
		#region Private Helpers

		/// <summary>
		/// Round-trips the row state as the name of the esDataRowState value, for example
		/// "Modified".
		/// </summary>
		protected string TheRowState
		{
			get
			{
				// Reads through theEntity rather than Entity, so it does not trigger the lazy
				// creation.
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// Every listed case first calls AcceptChanges and then forces the target state, so
				// the entity ends with exactly the named state. Matching is case sensitive:
				// "modified" or any other unlisted string leaves the entity untouched.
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

		/// <summary>
		/// Two modes. With dirtyColumnsOnly, a column is included only if it appears in
		/// ModifiedColumns, even on a deleted row. Otherwise every column is included unless the
		/// entity is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				// Example: with ModifiedColumns holding only "AccountCity", AccountCity returns
				// its value and AccountName returns null. A null ModifiedColumns list excludes
				// every column.
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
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

#endregion

	/// <summary>
	/// Serializable list of row stubs. The live collection it can rebuild is cached and never
	/// serialized.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="AccountInfoCollectionProxyStub")]
	public class AccountInfoCollectionProxyStub
	{
		/// <summary>
		/// Built on the first call to GetCollection and reused afterwards.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private AldaVio.ProjectFile.DAL.AccountInfoCollection _coll;
		/// <summary>
		/// A public field, so serializers read and fill it directly.
		/// </summary>
		public List<AccountInfoProxyStub> Collection = new List<AccountInfoProxyStub>();

		/// <summary>
		/// Leaves Collection empty. The other constructors all funnel into the three-argument one.
		/// </summary>
		protected AccountInfoCollectionProxyStub() {}
		
		public AccountInfoCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.AccountInfo> coll) : 
			this(coll, false, false)
		{
		}
		
		public AccountInfoCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.AccountInfo> coll, bool dirtyRowsOnly) : 
			this(coll, dirtyRowsOnly, false)
		{
		}

		/// <summary>
		/// Delegates to GetCollection, so repeated conversions return the same cached collection
		/// object.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.AccountInfoCollection(AccountInfoCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(AldaVio.ProjectFile.DAL.AccountInfo);
		}

		/// <summary>
		/// dirtyRowsOnly drops Unchanged rows, while Added and Modified rows are always kept. Rows
		/// in any other state are skipped by the switch. Example: with one Unchanged and one
		/// Modified row and dirtyRowsOnly true, only the Modified row gets a stub. dirtyColumnsOnly
		/// is passed on to every stub.
		/// </summary>
		public AccountInfoCollectionProxyStub(esEntityCollection<AldaVio.ProjectFile.DAL.AccountInfo> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(AldaVio.ProjectFile.DAL.AccountInfo e in coll)
			{
				switch (e.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new AccountInfoProxyStub(e, dirtyColumnsOnly));
						}
						break;
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new AccountInfoProxyStub(e, dirtyColumnsOnly));
						break;
				}
			}
			
			// Deleted entities are reached through the base collection and appended after the live
			// rows, whatever dirtyRowsOnly says. Their stubs expose the original AccountInfoGUID
			// for the delete.
			if (((esEntityCollectionBase)coll).es.DeletedEntities != null)
			{
				foreach(AldaVio.ProjectFile.DAL.AccountInfo e in ((esEntityCollectionBase)coll).es.DeletedEntities)
				{
					this.Collection.Add(new AccountInfoProxyStub(e, dirtyColumnsOnly));	
				}
			}
		}
		
		/// <summary>
		/// Attaches each stub's own entity object, in list order, to a new collection on the first
		/// call only. Stubs added to Collection after that first call do not appear in the returned
		/// collection.
		/// </summary>
		public AldaVio.ProjectFile.DAL.AccountInfoCollection GetCollection()
		{
			if (_coll == null)
			{
				_coll = new AldaVio.ProjectFile.DAL.AccountInfoCollection();
				
				foreach(AccountInfoProxyStub proxy in this.Collection)
				{
					_coll.AttachEntity(proxy.Entity);				
				} 
			}
			
			return _coll;
		}
	}
	
}
