/*
 * Maps one sales-row record onto a typed entity. Each property reads and writes a named column in
 * the EntityBase value store, keyed by SalesRowDataMetadata.ColumnNames, and raises a change
 * notification only when the base setter returns true. A row is loaded by its GUID key, either
 * through a dynamic SalesRowDataQuery or through a stored procedure, chosen from the connection's
 * access type or from an explicit argument. A nested esStrings view, created once per entity by
 * str(), shows every column as text and parses text back into the typed properties; SetProperty
 * uses it to apply untyped name/value pairs. The Query property lazily builds a query bound to
 * this entity's load callback and connection, and Load swaps in a caller's query before running
 * it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract, so it is only instantiated through a derived type. The DataContract and
	/// Serializable attributes let both data-contract serialization and binary serialization carry
	/// the entity. Every column property is virtual, so a subclass can wrap or replace any
	/// accessor.
	/// </summary>
	[System.Runtime.Serialization.DataContract]
	[Serializable]
	abstract public class esSalesRowData : EntityBase
	{	
		/// <summary>
		/// Adds no state of its own. Column values live in the EntityBase store, and the cached
		/// helpers (the esstrings view and the query) start null and are created on first use.
		/// </summary>
		public esSalesRowData()
		{
						
		}

		/// <summary>
		/// Chooses the load path from the access type set on this entity's connection. DynamicSQL
		/// builds a WHERE clause on the key column; any other access type calls the stored
		/// procedure. The bool returned is whatever the chosen load path reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid salesRowGUID)
		{
			// The access type is read on every call, so changing the connection's setting between
			// loads changes the path the next load takes.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(salesRowGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(salesRowGUID);
		}

		/// <summary>
		/// Same dispatch as the other overload, but the caller's sqlAccessType replaces the
		/// connection setting. For example, passing DynamicSQL forces the query path even when the
		/// connection is set up for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid salesRowGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(salesRowGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(salesRowGUID);
		}

		/// <summary>
		/// Builds a fresh SalesRowDataQuery filtered to the SalesRowGUID equal to the argument and
		/// hands it to Load. Load makes that query this entity's stored Query and attaches the
		/// connection to it.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid salesRowGUID)
		{
				// A new query object is made on each call rather than reusing the Query property,
				// so filters left on an earlier query do not leak into the key lookup.
				var query = new SalesRowDataQuery();
				// The == here combines a query column with the Guid into a condition object for
				// Where, through the DynamicQuery operator overloads; it is not a C# equality test
				// that yields a bool.
				query.Where(query.SalesRowGUID == salesRowGUID);
				// Going through this entity's Load rather than query.Load lets InitQuery set the
				// load callback and fill in a missing connection before the query runs.
				return Load(query);
		}

		/// <summary>
		/// Loads by running the procedure named by es.spLoadByPrimaryKey with a single parameter
		/// holding the key. This path leaves the entity's stored Query untouched.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid salesRowGUID)
		{
			// A new parameter collection per call, so parameters from earlier loads never carry
			// over.
			esParameters parms = new esParameters();
					// This is the parameter name the procedure call passes, so it has to match the
					// parameter the procedure declares.
					parms.Add("SalesRowGUID", salesRowGUID);
			// Uses the base Load overload with esQueryType.StoredProcedure, so none of the
			// DynamicQuery plumbing below (Query, InitQuery) is involved.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		/// <summary>
		/// Key column, nullable so an entity can exist before a key is assigned.
		/// EmitDefaultValue=false leaves the member out of data-contract output while it is null;
		/// the same holds for every nullable or string property below.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> SalesRowGUID
		{
			get
			{
				// Reads from the base store by column name. The metadata class supplies the name,
				// so the column string is defined in one place rather than repeated in each
				// accessor.
				return base.GetSystemGuid(SalesRowDataMetadata.ColumnNames.SalesRowGUID);
			}
			set
			{
				// The return value of SetSystemGuid gates the notification, so an assignment for
				// which the base store returns false raises nothing.
				if(base.SetSystemGuid(SalesRowDataMetadata.ColumnNames.SalesRowGUID, value))
					OnPropertyChanged("SalesRowGUID");
			}
		}
		/// <summary>
		/// Foreign key to a master record. Unlike the other GUID columns, its setter also drops the
		/// cached master object held in _UpToSalesMasterDataByFKMaster.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> FKMaster
		{
			get
			{
				// Returns only the stored key value; it does not consult or fill the cached master
				// field.
				return base.GetSystemGuid(SalesRowDataMetadata.ColumnNames.FKMaster);
			}
			set
			{
				// The cache is cleared only when the base store reports the key as set (true), so
				// an assignment that returns false keeps the current cached master.
				if(base.SetSystemGuid(SalesRowDataMetadata.ColumnNames.FKMaster, value))
				{
					// Dropping the cached SalesMasterData means this field can no longer hand back
					// the master that belonged to the previous key value.
					this._UpToSalesMasterDataByFKMaster = null;
					// Bindings watching the relation property are told it changed too, because its
					// underlying key just moved.
					this.OnPropertyChanged("UpToSalesMasterDataByFKMaster");
					// Raised after the relation has been cleared, so a listener reacting to
					// FKMaster already sees the cache empty.
					OnPropertyChanged("FKMaster");
				}
			}
		}
		/// <summary>
		/// Text column whose length cap comes from the metadata at run time rather than being
		/// written into this class.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String DocNo
		{
			get
			{
				// Returns null when the column holds no value; the esStrings view turns that null
				// into an empty string.
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.DocNo);
			}
			set
			{
				// Length is checked against CharacterMaxLength before anything is stored. If the
				// metadata gave 20 and a 25-character value arrived, the column keeps its old
				// value and the exception text reads "[DocNo] data exceeds 20 characters". A null
				// value skips the check and clears the column.
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.DocNo].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "DocNo", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.DocNo].CharacterMaxLength));
				// Notification follows the same gate as every other setter: it fires only when
				// SetSystemString returns true.
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.DocNo, value))
					OnPropertyChanged("DocNo");
			}
		}
		/// <summary>
		/// Line number is held as text, not as a number, so the metadata length limit applies and
		/// no numeric parsing or ordering is done in this class.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String LineNo
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.LineNo);
			}
			set
			{
				// Same length rule as DocNo, read from this column's own metadata entry, so the
				// two columns can have different limits.
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.LineNo].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "LineNo", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.LineNo].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.LineNo, value))
					OnPropertyChanged("LineNo");
			}
		}
		/// <summary>
		/// Nullable flag column; null, false and true are three distinct stored states, and the
		/// esStrings view shows them as "", "False" and "True".
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> AldaVioExclusion
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.AldaVioExclusion);
			}
			set
			{
				// SetSystemBoolean decides whether the notification fires, as with every other
				// typed setter.
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.AldaVioExclusion, value))
					OnPropertyChanged("AldaVioExclusion");
			}
		}
		/// <summary>
		/// Length-checked text column following the DocNo pattern, with its limit taken from its
		/// own metadata entry.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String AldaVioName
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.AldaVioName);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.AldaVioName].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "AldaVioName", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.AldaVioName].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.AldaVioName, value))
					OnPropertyChanged("AldaVioName");
			}
		}
		/// <summary>
		/// Item number held as text with a metadata-driven length limit; no format check beyond
		/// length is made here.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String ItemNo
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.ItemNo);
			}
			set
			{
				// A value longer than the column limit throws before the base store is touched, so
				// a failed assignment leaves the previous item number in place.
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.ItemNo].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ItemNo", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.ItemNo].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.ItemNo, value))
					OnPropertyChanged("ItemNo");
			}
		}
		/// <summary>
		/// Package number text column, length-checked the same way.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String PkgNo
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.PkgNo);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.PkgNo].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "PkgNo", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.PkgNo].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.PkgNo, value))
					OnPropertyChanged("PkgNo");
			}
		}
		/// <summary>
		/// Manufacturer code text column; null clears it and skips the length check.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String MfrCode
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.MfrCode);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.MfrCode].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "MfrCode", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.MfrCode].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.MfrCode, value))
					OnPropertyChanged("MfrCode");
			}
		}
		/// <summary>
		/// Variant code text column with the usual length check.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String VariantCode
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.VariantCode);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.VariantCode].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "VariantCode", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.VariantCode].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.VariantCode, value))
					OnPropertyChanged("VariantCode");
			}
		}
		/// <summary>
		/// Vendor item number text column, length-checked before storing.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String VendorItemNo
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.VendorItemNo);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.VendorItemNo].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "VendorItemNo", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.VendorItemNo].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.VendorItemNo, value))
					OnPropertyChanged("VendorItemNo");
			}
		}
		/// <summary>
		/// Description text column. Its limit comes from metadata like the others, so a long
		/// description is rejected with an exception rather than truncated.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String ItemDescription
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.ItemDescription);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.ItemDescription].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ItemDescription", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.ItemDescription].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.ItemDescription, value))
					OnPropertyChanged("ItemDescription");
			}
		}
		/// <summary>
		/// Quantity is held as text, and this class makes no numeric check. Any string within the
		/// length limit is accepted, so "12.5" and "twelve" are both stored as given.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String OrderQty
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.OrderQty);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.OrderQty].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "OrderQty", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.OrderQty].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.OrderQty, value))
					OnPropertyChanged("OrderQty");
			}
		}
		/// <summary>
		/// Unit of measure text column, length-checked.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String UnitOfMeas
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.UnitOfMeas);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.UnitOfMeas].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "UnitOfMeas", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.UnitOfMeas].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.UnitOfMeas, value))
					OnPropertyChanged("UnitOfMeas");
			}
		}
		/// <summary>
		/// Stored as text and length-checked. This class gives it no link to ChangeOrderNo.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String ChangeOrder
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.ChangeOrder);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.ChangeOrder].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ChangeOrder", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.ChangeOrder].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.ChangeOrder, value))
					OnPropertyChanged("ChangeOrder");
			}
		}
		/// <summary>
		/// Text column with the usual length check.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String ChangeOrderNo
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.ChangeOrderNo);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.ChangeOrderNo].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ChangeOrderNo", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.ChangeOrderNo].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.ChangeOrderNo, value))
					OnPropertyChanged("ChangeOrderNo");
			}
		}
		/// <summary>
		/// Nullable timestamp. Nothing in this class fills it automatically or compares it with
		/// ModifiedOn, so callers decide what goes in.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(SalesRowDataMetadata.ColumnNames.CreatedOn);
			}
			set
			{
				// Stores exactly the DateTime given, including its Kind and fractional seconds;
				// only the esStrings text round trip loses precision.
				if(base.SetSystemDateTime(SalesRowDataMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
			}
		}
		/// <summary>
		/// Nullable timestamp handled exactly like CreatedOn, with no automatic update on save in
		/// this class.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(SalesRowDataMetadata.ColumnNames.ModifiedOn);
			}
			set
			{
				if(base.SetSystemDateTime(SalesRowDataMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		/// <summary>
		/// GUID column. Unlike FKMaster, no related object is cached for it, so its setter only
		/// notifies.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid(SalesRowDataMetadata.ColumnNames.RepGUID);
			}
			set
			{
				if(base.SetSystemGuid(SalesRowDataMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
			}
		}
		/// <summary>
		/// User5 through User12 are free text columns that share the length-check pattern;
		/// numbering in this class begins at 5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User5
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.User5);
			}
			set
			{
				// The limit is looked up per column, so each User text column can have its own
				// maximum.
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User5].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User5].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.User5, value))
					OnPropertyChanged("User5");
			}
		}
		/// <summary>
		/// Free text column, length-checked against its own metadata entry.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.User6);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User6].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User6", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User6].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.User6, value))
					OnPropertyChanged("User6");
			}
		}
		/// <summary>
		/// Free text column; null clears it without a length check.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.User7);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User7].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User7", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User7].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.User7, value))
					OnPropertyChanged("User7");
			}
		}
		/// <summary>
		/// Free text column with the standard length guard.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.User8);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User8].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User8", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User8].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.User8, value))
					OnPropertyChanged("User8");
			}
		}
		/// <summary>
		/// Free text column; an over-long value throws and leaves the stored value as it was.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.User9);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User9].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User9", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User9].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.User9, value))
					OnPropertyChanged("User9");
			}
		}
		/// <summary>
		/// Free text column, length-checked.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.User10);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User10].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User10].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.User10, value))
					OnPropertyChanged("User10");
			}
		}
		/// <summary>
		/// Free text column, length-checked.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User11
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.User11);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User11].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User11", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User11].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.User11, value))
					OnPropertyChanged("User11");
			}
		}
		/// <summary>
		/// Last of the free text columns, same pattern.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.String User12
		{
			get
			{
				return base.GetSystemString(SalesRowDataMetadata.ColumnNames.User12);
			}
			set
			{
				if(value != null && value.Length > this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User12].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User12", this.Meta.Columns[SalesRowDataMetadata.ColumnNames.User12].CharacterMaxLength));
				if(base.SetSystemString(SalesRowDataMetadata.ColumnNames.User12, value))
					OnPropertyChanged("User12");
			}
		}
		/// <summary>
		/// UserInt1 to UserInt12 are nullable Int32 columns with no range check beyond the type
		/// itself, so any Int32 or null is accepted.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt1
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt1);
			}
			set
			{
				// The setter takes an Int32?, so assigning null clears the column; the
				// notification still depends on the base setter's result.
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt1, value))
					OnPropertyChanged("UserInt1");
			}
		}
		/// <summary>
		/// Nullable integer column, same as UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt2
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt2);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt2, value))
					OnPropertyChanged("UserInt2");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt3
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt3);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt3, value))
					OnPropertyChanged("UserInt3");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt4
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt4);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt4, value))
					OnPropertyChanged("UserInt4");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt5
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt5);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt5, value))
					OnPropertyChanged("UserInt5");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt6
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt6);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt6, value))
					OnPropertyChanged("UserInt6");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt7
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt7);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt7, value))
					OnPropertyChanged("UserInt7");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt8
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt8);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt8, value))
					OnPropertyChanged("UserInt8");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt9
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt9);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt9, value))
					OnPropertyChanged("UserInt9");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt10
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt10);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt10, value))
					OnPropertyChanged("UserInt10");
			}
		}
		/// <summary>
		/// Nullable integer column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt11
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt11);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt11, value))
					OnPropertyChanged("UserInt11");
			}
		}
		/// <summary>
		/// Last nullable integer column; SetProperty and esStrings each list it explicitly, so a
		/// new integer column needs entries in all three places.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> UserInt12
		{
			get
			{
				return base.GetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt12);
			}
			set
			{
				if(base.SetSystemInt32(SalesRowDataMetadata.ColumnNames.UserInt12, value))
					OnPropertyChanged("UserInt12");
			}
		}
		/// <summary>
		/// UserBool1 to UserBool12 are nullable flags stored like AldaVioExclusion, each with three
		/// states.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool1
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool1);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool1, value))
					OnPropertyChanged("UserBool1");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool2
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool2);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool2, value))
					OnPropertyChanged("UserBool2");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool3
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool3);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool3, value))
					OnPropertyChanged("UserBool3");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool4
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool4);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool4, value))
					OnPropertyChanged("UserBool4");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool5
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool5);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool5, value))
					OnPropertyChanged("UserBool5");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool6
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool6);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool6, value))
					OnPropertyChanged("UserBool6");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool7
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool7);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool7, value))
					OnPropertyChanged("UserBool7");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool8
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool8);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool8, value))
					OnPropertyChanged("UserBool8");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool9
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool9);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool9, value))
					OnPropertyChanged("UserBool9");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool10
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool10);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool10, value))
					OnPropertyChanged("UserBool10");
			}
		}
		/// <summary>
		/// Nullable flag column.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool11
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool11);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool11, value))
					OnPropertyChanged("UserBool11");
			}
		}
		/// <summary>
		/// Last nullable flag column; as with the integers, SetProperty and esStrings each need a
		/// matching entry for any column added after it.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> UserBool12
		{
			get
			{
				return base.GetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool12);
			}
			set
			{
				if(base.SetSystemBoolean(SalesRowDataMetadata.ColumnNames.UserBool12, value))
					OnPropertyChanged("UserBool12");
			}
		}
		/// <summary>
		/// Cached master record for FKMaster. It is protected internal, so code in this assembly
		/// and derived classes can fill it. It is marked non-CLS-compliant because a visible name
		/// beginning with an underscore breaks CLS naming rules. It is reset to null whenever
		/// FKMaster is set.
		/// </summary>
		[CLSCompliant(false)]
		protected internal SalesMasterData _UpToSalesMasterDataByFKMaster;

        #region "String Properties"

        /// <summary>
        /// Applies each dictionary entry through SetProperty in the dictionary's enumeration order.
        /// The foreach casts every key to string, so a non-string key throws InvalidCastException.
        /// An unknown name throws partway through, leaving the entries before it already applied.
        /// </summary>
        public override void SetProperties(System.Collections.IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                // Values are passed as found, so text and typed values can be mixed in one
                // dictionary; SetProperty picks the handling per entry.
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Applies one value by property name. Mapped properties are handled by value kind, names
        /// held only as columns go to SetColumn, and any other name throws.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            // FindByPropertyName matches the metadata's property names, which is why the switch
            // cases below use property names rather than raw column names.
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null or string values go through the esStrings view, which parses text into the
                // column's type. SetProperty("UserInt3", "42") stores 42, while
                // SetProperty("UserInt3", "") or a null value stores null.
                if (value == null || value is System.String)
                {
                    // Each case assigns through str(), so malformed text surfaces as
                    // FormatException from the Guid constructor or from Convert.ToInt32, ToBoolean
                    // or ToDateTime. Text columns still get their length check, because the view
                    // writes through the entity's own setters.
                    switch (name)
                    {
                        // The text must parse as a Guid. A value such as "abc" throws
                        // FormatException before anything is stored.
                        case "SalesRowGUID": this.str().SalesRowGUID = (string)value; break;
                        // Goes through the entity's FKMaster setter, so a successful parse also
                        // clears the cached master.
                        case "FKMaster": this.str().FKMaster = (string)value; break;
                        // For text columns the cast string is stored as given, except that ""
                        // becomes null.
                        case "DocNo": this.str().DocNo = (string)value; break;
                        case "LineNo": this.str().LineNo = (string)value; break;
                        // Only text accepted by Boolean parsing, such as "true" or "False", works
                        // here; "1" or "yes" throws FormatException.
                        case "AldaVioExclusion": this.str().AldaVioExclusion = (string)value; break;
                        case "AldaVioName": this.str().AldaVioName = (string)value; break;
                        case "ItemNo": this.str().ItemNo = (string)value; break;
                        case "PkgNo": this.str().PkgNo = (string)value; break;
                        case "MfrCode": this.str().MfrCode = (string)value; break;
                        case "VariantCode": this.str().VariantCode = (string)value; break;
                        case "VendorItemNo": this.str().VendorItemNo = (string)value; break;
                        case "ItemDescription": this.str().ItemDescription = (string)value; break;
                        case "OrderQty": this.str().OrderQty = (string)value; break;
                        case "UnitOfMeas": this.str().UnitOfMeas = (string)value; break;
                        case "ChangeOrder": this.str().ChangeOrder = (string)value; break;
                        case "ChangeOrderNo": this.str().ChangeOrderNo = (string)value; break;
                        // Date text is parsed with the current culture, so a day/month ordered
                        // string can be read differently on machines with different culture
                        // settings.
                        case "CreatedOn": this.str().CreatedOn = (string)value; break;
                        case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
                        case "RepGUID": this.str().RepGUID = (string)value; break;
                        case "User5": this.str().User5 = (string)value; break;
                        case "User6": this.str().User6 = (string)value; break;
                        case "User7": this.str().User7 = (string)value; break;
                        case "User8": this.str().User8 = (string)value; break;
                        case "User9": this.str().User9 = (string)value; break;
                        case "User10": this.str().User10 = (string)value; break;
                        case "User11": this.str().User11 = (string)value; break;
                        case "User12": this.str().User12 = (string)value; break;
                        // The text is parsed as Int32 with the current culture. A decimal string
                        // like "3.5" throws FormatException, and a value beyond Int32 range throws
                        // OverflowException.
                        case "UserInt1": this.str().UserInt1 = (string)value; break;
                        case "UserInt2": this.str().UserInt2 = (string)value; break;
                        case "UserInt3": this.str().UserInt3 = (string)value; break;
                        case "UserInt4": this.str().UserInt4 = (string)value; break;
                        case "UserInt5": this.str().UserInt5 = (string)value; break;
                        case "UserInt6": this.str().UserInt6 = (string)value; break;
                        case "UserInt7": this.str().UserInt7 = (string)value; break;
                        case "UserInt8": this.str().UserInt8 = (string)value; break;
                        case "UserInt9": this.str().UserInt9 = (string)value; break;
                        case "UserInt10": this.str().UserInt10 = (string)value; break;
                        case "UserInt11": this.str().UserInt11 = (string)value; break;
                        case "UserInt12": this.str().UserInt12 = (string)value; break;
                        case "UserBool1": this.str().UserBool1 = (string)value; break;
                        case "UserBool2": this.str().UserBool2 = (string)value; break;
                        case "UserBool3": this.str().UserBool3 = (string)value; break;
                        case "UserBool4": this.str().UserBool4 = (string)value; break;
                        case "UserBool5": this.str().UserBool5 = (string)value; break;
                        case "UserBool6": this.str().UserBool6 = (string)value; break;
                        case "UserBool7": this.str().UserBool7 = (string)value; break;
                        case "UserBool8": this.str().UserBool8 = (string)value; break;
                        case "UserBool9": this.str().UserBool9 = (string)value; break;
                        case "UserBool10": this.str().UserBool10 = (string)value; break;
                        case "UserBool11": this.str().UserBool11 = (string)value; break;
                        case "UserBool12": this.str().UserBool12 = (string)value; break;
                    }
                }
                else
                {
                    // Non-string values are only handled for the non-text columns. A non-string
                    // value for a text column such as DocNo or OrderQty matches no case and is
                    // silently ignored.
                    switch (name)
                    {
                        case "SalesRowGUID":

                            // The check compares the runtime type name exactly, so only a boxed
                            // Guid is assigned; any other type skips the assignment and leaves the
                            // column unchanged.
                            if (value == null || value.GetType().ToString() == "System.Guid")
                                this.SalesRowGUID = (System.Guid?)value;
                            // Raised whether or not the assignment above ran. When the assignment
                            // did run and changed the value, the property setter has already
                            // raised the same notification.
                            OnPropertyChanged("SalesRowGUID");
                            break;

                        case "FKMaster":

                            // Assigning through the FKMaster property rather than the base store
                            // keeps the cached master being cleared.
                            if (value == null || value.GetType().ToString() == "System.Guid")
                                this.FKMaster = (System.Guid?)value;
                            OnPropertyChanged("FKMaster");
                            break;

                        case "AldaVioExclusion":

                            // An exact Boolean is required; an integer 1 or the text "true" boxed
                            // as object fails this check in this branch.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.AldaVioExclusion = (System.Boolean?)value;
                            OnPropertyChanged("AldaVioExclusion");
                            break;

                        case "CreatedOn":

                            // Only a boxed DateTime passes; a DateTimeOffset or a date held as
                            // text in a non-string wrapper is skipped.
                            if (value == null || value.GetType().ToString() == "System.DateTime")
                                this.CreatedOn = (System.DateTime?)value;
                            OnPropertyChanged("CreatedOn");
                            break;

                        case "ModifiedOn":

                            if (value == null || value.GetType().ToString() == "System.DateTime")
                                this.ModifiedOn = (System.DateTime?)value;
                            OnPropertyChanged("ModifiedOn");
                            break;

                        case "RepGUID":

                            // Same exact-type rule as the other GUID columns, with no cached
                            // relation to clear.
                            if (value == null || value.GetType().ToString() == "System.Guid")
                                this.RepGUID = (System.Guid?)value;
                            OnPropertyChanged("RepGUID");
                            break;

                        case "UserInt1":

                            // Only an exact Int32 passes. A boxed long 5L or short 5 fails the
                            // name comparison and the column keeps its value, though the
                            // notification below still fires.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt1 = (System.Int32?)value;
                            OnPropertyChanged("UserInt1");
                            break;

                        case "UserInt2":

                            // Same exact Int32 rule as UserInt1; no widening or narrowing is
                            // attempted.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt2 = (System.Int32?)value;
                            OnPropertyChanged("UserInt2");
                            break;

                        case "UserInt3":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt3 = (System.Int32?)value;
                            OnPropertyChanged("UserInt3");
                            break;

                        case "UserInt4":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt4 = (System.Int32?)value;
                            OnPropertyChanged("UserInt4");
                            break;

                        case "UserInt5":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt5 = (System.Int32?)value;
                            OnPropertyChanged("UserInt5");
                            break;

                        case "UserInt6":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt6 = (System.Int32?)value;
                            OnPropertyChanged("UserInt6");
                            break;

                        case "UserInt7":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt7 = (System.Int32?)value;
                            OnPropertyChanged("UserInt7");
                            break;

                        case "UserInt8":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt8 = (System.Int32?)value;
                            OnPropertyChanged("UserInt8");
                            break;

                        case "UserInt9":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt9 = (System.Int32?)value;
                            OnPropertyChanged("UserInt9");
                            break;

                        case "UserInt10":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt10 = (System.Int32?)value;
                            OnPropertyChanged("UserInt10");
                            break;

                        case "UserInt11":

                            // Exact Int32 only.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt11 = (System.Int32?)value;
                            OnPropertyChanged("UserInt11");
                            break;

                        case "UserInt12":

                            // Exact Int32 only; like the cases above, it notifies even when the
                            // type check fails.
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt12 = (System.Int32?)value;
                            OnPropertyChanged("UserInt12");
                            break;

                        case "UserBool1":

                            // Exact Boolean only; other types leave the flag unchanged.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool1 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool1");
                            break;

                        case "UserBool2":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool2 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool2");
                            break;

                        case "UserBool3":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool3 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool3");
                            break;

                        case "UserBool4":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool4 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool4");
                            break;

                        case "UserBool5":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool5 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool5");
                            break;

                        case "UserBool6":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool6 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool6");
                            break;

                        case "UserBool7":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool7 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool7");
                            break;

                        case "UserBool8":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool8 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool8");
                            break;

                        case "UserBool9":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool9 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool9");
                            break;

                        case "UserBool10":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool10 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool10");
                            break;

                        case "UserBool11":

                            // Exact Boolean only.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool11 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool11");
                            break;

                        case "UserBool12":

                            // Exact Boolean only; this is the last typed case.
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool12 = (System.Boolean?)value;
                            OnPropertyChanged("UserBool12");
                            break;
                    }
                }
            }
            else if (this.ContainsColumn(name))
            {
                // Names not mapped to a property but present as columns on this entity are written
                // directly through SetColumn, with no type parsing, length check or
                // property-specific notification in this class.
                this.SetColumn(name, value);
            }
            else
            {
                // Unknown names throw a plain Exception whose message quotes the name, which also
                // aborts any SetProperties loop in progress.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

        /// <summary>
        /// Creates the esStrings view on the first call and returns the same instance afterwards.
        /// The view holds a reference back to this entity, so reads through it reflect the entity's
        /// current values rather than a snapshot.
        /// </summary>
        public esStrings str()
        {
            if (esstrings == null)
            {
                esstrings = new esStrings(this);
            }

            return esstrings;
        }

        /// <summary>
        /// NonSerialized keeps the view out of binary serialization. After deserialization the
        /// field is null and str() builds a new view.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings = null;

        /// <summary>
        /// Text view over the entity. Each getter formats the typed value and turns null into an
        /// empty string. Each setter treats null or "" as null, otherwise converts the text and
        /// assigns through the entity's typed property, so length checks and notifications still
        /// apply. Both null and "" on a text column come back as "" and store as null.
        /// </summary>
        public sealed class esStrings
        {
            /// <summary>
            /// Takes the owning entity; nothing else is copied, so the view never goes stale.
            /// </summary>
            public esStrings(esSalesRowData entity)
            {
                this.entity = entity;
            }
            /// <summary>
            /// Guid text is read in the standard hyphenated form produced by Convert.ToString. The
            /// setter accepts any format the Guid(string) constructor parses and throws
            /// FormatException otherwise.
            /// </summary>
            public System.String SalesRowGUID
            {
                get
                {
                    System.Nullable<System.Guid> data = entity.SalesRowGUID;
                    // Convert.ToString on the nullable receives the boxed underlying Guid, so the
                    // result is that Guid's default text.
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // Only null and zero length count as empty. A single space reaches the Guid
                    // constructor and fails, because whitespace is not treated as empty.
                    if (value == null || value.Length == 0)
                        entity.SalesRowGUID = null;
                    else
                        entity.SalesRowGUID = new System.Guid(value);
                }
            }
            /// <summary>
            /// Writes reach the entity's FKMaster setter, so setting the key as text clears the
            /// cached master as well.
            /// </summary>
            public System.String FKMaster
            {
                get
                {
                    System.Nullable<System.Guid> data = entity.FKMaster;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.FKMaster = null;
                    else
                        entity.FKMaster = new System.Guid(value);
                }
            }
            /// <summary>
            /// For text columns the conversion does nothing, so the only effect is mapping null to
            /// "" on read and "" to null on write; surrounding whitespace is kept.
            /// </summary>
            public System.String DocNo
            {
                get
                {
                    System.String data = entity.DocNo;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    // An empty string becomes null here, so a caller cannot store an empty DocNo
                    // through this view.
                    if (value == null || value.Length == 0)
                        entity.DocNo = null;
                    else
                        entity.DocNo = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Same text pass-through and empty-to-null rule as DocNo.
            /// </summary>
            public System.String LineNo
            {
                get
                {
                    System.String data = entity.LineNo;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.LineNo = null;
                    else
                        entity.LineNo = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Reads give "True" or "False". Writes use Convert.ToBoolean, which accepts "true" or
            /// "false" in any letter case with surrounding whitespace, and throws FormatException
            /// for "1", "0" or "yes".
            /// </summary>
            public System.String AldaVioExclusion
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.AldaVioExclusion;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.AldaVioExclusion = null;
                    else
                        entity.AldaVioExclusion = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Text pass-through; the entity setter's length check still applies to the written
            /// value.
            /// </summary>
            public System.String AldaVioName
            {
                get
                {
                    System.String data = entity.AldaVioName;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.AldaVioName = null;
                    else
                        entity.AldaVioName = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String ItemNo
            {
                get
                {
                    System.String data = entity.ItemNo;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.ItemNo = null;
                    else
                        entity.ItemNo = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String PkgNo
            {
                get
                {
                    System.String data = entity.PkgNo;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.PkgNo = null;
                    else
                        entity.PkgNo = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String MfrCode
            {
                get
                {
                    System.String data = entity.MfrCode;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.MfrCode = null;
                    else
                        entity.MfrCode = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String VariantCode
            {
                get
                {
                    System.String data = entity.VariantCode;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.VariantCode = null;
                    else
                        entity.VariantCode = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String VendorItemNo
            {
                get
                {
                    System.String data = entity.VendorItemNo;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.VendorItemNo = null;
                    else
                        entity.VendorItemNo = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through; an over-long description throws ArgumentOutOfRangeException from
            /// the entity setter.
            /// </summary>
            public System.String ItemDescription
            {
                get
                {
                    System.String data = entity.ItemDescription;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.ItemDescription = null;
                    else
                        entity.ItemDescription = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// The quantity text passes through unchanged, so no number formatting is applied on
            /// read and no parsing on write.
            /// </summary>
            public System.String OrderQty
            {
                get
                {
                    System.String data = entity.OrderQty;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.OrderQty = null;
                    else
                        entity.OrderQty = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String UnitOfMeas
            {
                get
                {
                    System.String data = entity.UnitOfMeas;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UnitOfMeas = null;
                    else
                        entity.UnitOfMeas = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String ChangeOrder
            {
                get
                {
                    System.String data = entity.ChangeOrder;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.ChangeOrder = null;
                    else
                        entity.ChangeOrder = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String ChangeOrderNo
            {
                get
                {
                    System.String data = entity.ChangeOrderNo;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.ChangeOrderNo = null;
                    else
                        entity.ChangeOrderNo = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Reads use the current culture's default DateTime format, which drops fractional
            /// seconds, so writing that text back stores a value truncated to whole seconds.
            /// Parsing on write also follows the current culture.
            /// </summary>
            public System.String CreatedOn
            {
                get
                {
                    System.Nullable<System.DateTime> data = entity.CreatedOn;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.CreatedOn = null;
                    else
                        entity.CreatedOn = System.Convert.ToDateTime(value);
                }
            }
            /// <summary>
            /// Same culture-dependent format and whole-second round trip as CreatedOn.
            /// </summary>
            public System.String ModifiedOn
            {
                get
                {
                    System.Nullable<System.DateTime> data = entity.ModifiedOn;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.ModifiedOn = null;
                    else
                        entity.ModifiedOn = System.Convert.ToDateTime(value);
                }
            }
            /// <summary>
            /// Same Guid formatting and parsing as SalesRowGUID; an invalid string throws
            /// FormatException and leaves the column as it was.
            /// </summary>
            public System.String RepGUID
            {
                get
                {
                    System.Nullable<System.Guid> data = entity.RepGUID;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.RepGUID = null;
                    else
                        entity.RepGUID = new System.Guid(value);
                }
            }
            /// <summary>
            /// Text pass-through for the User text columns, from this one through User12.
            /// </summary>
            public System.String User5
            {
                get
                {
                    System.String data = entity.User5;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.User5 = null;
                    else
                        entity.User5 = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String User6
            {
                get
                {
                    System.String data = entity.User6;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.User6 = null;
                    else
                        entity.User6= System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String User7
            {
                get
                {
                    System.String data = entity.User7;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.User7 = null;
                    else
                        entity.User7 = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String User8
            {
                get
                {
                    System.String data = entity.User8;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.User8 = null;
                    else
                        entity.User8 = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String User9
            {
                get
                {
                    System.String data = entity.User9;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.User9 = null;
                    else
                        entity.User9 = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String User10
            {
                get
                {
                    System.String data = entity.User10;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.User10 = null;
                    else
                        entity.User10 = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String User11
            {
                get
                {
                    System.String data = entity.User11;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.User11 = null;
                    else
                        entity.User11 = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Text pass-through with empty-to-null mapping.
            /// </summary>
            public System.String User12
            {
                get
                {
                    System.String data = entity.User12;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.User12 = null;
                    else
                        entity.User12 = System.Convert.ToString(value);
                }
            }
            /// <summary>
            /// Reads format the integer with Int32's default text, for example "-7". Writes use
            /// Convert.ToInt32 with the current culture, which throws FormatException for "1.5" or
            /// "abc" and OverflowException for "3000000000".
            /// </summary>
            public System.String UserInt1
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt1;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt1 = null;
                    else
                        entity.UserInt1 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt2
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt2;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt2 = null;
                    else
                        entity.UserInt2 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt3
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt3;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt3 = null;
                    else
                        entity.UserInt3 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt4
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt4;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt4 = null;
                    else
                        entity.UserInt4 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt5
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt5;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt5 = null;
                    else
                        entity.UserInt5 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt6
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt6;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt6 = null;
                    else
                        entity.UserInt6 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt7
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt7;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt7 = null;
                    else
                        entity.UserInt7 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt8
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt8;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt8 = null;
                    else
                        entity.UserInt8 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt9
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt9;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt9 = null;
                    else
                        entity.UserInt9 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt10
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt10;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt10 = null;
                    else
                        entity.UserInt10 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt11
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt11;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt11 = null;
                    else
                        entity.UserInt11 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same integer parsing as UserInt1.
            /// </summary>
            public System.String UserInt12
            {
                get
                {
                    System.Nullable<System.Int32> data = entity.UserInt12;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserInt12 = null;
                    else
                        entity.UserInt12 = System.Convert.ToInt32(value);
                }
            }
            /// <summary>
            /// Same Boolean rules as AldaVioExclusion: "True" or "False" on read; on write any
            /// letter case of true or false is accepted and anything else throws.
            /// </summary>
            public System.String UserBool1
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool1;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool1 = null;
                    else
                        entity.UserBool1 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool2
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool2;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool2 = null;
                    else
                        entity.UserBool2 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool3
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool3;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool3 = null;
                    else
                        entity.UserBool3 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool4
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool4;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool4 = null;
                    else
                        entity.UserBool4 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool5
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool5;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool5 = null;
                    else
                        entity.UserBool5 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool6
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool6;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool6 = null;
                    else
                        entity.UserBool6 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool7
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool7;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool7 = null;
                    else
                        entity.UserBool7 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool8
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool8;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool8 = null;
                    else
                        entity.UserBool8 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool9
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool9;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool9 = null;
                    else
                        entity.UserBool9 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool10
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool10;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool10 = null;
                    else
                        entity.UserBool10 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules.
            /// </summary>
            public System.String UserBool11
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool11;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool11 = null;
                    else
                        entity.UserBool11 = System.Convert.ToBoolean(value);
                }
            }
            /// <summary>
            /// Same Boolean text rules; this is the last column in the view.
            /// </summary>
            public System.String UserBool12
            {
                get
                {
                    System.Nullable<System.Boolean> data = entity.UserBool12;
                    return data == null ? string.Empty : System.Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.UserBool12 = null;
                    else
                        entity.UserBool12 = System.Convert.ToBoolean(value);
                }
            }

            /// <summary>
            /// The owning entity, set once in the constructor; the view keeps no other state.
            /// </summary>
            private esSalesRowData entity;
        }
        #endregion

        /// <summary>
        /// Calls SalesRowDataMetadata.Meta() on every access. The length checks and SetProperty's
        /// name lookup all read column information through this property.
        /// </summary>
        override protected IMetadata Meta
        {
            get { return SalesRowDataMetadata.Meta(); }
        }

        /// <summary>
        /// IgnoreDataMember keeps the query out of data-contract output; the Query getter rebuilds
        /// it on first use after deserialization.
        /// </summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        private SalesRowDataQuery query;		
		#region DynamicQuery
		/// <summary>
		/// Lazily creates a query and binds it to this entity through InitQuery. Later calls return
		/// that same instance until Load replaces it, so filters added to it accumulate across
		/// uses.
		/// </summary>
		public SalesRowDataQuery Query
		{
			get 
			{ 
				if(query == null)
				{
					query = new SalesRowDataQuery();
					this.InitQuery(query);
				}
					
				return query; 
			}
		}

		/// <summary>
		/// Adopts the caller's query as this entity's Query, binds its load callback and
		/// connection, then runs it. The Query getter returns the field just set, so no second
		/// query is created. Returns the query's Load result.
		/// </summary>
		public bool Load(SalesRowDataQuery query)
		{
			// The previous query is discarded here, so anything attached to it earlier is no
			// longer reachable through Query.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Sets the query's OnLoadDelegate to this entity's OnQueryLoaded, so the query calls back
		/// into this entity when it loads. It copies this entity's connection only when the query
		/// has none, so a connection the caller already put on the query is kept.
		/// </summary>
		protected void InitQuery(SalesRowDataQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				// The cast to IEntity reads the connection through that interface rather than a
				// member of this class.
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	}
}
