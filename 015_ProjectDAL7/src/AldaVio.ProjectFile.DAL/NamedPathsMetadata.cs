/*
 * Describes one database table to the EntitySpaces framework: its fifty columns with types, keys,
 * defaults and nullability, plus, for four provider maps named esDefault, SQLAZURE, SQLITE and
 * VISTADB, a type map, table name and stored procedure names. Static field initializers build one
 * shared instance and register one delegate per map name in a static dictionary. Each delegate is
 * called once at registration, so its metadata is built and cached on that instance.
 * GetProviderMetadata later looks a map name up in the dictionary and returns the cached object,
 * while the nested ColumnNames and PropertyNames constants tie database column names to entity
 * property names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Marked serializable. The constructor is protected, so instances come from the static
	/// registration below or from a subclass, and the shared instance held in meta is the one on
	/// which all four registered delegates cache their provider maps.
	/// </summary>
	[Serializable]
	public class NamedPathsMetadata : esMetadata, IMetadata
	{
		#region Meta Methods

        /// <summary>
        /// The single shared instance. It has no initializer, so it starts null and is created by
        /// whichever registration method runs first. All four delegates are bound to it, so every
        /// provider map is cached on this one object.
        /// </summary>
        private static NamedPathsMetadata meta;
        /// <summary>
        /// Maps a provider map name to the delegate that builds or returns that map's metadata. It
        /// is also created lazily by the first registration, and its keys are the literal names
        /// esDefault, SQLITE, VISTADB and SQLAZURE.
        /// </summary>
        protected static Dictionary<string, MapToMeta> mapDelegates;

        /// <summary>
        /// These int fields exist only for the side effect of their initializers, which run in
        /// declaration order when the type initializes: SQLAZURE first, which creates meta and the
        /// dictionary, then esDefault, SQLITE and VISTADB. Each field stores 0. Registering the
        /// same name a second time would throw from Dictionary.Add.
        /// </summary>
        private static int _SQLAZURE = RegisterDelegateSQLAZURE();
        private static int _esDefault = RegisterDelegateesDefault();
        private static int _SQLITE = RegisterDelegateSQLITE();
        private static int _VISTADB = RegisterDelegateVISTADB();

		/// <summary>
		/// Builds the column list in ordinal order 0 to 49. Each column takes its database name
		/// from ColumnNames and its entity property name from PropertyNames, and only the flags set
		/// here vary per column. For example, NamedPathGUID and SSMATimeStamp never set IsNullable.
		/// </summary>
		protected NamedPathsMetadata()
		{
			// Replaces the base class's column collection, which the Columns property then
			// exposes.
			m_columns = new esColumnMetadataCollection();
			// c is reused for every column, and each new esColumnMetadata is added to m_columns
			// before c is reassigned.
			esColumnMetadata c = null;

			// Ordinal 0 is the only primary key column. It is not marked nullable, and its default
			// expression newid() lets the database generate the Guid when a row is inserted
			// without one.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.NamedPathGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = NamedPathsMetadata.PropertyNames.NamedPathGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);

			// Strings in this table have a maximum length of 50 characters and are nullable. The
			// same pattern repeats for PathLengthValue, both entry positions and all twelve User
			// string columns.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.NamedPath, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.NamedPath;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// Integer columns carry NumericPrecision 10, the digit count of the largest 32-bit
			// int, 2147483647. PathLength, ServiceLoopLength and both rack-space columns also
			// declare a database default of zero, written as the expression string ((0)).
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.PathLength, 2, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.PathLength;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.PathLengthValue, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.PathLengthValue;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// SlopFactor is the only floating-point column: a Double with precision 15 and a zero
			// default, mapped to the float type in the SQL Server style maps.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.SlopFactor, 4, typeof(System.Double), esSystemType.Double);
			c.PropertyName = NamedPathsMetadata.PropertyNames.SlopFactor;
			c.NumericPrecision = 15;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.End1EntryPosition, 5, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.End1EntryPosition;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.End2EntryPosition, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.End2EntryPosition;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.ServiceLoopLength, 7, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.ServiceLoopLength;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.End1RackSpaces, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.End1RackSpaces;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.End2RackSpaces, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.End2RackSpaces;
			c.NumericPrecision = 10;
			c.HasDefault = true;
			c.Default = @"((0))";
			c.IsNullable = true;
			m_columns.Add(c);

			// This is the row version column. Its database name is SSMA_TimeStamp while its
			// property name is SSMATimeStamp, the only column whose two names differ. It is marked
			// computed and not nullable, and its length of 8 matches the 8-byte timestamp type it
			// maps to in esDefault.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.SSMATimeStamp, 10, typeof(System.Byte[]), esSystemType.ByteArray);
			c.PropertyName = NamedPathsMetadata.PropertyNames.SSMATimeStamp;
			c.CharacterMaxLength = 8;
			c.IsComputed = true;
			m_columns.Add(c);

			// CreatedOn and ModifiedOn are nullable DateTime columns with no declared default, so
			// nothing in this metadata fills them in.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.CreatedOn, 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = NamedPathsMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.ModifiedOn, 12, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = NamedPathsMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);

			// This is a nullable Guid with no default, unlike the key column NamedPathGUID.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.RepGUID, 13, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = NamedPathsMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);

			// Twelve generic string columns, User1 to User12, take ordinals 14 to 25, each 50
			// characters long and nullable. The esDefault, SQLAZURE and VISTADB maps type User1 to
			// User4 as nchar and User5 to User12 as nvarchar.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User1, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User1;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User2, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User2;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User3, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User3;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User4, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User4;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User5, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User5;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User6, 19, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User6;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User7, 20, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User7;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User8, 21, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User8;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User9, 22, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User9;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User10, 23, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User10;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User11, 24, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User11;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.User12, 25, typeof(System.String), esSystemType.String);
			c.PropertyName = NamedPathsMetadata.PropertyNames.User12;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			// Twelve nullable Int32 columns, UserInt1 to UserInt12, take ordinals 26 to 37. Unlike
			// the named integer columns above, they declare no default.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt1, 26, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt1;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt2, 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt3, 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt4, 29, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt5, 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt6, 31, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt7, 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt8, 33, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt9, 34, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt10, 35, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt11, 36, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserInt12, 37, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);

			// Twelve nullable Boolean columns, UserBool1 to UserBool12, take ordinals 38 to 49,
			// with no precision, length or default.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool1, 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool2, 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool3, 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool4, 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool5, 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool6, 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool7, 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool8, 45, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool9, 46, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool10, 47, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool11, 48, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);

			// Ordinal 49 is the last, so the collection holds 50 columns. A new column would take
			// the next ordinal and needs matching ColumnNames and PropertyNames constants, plus
			// type map entries in whichever provider maps should know about it.
			c = new esColumnMetadata(NamedPathsMetadata.ColumnNames.UserBool12, 49, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = NamedPathsMetadata.PropertyNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
		}

        /// <summary>
        /// Returns the shared instance. Reading the static field makes the runtime finish the
        /// static initializers first, so by then the four registrations have run and meta is set.
        /// </summary>
        public static NamedPathsMetadata Meta()
        {
            return meta;
        }

		/// <summary>
		/// Exposes the base class's m_dataID unchanged; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

        /// <summary>
        /// Always returns true, which marks this metadata as serving more than one provider map,
        /// each fetched by name through GetProviderMetadata.
        /// </summary>
        public bool MultiProviderMode
        {
            get { return true; }
        }

		/// <summary>
		/// Returns the column collection built by the constructor, which is the same for every
		/// provider map; provider differences live only in the type maps.
		/// </summary>
		public esColumnMetadataCollection Columns 	
		{
			get	{ return base.m_columns; }
		}

        #region Method MultiProviderMap

        /// <summary>
        /// Resolves a provider map name to its metadata by calling the registered delegate, which
        /// returns the object cached during registration. For example,
        /// GetProviderMetadata("SQLITE") calls SQLITE("SQLITE"), which finds the key already
        /// present and returns the stored map.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // The dictionary indexer throws KeyNotFoundException for a name that was never
            // registered, so such a name never reaches the null branch below. The lookup uses the
            // default case-sensitive comparer, so "sqlite" does not match "SQLITE".
            MapToMeta mapMethod = mapDelegates[mapName];

            // Null comes back only when a name maps to a null delegate; the registration methods
            // never store one.
            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
        }        

        #endregion

        #region MapDelegates

        /// <summary>
        /// Registers the esDefault map. It runs second during type initialization, after SQLAZURE,
        /// so the null checks below find the dictionary and the instance already created. It
        /// returns 0 only so that it can serve as a field initializer.
        /// </summary>
        private static int RegisterDelegateesDefault()
        {
            // Locks on the Type object, so the lazy creation of the dictionary and the shared
            // instance, together with the dictionary insert, happen as one step.
            lock (typeof(NamedPathsMetadata))
            {
                if (NamedPathsMetadata.mapDelegates == null)
                {
                    NamedPathsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                // Creating the instance runs the constructor, which fills m_columns before any
                // provider map is built.
                if (NamedPathsMetadata.meta == null)
                {
                    NamedPathsMetadata.meta = new NamedPathsMetadata();
                }

                // Binds the delegate to the shared instance, so the cache that the delegate fills
                // belongs to meta.
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
                // Dictionary.Add throws ArgumentException on a duplicate key, so this name can be
                // registered only once.
                mapDelegates.Add("esDefault", mapMethod);
                // Invoked immediately with the result discarded, which builds the esDefault map
                // and caches it; later lookups then just read the cache.
                mapMethod("esDefault");
            }

            return 0;
        }

        /// <summary>
        /// Builds the esDefault provider map on the first call and returns the cached copy
        /// afterwards. The existence check uses mapName, but the store and read use the literal
        /// "esDefault"; registration passes that same literal, which keeps the two in step.
        /// </summary>
        private esProviderSpecificMetadata esDefault(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                // This local named meta hides the static field of the same name for the rest of
                // the block, so every assignment below goes to the new provider map and not to the
                // shared instance.
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // Type maps are keyed by property name and pair a database type name with a .NET
                // type name. For example, SSMATimeStamp below is keyed without the underscore that
                // its column name has.
                meta.AddTypeMap("NamedPathGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("NamedPath", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("PathLength", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("PathLengthValue", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("SlopFactor", new esTypeMap("float", "System.Double"));
                meta.AddTypeMap("End1EntryPosition", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("End2EntryPosition", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ServiceLoopLength", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("End1RackSpaces", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("End2RackSpaces", new esTypeMap("int", "System.Int32"));
                // The timestamp type is mapped to a byte array, matching the Byte[] type and
                // length 8 that the constructor gives this column.
                meta.AddTypeMap("SSMATimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
                // User1 to User4 are nchar here while User5 to User12 are nvarchar, even though
                // the column metadata gives all twelve the same length of 50.
                meta.AddTypeMap("User1", new esTypeMap("nchar", "System.String"));
                meta.AddTypeMap("User2", new esTypeMap("nchar", "System.String"));
                meta.AddTypeMap("User3", new esTypeMap("nchar", "System.String"));
                meta.AddTypeMap("User4", new esTypeMap("nchar", "System.String"));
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


                // Source and Destination both name the NamedPaths table, the same as in the other
                // three maps.
                meta.Source = "NamedPaths";
                meta.Destination = "NamedPaths";

                // These stored procedure names for insert, update, delete, load-all and
                // load-by-key are identical in all four maps.
                meta.spInsert = "proc_NamedPathsInsert";
                meta.spUpdate = "proc_NamedPathsUpdate";
                meta.spDelete = "proc_NamedPathsDelete";
                meta.spLoadAll = "proc_NamedPathsLoadAll";
                meta.spLoadByPrimaryKey = "proc_NamedPathsLoadByPrimaryKey";

                // The map is cached on the shared instance, so this block runs at most once per
                // map name for that object.
                this.m_providerMetadataMaps["esDefault"] = meta;
            }

            // Returns the cached map, whether it was just built or was already present.
            return this.m_providerMetadataMaps["esDefault"];
        }
		#endregion

        #region MapDelegates

        /// <summary>
        /// Registers the SQLITE map. It runs third during type initialization and follows the same
        /// steps as the esDefault registration.
        /// </summary>
        private static int RegisterDelegateSQLITE()
        {
            lock (typeof(NamedPathsMetadata))
            {
                if (NamedPathsMetadata.mapDelegates == null)
                {
                    NamedPathsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (NamedPathsMetadata.meta == null)
                {
                    NamedPathsMetadata.meta = new NamedPathsMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
                mapDelegates.Add("SQLITE", mapMethod);
                mapMethod("SQLITE");
            }

            return 0;
        }

        /// <summary>
        /// Builds and caches the SQLITE map under the literal key "SQLITE", checking, storing and
        /// reading in the same way as esDefault.
        /// </summary>
        private esProviderSpecificMetadata SQLITE(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                // This map has 14 type entries, NamedPathGUID through RepGUID; the User, UserInt
                // and UserBool columns get no entry here. Its type names are guid and integer
                // where esDefault uses uniqueidentifier and int.
                meta.AddTypeMap("NamedPathGUID", new esTypeMap("guid", "System.Guid"));
                meta.AddTypeMap("NamedPath", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("PathLength", new esTypeMap("integer", "System.Int32"));
                meta.AddTypeMap("PathLengthValue", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("SlopFactor", new esTypeMap("float", "System.Double"));
                meta.AddTypeMap("End1EntryPosition", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("End2EntryPosition", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ServiceLoopLength", new esTypeMap("integer", "System.Int32"));
                meta.AddTypeMap("End1RackSpaces", new esTypeMap("integer", "System.Int32"));
                meta.AddTypeMap("End2RackSpaces", new esTypeMap("integer", "System.Int32"));
                // The row version column maps to blob here while keeping the Byte[] .NET type.
                meta.AddTypeMap("SSMATimeStamp", new esTypeMap("blob", "System.Byte[]"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));


                // Table and procedure names match the other maps; only the type entries differ.
                meta.Source = "NamedPaths";
                meta.Destination = "NamedPaths";

                meta.spInsert = "proc_NamedPathsInsert";
                meta.spUpdate = "proc_NamedPathsUpdate";
                meta.spDelete = "proc_NamedPathsDelete";
                meta.spLoadAll = "proc_NamedPathsLoadAll";
                meta.spLoadByPrimaryKey = "proc_NamedPathsLoadByPrimaryKey";

                this.m_providerMetadataMaps["SQLITE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLITE"];
        }

        #endregion
        #region MapDelegates

        /// <summary>
        /// Registers the VISTADB map. It runs last during type initialization, by which time the
        /// dictionary and the shared instance already exist.
        /// </summary>
        private static int RegisterDelegateVISTADB()
        {
            lock (typeof(NamedPathsMetadata))
            {
                if (NamedPathsMetadata.mapDelegates == null)
                {
                    NamedPathsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (NamedPathsMetadata.meta == null)
                {
                    NamedPathsMetadata.meta = new NamedPathsMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
                mapDelegates.Add("VISTADB", mapMethod);
                mapMethod("VISTADB");
            }

            return 0;
        }

        /// <summary>
        /// Builds and caches the VISTADB map under "VISTADB". It lists all 50 columns with
        /// capitalized type names such as UniqueIdentifier, NVarChar and Int.
        /// </summary>
        private esProviderSpecificMetadata VISTADB(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                meta.AddTypeMap("NamedPathGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                meta.AddTypeMap("NamedPath", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("PathLength", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("PathLengthValue", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("SlopFactor", new esTypeMap("Float", "System.Double"));
                meta.AddTypeMap("End1EntryPosition", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("End2EntryPosition", new esTypeMap("NVarChar", "System.String"));
                meta.AddTypeMap("ServiceLoopLength", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("End1RackSpaces", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("End2RackSpaces", new esTypeMap("Int", "System.Int32"));
                meta.AddTypeMap("SSMATimeStamp", new esTypeMap("Timestamp", "System.Int64"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));
                meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
                // As in esDefault, User1 to User4 are NChar and User5 to User12 are NVarChar.
                meta.AddTypeMap("User1", new esTypeMap("NChar", "System.String"));
                meta.AddTypeMap("User2", new esTypeMap("NChar", "System.String"));
                meta.AddTypeMap("User3", new esTypeMap("NChar", "System.String"));
                meta.AddTypeMap("User4", new esTypeMap("NChar", "System.String"));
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


                // Same table and procedure names as the other maps.
                meta.Source = "NamedPaths";
                meta.Destination = "NamedPaths";

                meta.spInsert = "proc_NamedPathsInsert";
                meta.spUpdate = "proc_NamedPathsUpdate";
                meta.spDelete = "proc_NamedPathsDelete";
                meta.spLoadAll = "proc_NamedPathsLoadAll";
                meta.spLoadByPrimaryKey = "proc_NamedPathsLoadByPrimaryKey";

                this.m_providerMetadataMaps["VISTADB"] = meta;
            }

            return this.m_providerMetadataMaps["VISTADB"];
        }

		#endregion

		#region MapDelegates

        /// <summary>
        /// Registers the SQLAZURE map. Its field initializer is declared first, so this method runs
        /// first during type initialization, creating the dictionary and, through the constructor,
        /// the shared instance.
        /// </summary>
        private static int RegisterDelegateSQLAZURE()
        {
            lock (typeof(NamedPathsMetadata))
            {
                if (NamedPathsMetadata.mapDelegates == null)
                {
                    NamedPathsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (NamedPathsMetadata.meta == null)
                {
                    NamedPathsMetadata.meta = new NamedPathsMetadata();
                }

                MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
                mapDelegates.Add("SQLAZURE", mapMethod);
                mapMethod("SQLAZURE");
            }

            return 0;
        }

        /// <summary>
        /// Builds and caches the SQLAZURE map under "SQLAZURE". Its type names follow the same
        /// lowercase SQL Server style as esDefault, such as uniqueidentifier, nvarchar, int and
        /// bit.
        /// </summary>
        private esProviderSpecificMetadata SQLAZURE(string mapName)
        {
            if (!m_providerMetadataMaps.ContainsKey(mapName))
            {
                esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


                meta.AddTypeMap("NamedPathGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
                meta.AddTypeMap("NamedPath", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("PathLength", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("PathLengthValue", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("SlopFactor", new esTypeMap("float", "System.Double"));
                meta.AddTypeMap("End1EntryPosition", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("End2EntryPosition", new esTypeMap("nvarchar", "System.String"));
                meta.AddTypeMap("ServiceLoopLength", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("End1RackSpaces", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("End2RackSpaces", new esTypeMap("int", "System.Int32"));
                meta.AddTypeMap("SSMATimeStamp", new esTypeMap("timestamp", "System.Byte[]"));
                meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
                meta.AddTypeMap("User1", new esTypeMap("nchar", "System.String"));
                meta.AddTypeMap("User2", new esTypeMap("nchar", "System.String"));
                meta.AddTypeMap("User3", new esTypeMap("nchar", "System.String"));
                meta.AddTypeMap("User4", new esTypeMap("nchar", "System.String"));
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

                // Table and procedure names match the other three maps.
                meta.Source = "NamedPaths";
                meta.Destination = "NamedPaths";

                meta.spInsert = "proc_NamedPathsInsert";
                meta.spUpdate = "proc_NamedPathsUpdate";
                meta.spDelete = "proc_NamedPathsDelete";
                meta.spLoadAll = "proc_NamedPathsLoadAll";
                meta.spLoadByPrimaryKey = "proc_NamedPathsLoadByPrimaryKey";

                this.m_providerMetadataMaps["SQLAZURE"] = meta;
            }

            return this.m_providerMetadataMaps["SQLAZURE"];
        }

		#endregion
	
		/// <summary>
		/// Database column names, passed to each esColumnMetadata in the constructor. They equal
		/// the property names except for SSMATimeStamp, whose column is SSMA_TimeStamp.
		/// </summary>
		public class ColumnNames
		{ 
			public const string NamedPathGUID = "NamedPathGUID";
			public const string NamedPath = "NamedPath";
			public const string PathLength = "PathLength";
			public const string PathLengthValue = "PathLengthValue";
			public const string SlopFactor = "SlopFactor";
			public const string End1EntryPosition = "End1EntryPosition";
			public const string End2EntryPosition = "End2EntryPosition";
			public const string ServiceLoopLength = "ServiceLoopLength";
			public const string End1RackSpaces = "End1RackSpaces";
			public const string End2RackSpaces = "End2RackSpaces";
			/// <summary>
			/// The underscore here is the only difference from PropertyNames, so column and
			/// property names cannot be assumed equal for this field.
			/// </summary>
			public const string SSMATimeStamp = "SSMA_TimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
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
		}

		/// <summary>
		/// Entity property names, assigned to each column's PropertyName in the constructor; the
		/// provider type maps are keyed by these same strings.
		/// </summary>
		public class PropertyNames
		{ 
			public const string NamedPathGUID = "NamedPathGUID";
			public const string NamedPath = "NamedPath";
			public const string PathLength = "PathLength";
			public const string PathLengthValue = "PathLengthValue";
			public const string SlopFactor = "SlopFactor";
			public const string End1EntryPosition = "End1EntryPosition";
			public const string End2EntryPosition = "End2EntryPosition";
			public const string ServiceLoopLength = "ServiceLoopLength";
			public const string End1RackSpaces = "End1RackSpaces";
			public const string End2RackSpaces = "End2RackSpaces";
			/// <summary>
			/// No underscore, matching the SSMATimeStamp key used in all four provider type maps.
			/// </summary>
			public const string SSMATimeStamp = "SSMATimeStamp";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
			public const string RepGUID = "RepGUID";
			public const string User1 = "User1";
			public const string User2 = "User2";
			public const string User3 = "User3";
			public const string User4 = "User4";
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
		}
		#endregion
	}
}
