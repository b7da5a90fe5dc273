/*
 * Describes the WorkOrderDetail table to EntitySpaces: 46 columns with their CLR types, lengths,
 * precision, nullability and key. It also holds one metadata map per provider key, each giving
 * database type names, the source and destination table, and stored procedure names. The protected
 * constructor builds the column list on one shared instance. During type initialization, four
 * static int fields call their Register methods in declaration order; the first call creates the
 * shared instance and the delegate dictionary. Each call registers a delegate under its provider
 * key and invokes it at once, building and caching that provider's map. GetProviderMetadata later
 * finds the delegate by key and gets the cached map back.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serializable so instances can pass through .NET serialization. Only one instance is made
	/// here, in whichever Register method runs first.
	/// </summary>
	[Serializable]
	public class WorkOrderDetailMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It is null until the first Register method runs;
		/// every provider delegate is bound to this instance, so all provider maps are cached on
		/// it.
		/// </summary>
		private static WorkOrderDetailMetadata meta;
		/// <summary>
		/// Provider key to builder delegate, for example "SQLAZURE" to the SQLAZURE method. It is
		/// filled only by the Register methods, once per key; GetProviderMetadata reads it.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Runs from a static field initializer, so it executes once as part of type
		/// initialization. The int it returns exists only so it can be assigned to a field.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			// Locks on the Type object. Every Register method takes the same lock, so creating the
			// dictionary and the instance, and adding a key, happen one at a time.
			lock (typeof(WorkOrderDetailMetadata))
			{
				// This method is first in the initializer order, so on a normal start this branch
				// creates the dictionary. The check lets the methods run in any order.
				if (WorkOrderDetailMetadata.mapDelegates == null)
				{
					WorkOrderDetailMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// Creating the instance runs the constructor, which fills the column list before
				// any provider map is built.
				if (WorkOrderDetailMetadata.meta == null)
				{
					WorkOrderDetailMetadata.meta = new WorkOrderDetailMetadata();
				}

				// Binds the instance method SQLAZURE of the shared instance, so the map it builds
				// lands in that instance's m_providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				// Dictionary.Add throws ArgumentException if "SQLAZURE" is already present. It is
				// added only once because type initialization runs once.
				mapDelegates.Add("SQLAZURE", mapDelegate);
				// Invokes the delegate now, so the SQLAZURE map is built and cached during
				// initialization rather than on first lookup.
				mapDelegate("SQLAZURE");			
				}

			// The value 0 carries no meaning; it is stored in _SQLAZURE.
			return 0;
		}	
				
		/// <summary>
		/// Builds the metadata for the "SQLAZURE" key on first call and returns the cached object
		/// on later calls. The presence check uses mapName, but the store and return use the
		/// literal "SQLAZURE". They agree because the delegate is only ever registered and called
		/// under that same key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			// Caches per instance. A second call, from registration and then from
			// GetProviderMetadata, skips the build and returns the same object.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{			
				// This local meta hides the static field of the same name, so every meta. call in
				// this block acts on the new provider map, not on the shared class instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// Type-map keys use property spelling, not column spelling. Compare FKWorkOrder
				// below with the column name FK_WorkOrder in the constructor. Each entry pairs a
				// database type name with a CLR type name.
				meta.AddTypeMap("WorkDetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CktID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UserInt1", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt2", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt3", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt4", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt5", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt6", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt7", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt8", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt9", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt10", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt11", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt12", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserBool1", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool2", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool3", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool4", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool5", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool6", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool7", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool8", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool9", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool10", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool11", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool12", new esTypeMap("bit", "System.Boolean"));
				

				

				// The same table name is used for reading (Source) and writing (Destination).
				meta.Source = "WorkOrderDetail";
				meta.Destination = "WorkOrderDetail";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key on
				// this table; all four provider maps use the same five names.
				meta.spInsert = "proc_WorkOrderDetailInsert";				
				meta.spUpdate = "proc_WorkOrderDetailUpdate";		
				meta.spDelete = "proc_WorkOrderDetailDelete";
				meta.spLoadAll = "proc_WorkOrderDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetailLoadByPrimaryKey";
				
				// Stored under the literal key that the return statement and GetProviderMetadata
				// use.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			// Returns the object cached above, whether it was built on this call or an earlier
			// one.
			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		

		
		/// <summary>
		/// Protected, so outside code cannot make new instances; the Register methods create the
		/// single shared one. Fills base.m_columns with 46 entries whose second argument runs from
		/// 0 to 45 in the order added. A new column must take the next number and keep that
		/// sequence.
		/// </summary>
		protected WorkOrderDetailMetadata()
		{

            // A fresh collection on each construction; the Columns property returns it.
            m_columns = new esColumnMetadataCollection();
            // One variable is reused for every column. Each object is added to m_columns before c
            // points at the next new one, so the entries stay distinct.
            esColumnMetadata c;

			
			// Column and property names match here. FK_WorkOrder further down is the one case
			// where they differ.
			c = new esColumnMetadata("WorkDetGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "WorkDetGUID";
			// The only column marked as part of the primary key, so the key is this single Guid.
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// The verbatim string holds the SQL default expression as text; HasDefault marks that
			// the column has a database-side default.
			c.Default = @"(newid())";
			m_columns.Add(c);
			
			c = new esColumnMetadata("Item", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "Item";
			// A maximum of 50 characters. The string columns Item, Description and User5 to User12
			// all use the same limit.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("Description", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Description";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("CableID", 3, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "CableID";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("SysNameID", 4, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "SysNameID";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("CktID", 5, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "CktID";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			// The database column is FK_WorkOrder, while PropertyName drops the underscore.
			// ColumnNames and PropertyNames below differ only in this entry.
			c = new esColumnMetadata("FK_WorkOrder", 6, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKWorkOrder";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("CreatedOn", 7, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("ModifiedOn", 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("User5", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "User5";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("User6", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "User6";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("User7", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "User7";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("User8", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "User8";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("User9", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "User9";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("User10", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "User10";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("User11", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "User11";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("User12", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "User12";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt1", 17, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt1";
			// Precision 10 fits Int32: its largest value, 2147483647, has 10 digits. All twelve
			// UserInt columns use it.
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt2", 18, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt2";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt3", 19, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt3";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt4", 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt4";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt5", 21, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt5";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt6", 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt6";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt7", 23, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt7";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt8", 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt8";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt9", 25, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt9";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt10", 26, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt10";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt11", 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt11";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserInt12", 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt12";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			// The Boolean columns set no length or precision, only nullability.
			c = new esColumnMetadata("UserBool1", 29, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool1";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool2", 30, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool2";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool3", 31, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool3";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool4", 32, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool4";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool5", 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool5";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool6", 34, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool6";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool7", 35, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool7";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool8", 36, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool8";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool9", 37, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool9";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool10", 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool10";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool11", 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool11";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("UserBool12", 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool12";
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("Image", 41, typeof(System.Byte[]), esSystemType.Binary);
			c.PropertyName = "Image";
			// 2147483647 is Int32.MaxValue, used here as the length of a byte-array column.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("EstimatedHours", 42, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "EstimatedHours";
			// Precision 18 with no scale set here; ActualHours uses the same settings.
			c.NumericPrecision = 18;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("ActualHours", 43, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = "ActualHours";
			c.NumericPrecision = 18;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("Technician", 44, typeof(System.String), esSystemType.String);
			c.PropertyName = "Technician";
			// 1073741823 is Int32.MaxValue divided by two, rounded down. Narrative below uses the
			// full Int32.MaxValue.
			c.CharacterMaxLength = 1073741823;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
			c = new esColumnMetadata("Narrative", 45, typeof(System.String), esSystemType.String);
			c.PropertyName = "Narrative";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			
			m_columns.Add(c);
				
		}

		/// <summary>
		/// Reading the static field counts as a static access, so the type's static initializers
		/// run first. The caller therefore gets the instance the Register methods created.
		/// </summary>
		public static WorkOrderDetailMetadata Meta()
		{
			return meta;
		}

		/// <summary>
		/// Exposes the identifier held by the base class, unchanged.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Returns true unconditionally, matching the several provider keys this class registers.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        /// <summary>
        /// Returns the list the constructor filled: the 46 columns in position order.
        /// </summary>
        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names as constants. They match PropertyNames except FKWorkOrder, which
		/// maps to "FK_WorkOrder".
		/// </summary>
		public class ColumnNames
		{ 
            public const string WorkDetGUID = "WorkDetGUID";
            public const string Item = "Item";
            public const string Description = "Description";
            public const string CableID = "CableID";
            public const string SysNameID = "SysNameID";
            public const string CktID = "CktID";
            /// <summary>
            /// The underscore makes this value differ from PropertyNames.FKWorkOrder; use this one
            /// where the stored column name is needed.
            /// </summary>
            public const string FKWorkOrder = "FK_WorkOrder";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string User5 = "User5";
            public const string User6 = "User6";
            public const string User7 = "User7";
            public const string User8 = "User8";
            public const string User9 = "User9";
            public const string User10 = "User10";
            public const string User11 = "User11";
            public const string User12 = "User12";
            public const string UserInt1 = "UserInt1";
            public const string UserInt2 = "UserInt2";
            public const string UserInt3 = "UserInt3";
            public const string UserInt4 = "UserInt4";
            public const string UserInt5 = "UserInt5";
            public const string UserInt6 = "UserInt6";
            public const string UserInt7 = "UserInt7";
            public const string UserInt8 = "UserInt8";
            public const string UserInt9 = "UserInt9";
            public const string UserInt10 = "UserInt10";
            public const string UserInt11 = "UserInt11";
            public const string UserInt12 = "UserInt12";
            public const string UserBool1 = "UserBool1";
            public const string UserBool2 = "UserBool2";
            public const string UserBool3 = "UserBool3";
            public const string UserBool4 = "UserBool4";
            public const string UserBool5 = "UserBool5";
            public const string UserBool6 = "UserBool6";
            public const string UserBool7 = "UserBool7";
            public const string UserBool8 = "UserBool8";
            public const string UserBool9 = "UserBool9";
            public const string UserBool10 = "UserBool10";
            public const string UserBool11 = "UserBool11";
            public const string UserBool12 = "UserBool12";
            public const string Image = "Image";
            public const string EstimatedHours = "EstimatedHours";
            public const string ActualHours = "ActualHours";
            public const string Technician = "Technician";
            public const string Narrative = "Narrative";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Property names as constants. These are the keys used in every AddTypeMap call and in
		/// each column's PropertyName.
		/// </summary>
		public class PropertyNames
		{ 
            public const string WorkDetGUID = "WorkDetGUID";
            public const string Item = "Item";
            public const string Description = "Description";
            public const string CableID = "CableID";
            public const string SysNameID = "SysNameID";
            public const string CktID = "CktID";
            /// <summary>
            /// No underscore here, unlike ColumnNames.FKWorkOrder.
            /// </summary>
            public const string FKWorkOrder = "FKWorkOrder";
            public const string CreatedOn = "CreatedOn";
            public const string ModifiedOn = "ModifiedOn";
            public const string User5 = "User5";
            public const string User6 = "User6";
            public const string User7 = "User7";
            public const string User8 = "User8";
            public const string User9 = "User9";
            public const string User10 = "User10";
            public const string User11 = "User11";
            public const string User12 = "User12";
            public const string UserInt1 = "UserInt1";
            public const string UserInt2 = "UserInt2";
            public const string UserInt3 = "UserInt3";
            public const string UserInt4 = "UserInt4";
            public const string UserInt5 = "UserInt5";
            public const string UserInt6 = "UserInt6";
            public const string UserInt7 = "UserInt7";
            public const string UserInt8 = "UserInt8";
            public const string UserInt9 = "UserInt9";
            public const string UserInt10 = "UserInt10";
            public const string UserInt11 = "UserInt11";
            public const string UserInt12 = "UserInt12";
            public const string UserBool1 = "UserBool1";
            public const string UserBool2 = "UserBool2";
            public const string UserBool3 = "UserBool3";
            public const string UserBool4 = "UserBool4";
            public const string UserBool5 = "UserBool5";
            public const string UserBool6 = "UserBool6";
            public const string UserBool7 = "UserBool7";
            public const string UserBool8 = "UserBool8";
            public const string UserBool9 = "UserBool9";
            public const string UserBool10 = "UserBool10";
            public const string UserBool11 = "UserBool11";
            public const string UserBool12 = "UserBool12";
            public const string Image = "Image";
            public const string EstimatedHours = "EstimatedHours";
            public const string ActualHours = "ActualHours";
            public const string Technician = "Technician";
            public const string Narrative = "Narrative";
		}
		#endregion	

        /// <summary>
        /// Looks up the delegate for the key and calls it, so the result is the cached map for that
        /// provider. The keys registered here are "SQLAZURE", "esDefault", "SQLITE" and "VISTADB".
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The dictionary indexer throws KeyNotFoundException for a key that was never
            // registered, so an unknown mapName does not reach the null branch.
            MapToMeta mapDelegate = mapDelegates[mapName];

            // The else branch returns null only when a key maps to a null delegate; the Register
            // methods always store a delegate they have just created.
            if (mapDelegate != null)
                return mapDelegate(mapName);
            else
                return null;
        }


        /// <summary>
        /// Second in the initializer order. By now the dictionary and the instance normally exist,
        /// so the two null checks do nothing. It registers and builds the "esDefault" map,
        /// following the same steps as RegisterDelegateSQLAZURE.
        /// </summary>
        static private int RegisterDelegateesDefault()
        {
            lock (typeof(WorkOrderDetailMetadata))
            {
                if (WorkOrderDetailMetadata.mapDelegates == null)
                {
                    WorkOrderDetailMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
                
                if (WorkOrderDetailMetadata.meta == null)
                {
                    WorkOrderDetailMetadata.meta = new WorkOrderDetailMetadata();
                }

                // Bound to the shared instance, like the other three delegates.
                MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
                // A second call for "esDefault" would throw ArgumentException from Dictionary.Add.
                mapDelegates.Add("esDefault", mapDelegate);
                mapDelegate("esDefault");			
				}

			return 0;
		}	
				
		/// <summary>
		/// Builds the "esDefault" map on first call and then returns the cached one. It differs
		/// from the SQLAZURE map in also listing type names for Image, EstimatedHours, ActualHours,
		/// Technician and Narrative.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{			
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				meta.AddTypeMap("WorkDetGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CktID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("User5", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User10", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User11", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User12", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("UserInt1", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt2", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt3", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt4", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt5", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt6", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt7", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt8", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt9", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt10", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt11", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserInt12", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("UserBool1", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool2", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool3", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool4", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool5", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool6", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool7", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool8", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool9", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool10", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool11", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("UserBool12", new esTypeMap("bit", "System.Boolean"));
				// The database type names for these last five columns differ between this map and
				// the VISTADB map; for example, Technician is nvarchar here and NText there.
				meta.AddTypeMap("Image", new esTypeMap("image", "System.Byte[]"));
				meta.AddTypeMap("EstimatedHours", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("ActualHours", new esTypeMap("decimal", "System.Decimal"));
				meta.AddTypeMap("Technician", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Narrative", new esTypeMap("text", "System.String"));
				

				

				meta.Source = "WorkOrderDetail";
				meta.Destination = "WorkOrderDetail";
				
				meta.spInsert = "proc_WorkOrderDetailInsert";				
				meta.spUpdate = "proc_WorkOrderDetailUpdate";		
				meta.spDelete = "proc_WorkOrderDetailDelete";
				meta.spLoadAll = "proc_WorkOrderDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetailLoadByPrimaryKey";
				
				// The literal key must stay equal to the one the delegate is registered under;
				// otherwise the presence check on mapName would never find the cached entry.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Third in the initializer order; it registers and builds the "SQLITE" map using the same
		/// steps as the other Register methods.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(WorkOrderDetailMetadata))
			{
				if (WorkOrderDetailMetadata.mapDelegates == null)
				{
					WorkOrderDetailMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (WorkOrderDetailMetadata.meta == null)
				{
					WorkOrderDetailMetadata.meta = new WorkOrderDetailMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");			
				}

			return 0;
		}	
				
		/// <summary>
		/// Same build-once-then-cache pattern under the "SQLITE" key. This map lists type names
		/// only for the first nine properties, from WorkDetGUID through ModifiedOn.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{			
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// This map's Guid columns use the type name "guid", where the other three maps use
				// uniqueidentifier or UniqueIdentifier.
				meta.AddTypeMap("WorkDetGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CktID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				

				

				// Table and stored procedure names are identical to those in the other maps; only
				// the type names vary between providers.
				meta.Source = "WorkOrderDetail";
				meta.Destination = "WorkOrderDetail";
				
				meta.spInsert = "proc_WorkOrderDetailInsert";				
				meta.spUpdate = "proc_WorkOrderDetailUpdate";		
				meta.spDelete = "proc_WorkOrderDetailDelete";
				meta.spLoadAll = "proc_WorkOrderDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		/// <summary>
		/// Last in the initializer order; it registers and builds the "VISTADB" map.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(WorkOrderDetailMetadata))
			{
				if (WorkOrderDetailMetadata.mapDelegates == null)
				{
					WorkOrderDetailMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if (WorkOrderDetailMetadata.meta == null)
				{
					WorkOrderDetailMetadata.meta = new WorkOrderDetailMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");			
				}

			return 0;
		}	
				
		/// <summary>
		/// Same build-once-then-cache pattern under the "VISTADB" key. The type names here are
		/// written in mixed case, such as NVarChar and Int.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{			
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				// As in the other maps, the keys follow PropertyNames spelling.
				meta.AddTypeMap("WorkDetGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Item", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CableID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("SysNameID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CktID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("User5", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User6", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User7", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User8", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User9", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User10", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User11", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User12", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("UserInt1", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt2", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt3", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt4", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt5", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt6", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt7", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt8", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt9", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt10", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt11", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserInt12", new esTypeMap("Int", "System.Int32"));
				meta.AddTypeMap("UserBool1", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool2", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool3", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool4", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool5", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool6", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool7", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool8", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool9", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool10", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool11", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("UserBool12", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("Image", new esTypeMap("Image", "System.Byte[]"));
				meta.AddTypeMap("EstimatedHours", new esTypeMap("Decimal", "System.Decimal"));
				meta.AddTypeMap("ActualHours", new esTypeMap("Decimal", "System.Decimal"));
				// Technician is NText here, while Narrative is Text, matching the esDefault map's
				// use of text for Narrative.
				meta.AddTypeMap("Technician", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Narrative", new esTypeMap("Text", "System.String"));
				

				

				meta.Source = "WorkOrderDetail";
				meta.Destination = "WorkOrderDetail";
				
				meta.spInsert = "proc_WorkOrderDetailInsert";				
				meta.spUpdate = "proc_WorkOrderDetailUpdate";		
				meta.spDelete = "proc_WorkOrderDetailDelete";
				meta.spLoadAll = "proc_WorkOrderDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_WorkOrderDetailLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		/// <summary>
		/// C# runs static field initializers in textual order, so this call comes first and creates
		/// the shared instance and the dictionary. Moving these four lines changes which Register
		/// method creates them, not the result.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		/// <summary>
		/// Runs after _SQLAZURE; it adds and builds the "esDefault" entry.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Adds and builds the "SQLITE" entry.
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
		/// <summary>
		/// The last initializer. Once it finishes, the dictionary holds four keys, and each key's
		/// map is cached on the shared instance.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
		
	}
}
