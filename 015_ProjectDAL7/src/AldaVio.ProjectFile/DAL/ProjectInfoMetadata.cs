/*
 * Describes the ProjectInfo table to the EntitySpaces data layer. It holds one list of columns,
 * built in the constructor, and a type map for each of four map names. When the type is first
 * initialised, the four static fields at the bottom run their registration methods in order. The
 * first creates the shared singleton and the delegate dictionary; each adds a delegate bound to
 * that singleton and calls it once, so its map is built at once. GetProviderMetadata later looks
 * up a map name, calls the delegate and gets back the map cached in m_providerMetadataMaps. Column
 * names, ordinals and type-map keys must stay in step across the constructor, the name classes and
 * every provider method.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Linq.Expressions;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// One shared instance, held in the static meta field, serves all callers. In the code shown,
	/// instances are made only by the registration methods, and only while meta is still null. The
	/// constructor is protected, so outside code reaches the instance through Meta().
	/// </summary>
	[Serializable]
	public class ProjectInfoMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Null until the first registration method runs during type initialisation. Every delegate
		/// stored in mapDelegates is bound to this instance, so all provider maps are cached on it.
		/// </summary>
		private static ProjectInfoMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds or returns that provider's
		/// metadata. Registration fills it with four keys: "SQLAZURE", "esDefault", "SQLITE" and
		/// "VISTADB". It is static and protected, so one dictionary is shared by the class and any
		/// subclass.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#region SQLAZURE_Delegates
		/// <summary>
		/// Called once, from the _SQLAZURE field initializer, which is the first of the four
		/// registrations to run. It creates the dictionary and singleton if they are missing,
		/// registers the SQLAZURE delegate and calls it so the map is built now. The value 0 it
		/// returns only lets the call sit in a static field initializer.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoMetadata))
			{
				// Whichever registration runs first finds both statics null and must create them;
				// the ones after it reuse what already exists. Without these checks a later
				// registration would replace the singleton, and the maps cached on the old
				// instance would be lost.
				if (ProjectInfoMetadata.mapDelegates == null)
				{
					ProjectInfoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ProjectInfoMetadata.meta == null)
				{
					ProjectInfoMetadata.meta = new ProjectInfoMetadata();
				}

				// A static method has no this, so the delegate is bound to the singleton instance.
				// The map it builds therefore goes into the singleton's m_providerMetadataMaps,
				// which GetProviderMetadata later reads.
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				// Dictionary.Add throws if the key is already present. Each registration runs once
				// per type initialisation and all four keys differ, so this never meets a
				// duplicate.
				mapDelegates.Add("SQLAZURE", mapMethod);
				// Calling the delegate now builds and caches the SQL Azure map at start-up, so
				// every later lookup only reads the cache.
				mapMethod("SQLAZURE");
			}

			return 0;
		}
		
		/// <summary>
		/// Builds the SQL Azure map on the first call and returns the cached one after that. The
		/// check uses mapName, but storing and reading use the literal "SQLAZURE". Through its
		/// registered delegate, mapName is always "SQLAZURE", so the two agree.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta hides the static singleton field of the same name. Everything
				// set in this block goes onto the new provider map, not onto the singleton.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Each AddTypeMap pairs a column name with the provider's native type name and the
				// .NET type name. Keys are literal strings, not ColumnNames constants, so renaming
				// a column means editing every provider method as well.
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DateCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LastModifiedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("TotalEditTime", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSticky", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("Creator", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Dirty", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				// Type map for the primary-key column: uniqueidentifier in the database, Guid in
				// .NET.
				meta.AddTypeMap("ProejctInfoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				// User5 is the only string column mapped to nchar, a fixed-length type; every
				// other string here uses nvarchar. The constructor gives it a maximum length of
				// 10.
				meta.AddTypeMap("User5", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("ProjectLeadPerson", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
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

				
				// Both the table read from and the table written to are ProjectInfo.
				meta.Source = "ProjectInfo";
				meta.Destination = "ProjectInfo";
				
				// These five stored procedure names cover insert, update, delete, load-all and
				// load-by-primary-key. All four provider methods set the same five names.
				meta.spInsert = "proc_ProjectInfoInsert";				
				meta.spUpdate = "proc_ProjectInfoUpdate";		
				meta.spDelete = "proc_ProjectInfoDelete";
				meta.spLoadAll = "proc_ProjectInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfoLoadByPrimaryKey";

				// Cached under the fixed key, so later calls skip the build above and return this
				// same object.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			// Returns the cached map whether it was just built or built by an earlier call.
			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		/// <summary>
		/// Builds the column list shared by every provider. It adds 54 columns with ordinals 0
		/// through 53, each ordinal matching the order in which the column is added. Each block
		/// follows the same pattern: create the column from its ColumnNames constant, ordinal, CLR
		/// type and esSystemType; set PropertyName from PropertyNames; set length, precision,
		/// default and nullability; then add it.
		/// </summary>
		protected ProjectInfoMetadata()
		{
			// A new collection for each instance. Since only the singleton is normally created,
			// this list is effectively shared by all callers.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Name, ordinal 0: a nullable string of at most 255 characters. That is the usual
			// limit for the string columns up to User4.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.Name, 0, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.Name;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.Description, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.Description;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.CurrentProjectRevision, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.CurrentProjectRevision;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// DateTime columns set no CharacterMaxLength; only nullability is given.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.DateCreated, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.DateCreated;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.DateModified, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.DateModified;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.LastModifiedBy, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.LastModifiedBy;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.TotalEditTime, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.TotalEditTime;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// IsSticky carries a database default held as SQL text, "((0))". Only IsSticky,
			// CheckedOut and Dirty among the boolean columns have HasDefault set.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.IsSticky, 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.IsSticky;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			// CheckedOut has the same "((0))" default as IsSticky.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.CheckedOut, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.CheckedOut;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.CheckedOutBy, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.CheckedOutBy;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// ExpectedReturnDate, ordinal 10: a nullable DateTime like DateCreated and
			// DateModified.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.ExpectedReturnDate, 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.ExpectedReturnDate;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.Creator, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.Creator;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// Dirty, ordinal 12, is the third boolean column with a "((0))" default.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.Dirty, 12, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.Dirty;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User1, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User2, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User3, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// ProejctInfoGUID, ordinal 16, is the only column marked IsInPrimaryKey, and its
			// default is the SQL expression "(newid())". Every other column sets IsNullable to
			// true; this one does not.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.ProejctInfoGUID, 16, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.ProejctInfoGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User4, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);

			// User5 allows at most 10 characters, matching its fixed-length nchar type map.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User5, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User5;
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// ProjectLeadPerson allows at most 50 characters instead of 255.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.ProjectLeadPerson, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.ProjectLeadPerson;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.CreatedOn, 20, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.ModifiedOn, 21, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			// RepGUID is a second Guid column, but it is nullable and not part of the primary key.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.RepGUID, 22, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);

			// User6 through User12, ordinals 23 to 29, each allow at most 50 characters, unlike
			// User1 to User4, which allow 255.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User6, 23, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User6;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User7, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User7;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User8, 25, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User8;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User9, 26, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User9;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User10, 27, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User10;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User11, 28, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User11;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.User12, 29, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.User12;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// UserInt1 through UserInt12, ordinals 30 to 41, are nullable Int32 columns, each with
			// NumericPrecision 10 and no default.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt1, 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt1;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt2, 31, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt3, 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt4, 33, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt5, 34, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt6, 35, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt7, 36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt8, 37, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt9, 38, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt10, 39, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt11, 40, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserInt12, 41, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// UserBool1 through UserBool12, ordinals 42 to 53, are nullable booleans with no
			// default, unlike IsSticky, CheckedOut and Dirty.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool1, 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool2, 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool3, 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool4, 45, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool5, 46, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool6, 47, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool7, 48, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool8, 49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool9, 50, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool10, 51, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool11, 52, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);

			// The last column. Its ordinal, 53, is one less than the 54 columns added, which keeps
			// ordinals matching positions in m_columns.
			c = new esColumnMetadata(ProjectInfoMetadata.ColumnNames.UserBool12, 53, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectInfoMetadata.PropertyNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns the singleton. Reading the static field forces type initialisation first, so the
		/// four registrations have already run and meta is set when this returns.
		/// </summary>
		static public ProjectInfoMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Exposes the base class's m_dataID as is; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always returns true. The four provider maps are chosen by name through
		/// GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// Returns the collection built in the constructor. Its column order and ordinals are the
		/// same for every provider.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

	
		#region ColumnNames
		/// <summary>
		/// Database column names. The constructor passes these constants as the first argument of
		/// each esColumnMetadata. Use the constant rather than a literal so a rename happens in one
		/// place.
		/// </summary>
		public class ColumnNames
		{ 
			public const string Name = "Name";
			public const string Description = "Description";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string DateCreated = "DateCreated";
			public const string DateModified = "DateModified";
			public const string LastModifiedBy = "LastModifiedBy";
			public const string TotalEditTime = "TotalEditTime";
			public const string IsSticky = "IsSticky";
			public const string CheckedOut = "CheckedOut";
			public const string CheckedOutBy = "CheckedOutBy";
			public const string ExpectedReturnDate = "ExpectedReturnDate";
			public const string Creator = "Creator";
			public const string Dirty = "Dirty";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string ProejctInfoGUID = "ProejctInfoGUID";
			public const string User4 = "User4";
			public const string User5 = "user5";
			public const string ProjectLeadPerson = "ProjectLeadPerson";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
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
		}
		#endregion
		
		#region PropertyNames
		/// <summary>
		/// Property names, assigned to PropertyName on each column in the constructor.
		/// </summary>
		public class PropertyNames
		{ 
			public const string Name = "Name";
			public const string Description = "Description";
			public const string CurrentProjectRevision = "CurrentProjectRevision";
			public const string DateCreated = "DateCreated";
			public const string DateModified = "DateModified";
			public const string LastModifiedBy = "LastModifiedBy";
			public const string TotalEditTime = "TotalEditTime";
			public const string IsSticky = "IsSticky";
			public const string CheckedOut = "CheckedOut";
			public const string CheckedOutBy = "CheckedOutBy";
			public const string ExpectedReturnDate = "ExpectedReturnDate";
			public const string Creator = "Creator";
			public const string Dirty = "Dirty";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string ProejctInfoGUID = "ProejctInfoGUID";
			public const string User4 = "User4";
			public const string User5 = "User5";
			public const string ProjectLeadPerson = "ProjectLeadPerson";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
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
		}
		#endregion
		
		/// <summary>
		/// Looks up the delegate for a map name and calls it. For example,
		/// GetProviderMetadata("SQLITE") fetches the delegate bound to meta.SQLITE, which calls
		/// SQLITE("SQLITE"); that map was built during registration, so the cached object is
		/// returned. An unregistered name makes the Dictionary indexer throw KeyNotFoundException
		/// before the null check runs.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The registration methods never store a null delegate, so in the code shown the else
			// branch below is never reached.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region MAP esDefault
		
		/// <summary>
		/// Second registration, run from _esDefault. By this point the SQLAZURE registration has
		/// created the dictionary and singleton, so both null checks are false. It only adds the
		/// "esDefault" delegate and builds that map.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoMetadata))
			{
				// The null check stays so this method also works if the field initializers below
				// are reordered and it runs first.
				if (ProjectInfoMetadata.mapDelegates == null)
				{
					ProjectInfoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ProjectInfoMetadata.meta == null)
				{
					ProjectInfoMetadata.meta = new ProjectInfoMetadata();
				}

				// Bound to the singleton, like the other registrations, so the esDefault map is
				// cached next to the SQLAZURE one on the same instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}

			return 0;
		}	
	
		/// <summary>
		/// The esDefault map has the same native type names, table and procedures as SQLAZURE. A
		/// change to one usually has to be copied to the other. The ContainsKey check against
		/// mapName and the fixed "esDefault" key agree, because the delegate is always called with
		/// "esDefault".
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DateCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LastModifiedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("TotalEditTime", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSticky", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("Creator", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Dirty", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				// Primary-key type map, the same as in SQLAZURE.
				meta.AddTypeMap("ProejctInfoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				// nchar for User5, as in SQLAZURE.
				meta.AddTypeMap("User5", new esTypeMap("nchar", "System.String"));
				meta.AddTypeMap("ProjectLeadPerson", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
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

				
				// Same source and destination table as every other provider map.
				meta.Source = "ProjectInfo";
				meta.Destination = "ProjectInfo";
				
				meta.spInsert = "proc_ProjectInfoInsert";				
				meta.spUpdate = "proc_ProjectInfoUpdate";		
				meta.spDelete = "proc_ProjectInfoDelete";
				meta.spLoadAll = "proc_ProjectInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfoLoadByPrimaryKey";

				// Cached under the fixed key "esDefault".
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion		

		#region SQLITE_Delegates
		/// <summary>
		/// Third registration, run from _SQLITE. It reuses the existing dictionary and singleton
		/// and adds the "SQLITE" delegate.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoMetadata))
			{
				if (ProjectInfoMetadata.mapDelegates == null)
				{
					ProjectInfoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ProjectInfoMetadata.meta == null)
				{
					ProjectInfoMetadata.meta = new ProjectInfoMetadata();
				}

				// Bound to the singleton so the SQLite map is cached on the same instance as the
				// others.
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}

			return 0;
		}
		
		/// <summary>
		/// The SQLite map uses different native type names from the SQL Azure map for some columns:
		/// "guid" for the two Guid columns and "char" for User5. The table and procedure names are
		/// the same.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Name", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("DateCreated", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("LastModifiedBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("TotalEditTime", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("IsSticky", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("Creator", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Dirty", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("User1", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("nvarchar", "System.String"));
				// The primary key maps to the native type name "guid" instead of uniqueidentifier.
				meta.AddTypeMap("ProejctInfoGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("nvarchar", "System.String"));
				// User5 maps to "char" here, where SQLAZURE and esDefault use nchar.
				meta.AddTypeMap("User5", new esTypeMap("char", "System.String"));
				meta.AddTypeMap("ProjectLeadPerson", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				// RepGUID also uses "guid".
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));

				
				// Same table name as the other providers.
				meta.Source = "ProjectInfo";
				meta.Destination = "ProjectInfo";
				
				// Same procedure names as the other providers.
				meta.spInsert = "proc_ProjectInfoInsert";				
				meta.spUpdate = "proc_ProjectInfoUpdate";		
				meta.spDelete = "proc_ProjectInfoDelete";
				meta.spLoadAll = "proc_ProjectInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfoLoadByPrimaryKey";

				// Cached under "SQLITE", the same string the registration passes in as mapName.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion

		#region VISTADB_Delegates
		/// <summary>
		/// Last registration, run from _VISTADB. It reuses the existing statics and adds the
		/// "VISTADB" delegate, which brings the dictionary to four entries.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(ProjectInfoMetadata))
			{
				if (ProjectInfoMetadata.mapDelegates == null)
				{
					ProjectInfoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ProjectInfoMetadata.meta == null)
				{
					ProjectInfoMetadata.meta = new ProjectInfoMetadata();
				}

				// Bound to the singleton, like the other three.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}

			return 0;
		}
		
		/// <summary>
		/// The VISTADB map lists the same columns and .NET types as SQLAZURE. The native type names
		/// are written in mixed case, such as NVarChar, DateTime, Bit, Int and UniqueIdentifier.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("Name", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CurrentProjectRevision", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("DateCreated", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("DateModified", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("LastModifiedBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("TotalEditTime", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("IsSticky", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOut", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("CheckedOutBy", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ExpectedReturnDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("Creator", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Dirty", new esTypeMap("Bit", "System.Boolean"));
				meta.AddTypeMap("User1", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User2", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("User3", new esTypeMap("NVarChar", "System.String"));
				// The primary key maps to UniqueIdentifier.
				meta.AddTypeMap("ProejctInfoGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("User4", new esTypeMap("NVarChar", "System.String"));
				// User5 maps to NChar, the mixed-case form of the nchar used by SQLAZURE.
				meta.AddTypeMap("User5", new esTypeMap("NChar", "System.String"));
				meta.AddTypeMap("ProjectLeadPerson", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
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

				
				// Same source and destination table.
				meta.Source = "ProjectInfo";
				meta.Destination = "ProjectInfo";
				
				// Same five procedure names as every other map.
				meta.spInsert = "proc_ProjectInfoInsert";				
				meta.spUpdate = "proc_ProjectInfoUpdate";		
				meta.spDelete = "proc_ProjectInfoDelete";
				meta.spLoadAll = "proc_ProjectInfoLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectInfoLoadByPrimaryKey";

				// Cached under "VISTADB".
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			// Returns the cached VISTADB map.
			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion

		/// <summary>
		/// Static field initializers run in textual order during type initialisation. SQLAZURE runs
		/// first and creates the singleton and dictionary. The stored int is never read; it only
		/// forces the call.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		/// <summary>
		/// Runs second and registers "esDefault". Since each registration checks for null,
		/// reordering these lines would change which one creates the shared statics, but not the
		/// final contents.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Runs third and registers "SQLITE".
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
		/// <summary>
		/// Runs last. After it, all four maps are built and cached on the singleton, and Meta()
		/// returns that instance.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();
	}
}
