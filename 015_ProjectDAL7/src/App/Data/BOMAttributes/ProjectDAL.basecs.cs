/*
 * Defines the abstract EntitySpaces entity for one BOM detail row. Typed nullable properties read
 * and write column values held by the EntityBase base class, keyed by names from
 * BOMDetailMetadata.ColumnNames. Text setters check length against the metadata, and each typed
 * setter raises OnPropertyChanged only when the base store call returns true. SetProperty sends a
 * name/value pair either through the nested esStrings view, which parses text into the column's
 * type, or to the typed properties. Loading by primary key uses either a dynamic BOMDetailQuery or
 * a stored procedure, and a query is bound to this entity's connection and load callback before it
 * runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The class is abstract, so only a derived entity class can be created. [Serializable] covers
	/// binary serialization. DataContract limits data-contract serialization to members tagged
	/// DataMember, which here are the column properties.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute]
	abstract public class esBOMDetail : EntityBase
	{
		/// <summary>
		/// Adds no setup of its own. The string view and the query object are both created lazily,
		/// by str() and the Query getter, the first time they are needed.
		/// </summary>
		public esBOMDetail()
		{

		}
	
		/// <summary>
		/// Loads the row whose primary key equals bomDetailGUID and returns the bool result of the
		/// chosen Load call. The setting on this entity's connection decides whether the dynamic or
		/// the stored-procedure route is used.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid bomDetailGUID)
		{
			// Only DynamicSQL selects the generated query; every other access type value falls
			// through to the stored-procedure route.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(bomDetailGUID); 
			else
				return LoadByPrimaryKeyStoredProcedure(bomDetailGUID);
		}

		/// <summary>
		/// Works like the one-argument overload, but the caller's sqlAccessType picks the route
		/// instead of the connection setting. This lets one load use a route other than the one the
		/// connection is set to.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid bomDetailGUID)
		{
			// As in the other overload, any value other than DynamicSQL sends the load through the
			// stored procedure.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(bomDetailGUID); 
			else
				return LoadByPrimaryKeyStoredProcedure(bomDetailGUID);
		}


		/// <summary>
		/// Builds a BOMDetailQuery with a single equality filter on the key column and passes it to
		/// Load(BOMDetailQuery). That query then becomes this entity's stored Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid bomDetailGUID)
		{
			// A fresh query is built here instead of reusing the cached Query property, so filters
			// added earlier to the cached query do not carry into a key lookup.
			BOMDetailQuery query = new BOMDetailQuery();
			// The == operator on the query column builds a filter expression that Where adds to
			// the query; it does not compare values in memory.
			query.Where(query.BomDetailGUID == bomDetailGUID);
			// Overload resolution picks this class's own Load(BOMDetailQuery). That method wires
			// the query to this entity's connection and load callback before running it.
			return Load(query);
		}

		/// <summary>
		/// Loads through the stored procedure named by es.spLoadByPrimaryKey, passing the key as
		/// one named parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid bomDetailGUID)
		{
			// A new parameter collection is created on each call, so parameters from an earlier
			// load are not carried over.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The key is sent under the parameter name BomDetailGUID, and that is the name the
			// stored procedure receives it by.
			parms.Add("BomDetailGUID", bomDetailGUID);
			// The base Load overload runs the procedure, and its bool result goes back unchanged
			// to LoadByPrimaryKey.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}


		/// <summary>
		/// EmitDefaultValue = false leaves a null key out of data-contract output instead of
		/// writing an empty element. The same holds for each column property below, since all of
		/// them are nullable value types or strings.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Guid> BomDetailGUID
		{
			get
			{
				// Reads from the base entity's column storage using the column name from
				// BOMDetailMetadata, not the property name.
				return base.GetSystemGuid(BOMDetailMetadata.ColumnNames.BomDetailGUID);
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true; a false result
				// raises no notification for this property.
				if(base.SetSystemGuid(BOMDetailMetadata.ColumnNames.BomDetailGUID, value))
					OnPropertyChanged("BomDetailGUID");
 			}
		}
		
		/// <summary>
		/// A text column. Unlike the GUID, number, date and bool properties, string setters check
		/// the length against the column metadata before storing.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string FileName
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.FileName);
			}
			
			set
			{
				// A null value skips the check and is stored as null. The limit is read from Meta
				// on every assignment. With a limit of 50, a 50-character name is accepted, while
				// a 51-character name throws ArgumentOutOfRangeException and leaves the stored
				// value unchanged.
				if (null != value && value.Length > this.Meta.Columns["FileName"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "FileName", this.Meta.Columns["FileName"].CharacterMaxLength));
			
				// Reached only after the length check passes, so an over-long value never reaches
				// the store and never raises a notification.
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.FileName, value))
					OnPropertyChanged("FileName");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string BOMClass
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.BOMClass);
			}
			
			set
			{
				// The length limit is looked up with the literal "BOMClass" in Meta.Columns, so
				// that string has to stay in step with the metadata's column key.
				if (null != value && value.Length > this.Meta.Columns["BOMClass"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "BOMClass", this.Meta.Columns["BOMClass"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.BOMClass, value))
					OnPropertyChanged("BOMClass");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string Manufacturer
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.Manufacturer);
			}
			
			set
			{
				// An empty string passes this check because its length is 0; only values longer
				// than the metadata limit are rejected.
				if (null != value && value.Length > this.Meta.Columns["Manufacturer"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Manufacturer", this.Meta.Columns["Manufacturer"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.Manufacturer, value))
					OnPropertyChanged("Manufacturer");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string Item
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.Item);
			}
			
			set
			{
				// The error text names the column and the limit. With a metadata limit of 20, for
				// example, it reads "[Item] data exceeds 20 characters".
				if (null != value && value.Length > this.Meta.Columns["Item"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Item", this.Meta.Columns["Item"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.Item, value))
					OnPropertyChanged("Item");
 			}
		}
		
		/// <summary>
		/// An integer column with no range check: null, zero, negative and positive Int32 values
		/// all go straight to the store.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> Qty
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.Qty);
			}
			
			set
			{
				// Notification follows the same rule as the other setters and fires only when
				// SetSystemInt32 returns true.
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.Qty, value))
					OnPropertyChanged("Qty");
 			}
		}
		
		/// <summary>
		/// Vendor1 and Vendor2 are separate columns, and each setter checks against its own
		/// metadata length limit.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string Vendor1
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.Vendor1);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["Vendor1"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Vendor1", this.Meta.Columns["Vendor1"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.Vendor1, value))
					OnPropertyChanged("Vendor1");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string Vendor2
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.Vendor2);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["Vendor2"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Vendor2", this.Meta.Columns["Vendor2"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.Vendor2, value))
					OnPropertyChanged("Vendor2");
 			}
		}
		
		/// <summary>
		/// Cost1, Cost2, Ext1 and Ext2 are single-precision floats, so they hold about seven
		/// significant decimal digits. No range check is made on assignment.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Single> Cost1
		{
			get
			{
				return base.GetSystemSingle(BOMDetailMetadata.ColumnNames.Cost1);
			}
			
			set
			{
				if(base.SetSystemSingle(BOMDetailMetadata.ColumnNames.Cost1, value))
					OnPropertyChanged("Cost1");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Single> Cost2
		{
			get
			{
				return base.GetSystemSingle(BOMDetailMetadata.ColumnNames.Cost2);
			}
			
			set
			{
				if(base.SetSystemSingle(BOMDetailMetadata.ColumnNames.Cost2, value))
					OnPropertyChanged("Cost2");
 			}
		}
		
		/// <summary>
		/// Stored as Single, like the costs. Nothing in this class computes Ext1 from other
		/// properties; it holds only what is assigned or loaded.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Single> Ext1
		{
			get
			{
				return base.GetSystemSingle(BOMDetailMetadata.ColumnNames.Ext1);
			}
			
			set
			{
				if(base.SetSystemSingle(BOMDetailMetadata.ColumnNames.Ext1, value))
					OnPropertyChanged("Ext1");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Single> Ext2
		{
			get
			{
				return base.GetSystemSingle(BOMDetailMetadata.ColumnNames.Ext2);
			}
			
			set
			{
				if(base.SetSystemSingle(BOMDetailMetadata.ColumnNames.Ext2, value))
					OnPropertyChanged("Ext2");
 			}
		}
		
		/// <summary>
		/// Status is free text limited only by its metadata length; this class enforces no set of
		/// allowed values.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string Status
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.Status);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["Status"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Status", this.Meta.Columns["Status"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.Status, value))
					OnPropertyChanged("Status");
 			}
		}
		
		/// <summary>
		/// User1 through User12 are twelve length-checked text columns built the same way. Each
		/// setter reads its own limit from Meta.Columns by its literal name.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User1
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User1);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User1"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User1", this.Meta.Columns["User1"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User1, value))
					OnPropertyChanged("User1");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User2
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User2);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User2"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User2", this.Meta.Columns["User2"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User2, value))
					OnPropertyChanged("User2");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User3
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User3);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User3"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User3", this.Meta.Columns["User3"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User3, value))
					OnPropertyChanged("User3");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User4
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User4);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User4"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User4", this.Meta.Columns["User4"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User4, value))
					OnPropertyChanged("User4");
 			}
		}
		
		/// <summary>
		/// CreatedOn and ModifiedOn are plain nullable DateTime columns. Nothing in this class
		/// fills them in, so they hold only what a caller or a load assigns.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(BOMDetailMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(BOMDetailMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged("CreatedOn");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(BOMDetailMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(BOMDetailMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged("ModifiedOn");
 			}
		}
		
		/// <summary>
		/// A second GUID column beside the primary key. The key-loading methods above do not use
		/// it.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Guid> RepGUID
		{
			get
			{
				return base.GetSystemGuid(BOMDetailMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				if(base.SetSystemGuid(BOMDetailMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged("RepGUID");
 			}
		}
		
		/// <summary>
		/// The text columns continue after RepGUID. The cases in SetProperty and the esStrings
		/// properties follow this same order.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User5
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User5);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User5"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User5", this.Meta.Columns["User5"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User5, value))
					OnPropertyChanged("User5");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User6
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User6);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User6"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User6", this.Meta.Columns["User6"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User6, value))
					OnPropertyChanged("User6");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User7
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User7);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User7"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User7", this.Meta.Columns["User7"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User7, value))
					OnPropertyChanged("User7");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User8
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User8);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User8"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User8", this.Meta.Columns["User8"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User8, value))
					OnPropertyChanged("User8");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User9
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User9);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User9"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User9", this.Meta.Columns["User9"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User9, value))
					OnPropertyChanged("User9");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User10
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User10);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User10"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User10", this.Meta.Columns["User10"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User10, value))
					OnPropertyChanged("User10");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User11
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User11);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User11"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User11", this.Meta.Columns["User11"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User11, value))
					OnPropertyChanged("User11");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public string User12
		{
			get
			{
				return base.GetSystemString(BOMDetailMetadata.ColumnNames.User12);
			}
			
			set
			{
				if (null != value && value.Length > this.Meta.Columns["User12"].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User12", this.Meta.Columns["User12"].CharacterMaxLength));
			
				if(base.SetSystemString(BOMDetailMetadata.ColumnNames.User12, value))
					OnPropertyChanged("User12");
 			}
		}
		
		/// <summary>
		/// UserInt1 through UserInt12 are nullable Int32 columns with no validation beyond the type
		/// itself.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt1
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt1);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt1, value))
					OnPropertyChanged("UserInt1");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt2
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt2);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt2, value))
					OnPropertyChanged("UserInt2");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt3
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt3);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt3, value))
					OnPropertyChanged("UserInt3");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt4
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt4);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt4, value))
					OnPropertyChanged("UserInt4");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt5
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt5);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt5, value))
					OnPropertyChanged("UserInt5");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt6
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt6);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt6, value))
					OnPropertyChanged("UserInt6");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt7
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt7);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt7, value))
					OnPropertyChanged("UserInt7");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt8
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt8);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt8, value))
					OnPropertyChanged("UserInt8");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt9
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt9);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt9, value))
					OnPropertyChanged("UserInt9");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt10
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt10);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt10, value))
					OnPropertyChanged("UserInt10");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt11
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt11);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt11, value))
					OnPropertyChanged("UserInt11");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Int32> UserInt12
		{
			get
			{
				return base.GetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt12);
			}
			
			set
			{
				if(base.SetSystemInt32(BOMDetailMetadata.ColumnNames.UserInt12, value))
					OnPropertyChanged("UserInt12");
 			}
		}
		
		/// <summary>
		/// UserBool1 through UserBool12 are nullable Boolean columns, so each has three states:
		/// true, false and null.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool1
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool1);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool1, value))
					OnPropertyChanged("UserBool1");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool2
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool2);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool2, value))
					OnPropertyChanged("UserBool2");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool3
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool3);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool3, value))
					OnPropertyChanged("UserBool3");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool4
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool4);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool4, value))
					OnPropertyChanged("UserBool4");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool5
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool5);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool5, value))
					OnPropertyChanged("UserBool5");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool6
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool6);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool6, value))
					OnPropertyChanged("UserBool6");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool7
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool7);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool7, value))
					OnPropertyChanged("UserBool7");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool8
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool8);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool8, value))
					OnPropertyChanged("UserBool8");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool9
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool9);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool9, value))
					OnPropertyChanged("UserBool9");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool10
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool10);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool10, value))
					OnPropertyChanged("UserBool10");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool11
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool11);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool11, value))
					OnPropertyChanged("UserBool11");
 			}
		}
		
		[System.Runtime.Serialization.DataMember(EmitDefaultValue = false)]
		virtual public System.Nullable<System.Boolean> UserBool12
		{
			get
			{
				return base.GetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool12);
			}
			
			set
			{
				if(base.SetSystemBoolean(BOMDetailMetadata.ColumnNames.UserBool12, value))
					OnPropertyChanged("UserBool12");
 			}
		}

		#region Dynamic Properties

		/// <summary>
		/// Applies each key/value pair through SetProperty, in the dictionary's enumeration order.
		/// An empty dictionary changes nothing. If one pair throws, the loop stops and the pairs
		/// applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
            // The foreach casts each key to string, so a non-string key throws
            // InvalidCastException when it is reached.
            foreach (string propertyName in values.Keys)
            {
                // The value comes from the non-generic IDictionary indexer, so it may be any
                // object; SetProperty decides how to store it.
                this.SetProperty(propertyName, values[propertyName]);
            }
		}

		/// <summary>
		/// Sets one property by name from an untyped value. Names the metadata knows as property
		/// names go to the two switches below. Other names the entity holds as columns go to
		/// SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// FindByPropertyName matches property names such as BomDetailGUID, which is why the
			// switch cases below use property names.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take the text route, where str() parses the string into the
				// column's type. So SetProperty("Qty", "12") ends with Qty = 12, and
				// SetProperty("Qty", null) clears Qty.
				if (value == null || value is System.String)
				{
					// Each column property of this class has a case here, in the same order as the
					// property declarations.
					switch (name)
					{
						case "BomDetailGUID":
							// A GUID string is parsed with new Guid. An empty string clears the
							// key, and malformed text throws FormatException out of SetProperty.
							this.str().BomDetailGUID = (string)value;
							break;
						case "FileName":
							// For text columns the esStrings setter turns an empty string into
							// null and then goes through the property's length check.
							this.str().FileName = (string)value;
							break;
						case "BOMClass":
							this.str().BOMClass = (string)value;
							break;
						case "Manufacturer":
							this.str().Manufacturer = (string)value;
							break;
						case "Item":
							this.str().Item = (string)value;
							break;
						case "Qty":
							// Parsed with Convert.ToInt32: "42" becomes 42, "4.2" throws
							// FormatException, and a number beyond Int32 range throws
							// OverflowException.
							this.str().Qty = (string)value;
							break;
						case "Vendor1":
							this.str().Vendor1 = (string)value;
							break;
						case "Vendor2":
							this.str().Vendor2 = (string)value;
							break;
						case "Cost1":
							// Parsed with Convert.ToSingle under the current culture, so the
							// expected decimal separator depends on the thread's culture settings.
							this.str().Cost1 = (string)value;
							break;
						case "Cost2":
							this.str().Cost2 = (string)value;
							break;
						case "Ext1":
							this.str().Ext1 = (string)value;
							break;
						case "Ext2":
							this.str().Ext2 = (string)value;
							break;
						case "Status":
							this.str().Status = (string)value;
							break;
						case "User1":
							this.str().User1 = (string)value;
							break;
						case "User2":
							this.str().User2 = (string)value;
							break;
						case "User3":
							this.str().User3 = (string)value;
							break;
						case "User4":
							this.str().User4 = (string)value;
							break;
						case "CreatedOn":
							// Parsed with Convert.ToDateTime, which reads the text using the
							// current culture's date formats.
							this.str().CreatedOn = (string)value;
							break;
						case "ModifiedOn":
							this.str().ModifiedOn = (string)value;
							break;
						case "RepGUID":
							this.str().RepGUID = (string)value;
							break;
						case "User5":
							this.str().User5 = (string)value;
							break;
						case "User6":
							this.str().User6 = (string)value;
							break;
						case "User7":
							this.str().User7 = (string)value;
							break;
						case "User8":
							this.str().User8 = (string)value;
							break;
						case "User9":
							this.str().User9 = (string)value;
							break;
						case "User10":
							this.str().User10 = (string)value;
							break;
						case "User11":
							this.str().User11 = (string)value;
							break;
						case "User12":
							this.str().User12 = (string)value;
							break;
						case "UserInt1":
							this.str().UserInt1 = (string)value;
							break;
						case "UserInt2":
							this.str().UserInt2 = (string)value;
							break;
						case "UserInt3":
							this.str().UserInt3 = (string)value;
							break;
						case "UserInt4":
							this.str().UserInt4 = (string)value;
							break;
						case "UserInt5":
							this.str().UserInt5 = (string)value;
							break;
						case "UserInt6":
							this.str().UserInt6 = (string)value;
							break;
						case "UserInt7":
							this.str().UserInt7 = (string)value;
							break;
						case "UserInt8":
							this.str().UserInt8 = (string)value;
							break;
						case "UserInt9":
							this.str().UserInt9 = (string)value;
							break;
						case "UserInt10":
							this.str().UserInt10 = (string)value;
							break;
						case "UserInt11":
							this.str().UserInt11 = (string)value;
							break;
						case "UserInt12":
							this.str().UserInt12 = (string)value;
							break;
						case "UserBool1":
							// Parsed with Convert.ToBoolean: "True" or "false" in any letter case
							// work, while "1" or "yes" throw FormatException.
							this.str().UserBool1 = (string)value;
							break;
						case "UserBool2":
							this.str().UserBool2 = (string)value;
							break;
						case "UserBool3":
							this.str().UserBool3 = (string)value;
							break;
						case "UserBool4":
							this.str().UserBool4 = (string)value;
							break;
						case "UserBool5":
							this.str().UserBool5 = (string)value;
							break;
						case "UserBool6":
							this.str().UserBool6 = (string)value;
							break;
						case "UserBool7":
							this.str().UserBool7 = (string)value;
							break;
						case "UserBool8":
							this.str().UserBool8 = (string)value;
							break;
						case "UserBool9":
							this.str().UserBool9 = (string)value;
							break;
						case "UserBool10":
							this.str().UserBool10 = (string)value;
							break;
						case "UserBool11":
							this.str().UserBool11 = (string)value;
							break;
						case "UserBool12":
							this.str().UserBool12 = (string)value;
							break;
					}
				}
				else
				{
					// Non-string values go straight to the typed properties with no parsing. Only
					// the non-text columns have cases here, so a non-string value for a text
					// column such as FileName matches no case and changes nothing.
					switch (name)
					{
						case "BomDetailGUID":
							// Only a boxed Guid passes the type test. A string never gets here,
							// because strings took the text route above.
							if (value == null || value is System.Guid)
								this.BomDetailGUID = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("BomDetailGUID");
							break;
						case "Qty":
							// The is test matches only a boxed int. A boxed long or short holding
							// the same number does not match, so no assignment is made.
							if (value == null || value is System.Int32)
								this.Qty = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("Qty");
							break;
						case "Cost1":
							// Only a boxed float matches. A boxed double such as 1.5 (rather than
							// 1.5f) fails this test.
							if (value == null || value is System.Single)
								this.Cost1 = (System.Nullable<System.Single>)value;
							OnPropertyChanged("Cost1");
							break;
						case "Cost2":
							if (value == null || value is System.Single)
								this.Cost2 = (System.Nullable<System.Single>)value;
							OnPropertyChanged("Cost2");
							break;
						case "Ext1":
							if (value == null || value is System.Single)
								this.Ext1 = (System.Nullable<System.Single>)value;
							OnPropertyChanged("Ext1");
							break;
						case "Ext2":
							if (value == null || value is System.Single)
								this.Ext2 = (System.Nullable<System.Single>)value;
							OnPropertyChanged("Ext2");
							break;
						case "CreatedOn":
							// Accepts a boxed DateTime only; a DateTimeOffset or any other date
							// type does not match.
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
							// RepGUID uses the same boxed-Guid test as the primary key.
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("RepGUID");
							break;
						case "UserInt1":
							if (value == null || value is System.Int32)
								this.UserInt1 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt1");
							break;
						case "UserInt2":
							if (value == null || value is System.Int32)
								this.UserInt2 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt2");
							break;
						case "UserInt3":
							if (value == null || value is System.Int32)
								this.UserInt3 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt3");
							break;
						case "UserInt4":
							if (value == null || value is System.Int32)
								this.UserInt4 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt4");
							break;
						case "UserInt5":
							if (value == null || value is System.Int32)
								this.UserInt5 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt5");
							break;
						case "UserInt6":
							if (value == null || value is System.Int32)
								this.UserInt6 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt6");
							break;
						case "UserInt7":
							if (value == null || value is System.Int32)
								this.UserInt7 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt7");
							break;
						case "UserInt8":
							if (value == null || value is System.Int32)
								this.UserInt8 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt8");
							break;
						case "UserInt9":
							if (value == null || value is System.Int32)
								this.UserInt9 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt9");
							break;
						case "UserInt10":
							if (value == null || value is System.Int32)
								this.UserInt10 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt10");
							break;
						case "UserInt11":
							if (value == null || value is System.Int32)
								this.UserInt11 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt11");
							break;
						case "UserInt12":
							if (value == null || value is System.Int32)
								this.UserInt12 = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("UserInt12");
							break;
						case "UserBool1":
							// Only a boxed bool matches; the ints 0 and 1 do not.
							if (value == null || value is System.Boolean)
								this.UserBool1 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool1");
							break;
						case "UserBool2":
							if (value == null || value is System.Boolean)
								this.UserBool2 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool2");
							break;
						case "UserBool3":
							if (value == null || value is System.Boolean)
								this.UserBool3 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool3");
							break;
						case "UserBool4":
							if (value == null || value is System.Boolean)
								this.UserBool4 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool4");
							break;
						case "UserBool5":
							if (value == null || value is System.Boolean)
								this.UserBool5 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool5");
							break;
						case "UserBool6":
							if (value == null || value is System.Boolean)
								this.UserBool6 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool6");
							break;
						case "UserBool7":
							if (value == null || value is System.Boolean)
								this.UserBool7 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool7");
							break;
						case "UserBool8":
							if (value == null || value is System.Boolean)
								this.UserBool8 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool8");
							break;
						case "UserBool9":
							if (value == null || value is System.Boolean)
								this.UserBool9 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool9");
							break;
						case "UserBool10":
							if (value == null || value is System.Boolean)
								this.UserBool10 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool10");
							break;
						case "UserBool11":
							if (value == null || value is System.Boolean)
								this.UserBool11 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool11");
							break;
						case "UserBool12":
							if (value == null || value is System.Boolean)
								this.UserBool12 = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("UserBool12");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names that are not column properties but that the entity still holds as columns
				// are stored as-is through SetColumn. This class does no type conversion or
				// notification for them.
				this.SetColumn(name, value);
			}
			else
			{
				// An unknown name throws, and the message includes it, for example "SetProperty
				// Error: 'Foo' not found".
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		

		#endregion

        
		#region String Properties
        
		/// <summary>
		/// Returns the string view of this entity. It is created on the first call, and the same
		/// instance is reused afterwards.
		/// </summary>
		public esStrings str()
		{
			// The field is [NonSerialized], so it is null after deserialization and gets rebuilt
			// here on demand.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

        /// <summary>
        /// Excluded from binary serialization; the view holds only a back reference and can be
        /// recreated from the entity at any time.
        /// </summary>
        [NonSerialized]
        private esStrings esstrings = null;

		/// <summary>
		/// A text facade over the entity. Each getter reads the typed value and formats it, and
		/// each setter parses text and assigns it through the entity's typed property, so length
		/// checks and change notification still apply.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Holds the entity it was created for. Every read and write goes straight to that
			/// entity; the view caches nothing.
			/// </summary>
			public esStrings(esBOMDetail entity)
			{
				this.entity = entity;
			}

			#region esString Properties

            /// <summary>
            /// Maps to BOMDetail.BomDetailGUID
            /// </summary>
			public string BomDetailGUID 
			{
				get
				{
			         	System.Nullable<System.Guid> data = entity.BomDetailGUID;
					// A GUID with a value reads in the hyphenated 36-character form. A missing
					// GUID reads as an empty string, never as null.
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Null and empty text both clear the key, so reading "" and writing it back
			 		// keeps a null key null.
			 		if(value == null || value.Length == 0) 
						entity.BomDetailGUID = null;
					else
						entity.BomDetailGUID = new System.Guid(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.FileName
            /// </summary>
			public string FileName 
			{
				get
				{
			         	System.String data = entity.FileName;
					// Null reads as an empty string, so this view cannot tell a null FileName from
					// an empty one; both write back as null through the setter below.
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Empty text is stored as null, not as an empty string. Non-empty text still
			 		// passes through FileName's length check and can throw
			 		// ArgumentOutOfRangeException.
			 		if(value == null || value.Length == 0) 
						entity.FileName = null;
					else
						entity.FileName = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.BOMClass
            /// </summary>
			public string BOMClass 
			{
				get
				{
			         	System.String data = entity.BOMClass;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.BOMClass = null;
					else
						entity.BOMClass = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Manufacturer
            /// </summary>
			public string Manufacturer 
			{
				get
				{
			         	System.String data = entity.Manufacturer;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.Manufacturer = null;
					else
						entity.Manufacturer = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Item
            /// </summary>
			public string Item 
			{
				get
				{
			         	System.String data = entity.Item;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.Item = null;
					else
						entity.Item = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Qty
            /// </summary>
			public string Qty 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.Qty;
					// Formatted with the current culture: 12 reads as "12", and null reads as "".
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Text that is not a whole number throws FormatException, and Qty keeps its
			 		// previous value.
			 		if(value == null || value.Length == 0) 
						entity.Qty = null;
					else
						entity.Qty = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Vendor1
            /// </summary>
			public string Vendor1 
			{
				get
				{
			         	System.String data = entity.Vendor1;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.Vendor1 = null;
					else
						entity.Vendor1 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Vendor2
            /// </summary>
			public string Vendor2 
			{
				get
				{
			         	System.String data = entity.Vendor2;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.Vendor2 = null;
					else
						entity.Vendor2 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Cost1
            /// </summary>
			public string Cost1 
			{
				get
				{
			         	System.Nullable<System.Single> data = entity.Cost1;
					// Single.ToString uses the current culture, so the same cost can read as "1.5"
					// or "1,5" depending on the thread's culture.
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Parsing uses the same current culture, so text produced by the getter parses
			 		// back correctly as long as the culture is unchanged.
			 		if(value == null || value.Length == 0) 
						entity.Cost1 = null;
					else
						entity.Cost1 = Convert.ToSingle(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Cost2
            /// </summary>
			public string Cost2 
			{
				get
				{
			         	System.Nullable<System.Single> data = entity.Cost2;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.Cost2 = null;
					else
						entity.Cost2 = Convert.ToSingle(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Ext1
            /// </summary>
			public string Ext1 
			{
				get
				{
			         	System.Nullable<System.Single> data = entity.Ext1;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.Ext1 = null;
					else
						entity.Ext1 = Convert.ToSingle(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Ext2
            /// </summary>
			public string Ext2 
			{
				get
				{
			         	System.Nullable<System.Single> data = entity.Ext2;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.Ext2 = null;
					else
						entity.Ext2 = Convert.ToSingle(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.Status
            /// </summary>
			public string Status 
			{
				get
				{
			         	System.String data = entity.Status;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Convert.ToString on a string returns the same text. Only the empty-to-null
			 		// step and Status's length check affect what gets stored.
			 		if(value == null || value.Length == 0) 
						entity.Status = null;
					else
						entity.Status = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User1
            /// </summary>
			public string User1 
			{
				get
				{
			         	System.String data = entity.User1;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User1 = null;
					else
						entity.User1 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User2
            /// </summary>
			public string User2 
			{
				get
				{
			         	System.String data = entity.User2;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User2 = null;
					else
						entity.User2 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User3
            /// </summary>
			public string User3 
			{
				get
				{
			         	System.String data = entity.User3;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User3 = null;
					else
						entity.User3 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User4
            /// </summary>
			public string User4 
			{
				get
				{
			         	System.String data = entity.User4;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User4 = null;
					else
						entity.User4 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.CreatedOn
            /// </summary>
			public string CreatedOn 
			{
				get
				{
			         	System.Nullable<System.DateTime> data = entity.CreatedOn;
					// DateTime.ToString uses the current culture's general date and time pattern,
					// which shows no fraction of a second.
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Convert.ToDateTime reads culture-dependent text. A value read from the
			 		// getter and written back here therefore loses any fraction of a second.
			 		if(value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.ModifiedOn
            /// </summary>
			public string ModifiedOn 
			{
				get
				{
			         	System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Parsed the same way as CreatedOn; blank text clears the timestamp.
			 		if(value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.RepGUID
            /// </summary>
			public string RepGUID 
			{
				get
				{
			         	System.Nullable<System.Guid> data = entity.RepGUID;
					// Formatted the same way as the key: hyphenated GUID text, or empty when
					// RepGUID is null.
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Malformed GUID text throws FormatException from the Guid constructor before
			 		// RepGUID is touched.
			 		if(value == null || value.Length == 0) 
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User5
            /// </summary>
			public string User5 
			{
				get
				{
			         	System.String data = entity.User5;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User5 = null;
					else
						entity.User5 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User6
            /// </summary>
			public string User6 
			{
				get
				{
			         	System.String data = entity.User6;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User6 = null;
					else
						entity.User6 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User7
            /// </summary>
			public string User7 
			{
				get
				{
			         	System.String data = entity.User7;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User7 = null;
					else
						entity.User7 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User8
            /// </summary>
			public string User8 
			{
				get
				{
			         	System.String data = entity.User8;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User8 = null;
					else
						entity.User8 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User9
            /// </summary>
			public string User9 
			{
				get
				{
			         	System.String data = entity.User9;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User9 = null;
					else
						entity.User9 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User10
            /// </summary>
			public string User10 
			{
				get
				{
			         	System.String data = entity.User10;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User10 = null;
					else
						entity.User10 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User11
            /// </summary>
			public string User11 
			{
				get
				{
			         	System.String data = entity.User11;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User11 = null;
					else
						entity.User11 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.User12
            /// </summary>
			public string User12 
			{
				get
				{
			         	System.String data = entity.User12;
					return (data != null) ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.User12 = null;
					else
						entity.User12 = Convert.ToString(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt1
            /// </summary>
			public string UserInt1 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt1;
					// Int32 text such as -5 reads as "-5"; null reads as "".
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Text outside Int32 range, such as "3000000000", throws OverflowException.
			 		if(value == null || value.Length == 0) 
						entity.UserInt1 = null;
					else
						entity.UserInt1 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt2
            /// </summary>
			public string UserInt2 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt2;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt2 = null;
					else
						entity.UserInt2 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt3
            /// </summary>
			public string UserInt3 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt3;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt3 = null;
					else
						entity.UserInt3 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt4
            /// </summary>
			public string UserInt4 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt4;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt4 = null;
					else
						entity.UserInt4 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt5
            /// </summary>
			public string UserInt5 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt5;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt5 = null;
					else
						entity.UserInt5 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt6
            /// </summary>
			public string UserInt6 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt6;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt6 = null;
					else
						entity.UserInt6 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt7
            /// </summary>
			public string UserInt7 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt7;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt7 = null;
					else
						entity.UserInt7 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt8
            /// </summary>
			public string UserInt8 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt8;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt8 = null;
					else
						entity.UserInt8 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt9
            /// </summary>
			public string UserInt9 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt9;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt9 = null;
					else
						entity.UserInt9 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt10
            /// </summary>
			public string UserInt10 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt10;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt10 = null;
					else
						entity.UserInt10 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt11
            /// </summary>
			public string UserInt11 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt11;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt11 = null;
					else
						entity.UserInt11 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserInt12
            /// </summary>
			public string UserInt12 
			{
				get
				{
			         	System.Nullable<System.Int32> data = entity.UserInt12;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserInt12 = null;
					else
						entity.UserInt12 = Convert.ToInt32(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool1
            /// </summary>
			public string UserBool1 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool1;
					// Boolean.ToString gives "True" or "False", both of which Convert.ToBoolean
					// accepts, so a read followed by a write keeps the value.
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		// Only true/false text in any letter case parses; anything else throws
			 		// FormatException.
			 		if(value == null || value.Length == 0) 
						entity.UserBool1 = null;
					else
						entity.UserBool1 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool2
            /// </summary>
			public string UserBool2 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool2;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool2 = null;
					else
						entity.UserBool2 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool3
            /// </summary>
			public string UserBool3 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool3;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool3 = null;
					else
						entity.UserBool3 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool4
            /// </summary>
			public string UserBool4 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool4;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool4 = null;
					else
						entity.UserBool4 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool5
            /// </summary>
			public string UserBool5 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool5;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool5 = null;
					else
						entity.UserBool5 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool6
            /// </summary>
			public string UserBool6 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool6;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool6 = null;
					else
						entity.UserBool6 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool7
            /// </summary>
			public string UserBool7 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool7;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool7 = null;
					else
						entity.UserBool7 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool8
            /// </summary>
			public string UserBool8 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool8;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool8 = null;
					else
						entity.UserBool8 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool9
            /// </summary>
			public string UserBool9 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool9;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool9 = null;
					else
						entity.UserBool9 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool10
            /// </summary>
			public string UserBool10 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool10;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool10 = null;
					else
						entity.UserBool10 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool11
            /// </summary>
			public string UserBool11 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool11;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool11 = null;
					else
						entity.UserBool11 = Convert.ToBoolean(value);
				}
			}

            /// <summary>
            /// Maps to BOMDetail.UserBool12
            /// </summary>
			public string UserBool12 
			{
				get
				{
			         	System.Nullable<System.Boolean> data = entity.UserBool12;
					return data.HasValue ? data.ToString() : string.Empty;
				}
		
				set
				{
			 		if(value == null || value.Length == 0) 
						entity.UserBool12 = null;
					else
						entity.UserBool12 = Convert.ToBoolean(value);
				}
			}

			#endregion Members

            #region Methods

            /// <summary>
            /// The back reference, set once by the constructor; the view keeps no other state.
            /// </summary>
            private esBOMDetail entity;
            #endregion	
		}
        #endregion

        #region Query Logic

        /// <summary>
        /// The column metadata used by the length checks and by SetProperty's FindByPropertyName.
        /// Each access calls BOMDetailMetadata.Meta().
        /// </summary>
        protected override IMetadata Meta
        {
            get
            {
                return BOMDetailMetadata.Meta();
            }
        }

        /// <summary>
        /// A lazily created query bound to this entity. The same object comes back on later calls
        /// until Load replaces it.
        /// </summary>
        public BOMDetailQuery Query
        {
            get
            {
                // A new query is created only when none is stored, so filters added to Query
                // persist across accesses.
                if (null == query)
                {
                    query = new BOMDetailQuery();
                    // Wires the new query to this entity before it is handed out, so it can be
                    // loaded right away.
                    this.InitQuery(query);
                }

                return query;
            }
        }
        /// <summary>
        /// Adopts the caller's query as this entity's Query, wires it up, then loads through it and
        /// returns the load result. A null query throws NullReferenceException inside InitQuery.
        /// </summary>
        public bool Load(BOMDetailQuery query)
        {
            // Stored first so that the Query getter below returns this query instead of creating a
            // new one.
            this.query = query;
            // Has to run before loading, so the query has a connection and calls back into this
            // entity when it loads.
            this.InitQuery(this.query);
            // Query now returns the query just stored, and its Load result is returned unchanged.
            return Query.Load();
        }

        /// <summary>
        /// Binds a query to this entity: it sets the load callback, and gives the query this
        /// entity's connection only if it has none yet.
        /// </summary>
        protected void InitQuery(BOMDetailQuery query)
        {
            // Points the query's load delegate at this entity's OnQueryLoaded, so loading the
            // query calls back into this entity.
            query.OnLoadDelegate = OnQueryLoaded;
            // A connection already set on the query is kept; this entity's connection is used only
            // when the query has none.
            if (!query.es2.HasConnection)
            {
                // The cast to IEntity reaches the Connection member through that interface.
                query.es2.Connection = ((IEntity)this).Connection;
            }
        }		
	
        /// <summary>
        /// Excluded from data-contract serialization, so a deserialized entity has no stored query
        /// and the Query getter builds a fresh one.
        /// </summary>
        [IgnoreDataMember]
        private BOMDetailQuery query = null;
		#endregion	
	}
}
