/*
 * Describes the ProjectRevisions table to the EntitySpaces framework through one shared metadata
 * object. The object is built once, during static initialization, and is then returned by Meta().
 * The constructor records 43 columns, each with its ordinal, CLR type, nullability and size
 * limits. Four static registration methods each add a named delegate to mapDelegates and run it at
 * once. Each delegate builds and caches that provider's mapping of column names to database types,
 * table names and stored procedure names. GetProviderMetadata later looks up a delegate by
 * provider name and returns that cached map.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;			

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Column metadata comes from the constructor, and per-provider maps come from the four map
	/// methods. All callers share the single instance held in the static field meta, because the
	/// constructor is protected and only the registration methods call it.
	/// </summary>
	[Serializable]
	public class ProjectRevisionsMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// This singleton is created by whichever registration method runs first. Within this class
		/// only Meta() reads it, and the registration methods use it to bind their delegates.
		/// </summary>
		static private ProjectRevisionsMetadata meta;
		/// <summary>
		/// Maps a provider name ("SQLAZURE", "esDefault", "SQLITE", "VISTADB") to the instance
		/// method that builds that provider's map. It starts out null and is created lazily by the
		/// first registration method to run.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// These four int fields exist only so that their initializers call the registration
		/// methods during static initialization; the returned 0 is never used. Static initializers
		/// run in textual order, so RegisterDelegateSQLAZURE runs first and is the one that creates
		/// mapDelegates and the meta singleton.
		/// </summary>
		static private int _SQLAZURE = RegisterDelegateSQLAZURE();
		/// <summary>
		/// This runs second, so it finds mapDelegates and meta already created and only adds and
		/// runs its own delegate. The same holds for the two lines after it.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _SQLITE = RegisterDelegateSQLITE();
		static private int _VISTADB = RegisterDelegateVISTADB();

		#region Protected Constructor
		
		/// <summary>
		/// Fills the inherited m_columns collection in a fixed order, with ordinals 0 through 42.
		/// Each ordinal matches the column's position in this sequence, so a new column must be
		/// added at the end with the next ordinal, or the ordinals that follow it must be
		/// renumbered.
		/// </summary>
		protected ProjectRevisionsMetadata()
		{
			// Gives this instance a fresh collection, so repeated construction never appends to an
			// earlier list. Only one instance is ever constructed, because the registration
			// methods check meta for null first.
			m_columns = new esColumnMetadataCollection();
			// One local is reused for every column. Each assignment creates a new
			// esColumnMetadata, so the objects already added to m_columns are not changed by later
			// settings.
			esColumnMetadata c;
	
			// PrjRevGUID is the only column marked as part of the primary key. It is also the only
			// column on which IsNullable is not set to true.
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.PrjRevGUID, 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.PrjRevGUID;
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			// The verbatim string holds a SQL Server default expression that makes the database
			// generate a new GUID when no key value is supplied.
			c.Default = @"(newid())";
			m_columns.Add(c);
				
			// ProjectID, like every column after the primary key, is marked nullable, so code that
			// reads these values has to handle a database null.
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.ProjectID, 1, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.ProjectID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.RevisionName, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.RevisionName;
			// CharacterMaxLength records the column's size limit, here 50 characters.
			// RevisionDescription and ArchivePath use 255.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.RevisionDescription, 3, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.RevisionDescription;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.RevisionDate, 4, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.RevisionDate;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.Current, 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.Current;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.ArchivePath, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.ArchivePath;
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.Notes, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.Notes;
			// 2147483647 is Int32.MaxValue. It stands for an unbounded length, which fits the
			// "text" database type that the provider maps give to Notes.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.CreatedOn, 8, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.CreatedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.ModifiedOn, 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.ModifiedOn;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// RepGUID is a nullable Guid column with no default, unlike PrjRevGUID, so nothing
			// here fills it automatically.
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.RepGUID, 10, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.RepGUID;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The string columns User5 through User12 occupy ordinals 11 to 18, each limited to 50
			// characters.
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.User5, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.User5;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.User6, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.User6;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.User7, 13, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.User7;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.User8, 14, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.User8;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.User9, 15, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.User9;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.User10, 16, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.User10;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.User11, 17, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.User11;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.User12, 18, typeof(System.String), esSystemType.String);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.User12;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// NumericPrecision 10 is the number of decimal digits in the largest Int32 value,
			// 2147483647. UserInt1 through UserInt12 fill ordinals 19 to 30.
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt1, 19, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt1;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt2, 20, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt2;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt3, 21, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt3;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt4, 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt4;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt5, 23, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt5;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt6, 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt6;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt7, 25, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt7;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt8, 26, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt8;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt9, 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt9;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt10, 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt10;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt11, 29, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt11;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserInt12, 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserInt12;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// UserBool1 through UserBool12 fill ordinals 31 to 42. Like Current, they carry no
			// size or precision settings.
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool1, 31, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool1;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool2, 32, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool2;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool3, 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool3;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool4, 34, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool4;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool5, 35, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool5;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool6, 36, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool6;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool7, 37, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool7;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool8, 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool8;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool9, 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool9;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool10, 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool11, 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool11;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// UserBool12 has ordinal 42, the last one, which gives 43 columns in total, matching
			// the constants in ColumnNames.
			c = new esColumnMetadata(ProjectRevisionsMetadata.ColumnNames.UserBool12, 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = ProjectRevisionsMetadata.PropertyNames.UserBool12;
			c.IsNullable = true;
			m_columns.Add(c);
		}		
		#endregion
		
		/// <summary>
		/// Returns the singleton created during static initialization. Calling this method triggers
		/// that initialization, so the instance already exists when it returns, unless the
		/// constructor threw during type initialization.
		/// </summary>
		static public ProjectRevisionsMetadata Meta()
		{
			return meta;
		}	
		

		/// <summary>
		/// Exposes the inherited m_dataID. No code here assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}	
		
		/// <summary>
		/// Always reports true, consistent with the class registering separate maps for four
		/// provider names, not just one.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}			

		/// <summary>
		/// Returns the same collection the constructor filled. Callers receive the shared
		/// instance's list, not a copy.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
		#region ColumnNames
		/// <summary>
		/// Database column names. The type-map calls in the provider methods below repeat these
		/// names as string literals, so renaming a constant here also means updating those
		/// literals.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string PrjRevGUID = "PrjRevGUID";
			 public const string ProjectID = "ProjectID";
			 public const string RevisionName = "RevisionName";
			 public const string RevisionDescription = "RevisionDescription";
			 public const string RevisionDate = "RevisionDate";
			 public const string Current = "Current";
			 public const string ArchivePath = "ArchivePath";
			 public const string Notes = "Notes";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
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
		
		#region PropertyNames
		/// <summary>
		/// Property names handed to esColumnMetadata.PropertyName. Each one currently equals its
		/// column name in ColumnNames.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string PrjRevGUID = "PrjRevGUID";
			 public const string ProjectID = "ProjectID";
			 public const string RevisionName = "RevisionName";
			 public const string RevisionDescription = "RevisionDescription";
			 public const string RevisionDate = "RevisionDate";
			 public const string Current = "Current";
			 public const string ArchivePath = "ArchivePath";
			 public const string Notes = "Notes";
			 public const string CreatedOn = "CreatedOn";
			 public const string ModifiedOn = "ModifiedOn";
			 public const string RepGUID = "RepGUID";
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
	
		/// <summary>
		/// Returns the cached provider map for mapName by invoking the delegate registered under
		/// that name. Each delegate builds its map on first use, but registration has already built
		/// all four, so normally this only reads the cache.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, such as "SqlServer" or a null key. Such a name never reaches the null
			// check below.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// This is one of four identical registration methods that differ only in the delegate name
		/// and target. It makes sure the shared dictionary and singleton exist, then adds and runs
		/// the esDefault delegate.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// The lock on the type object serializes the check-and-create steps for the two shared
			// static fields across the four registration methods.
			lock (typeof(ProjectRevisionsMetadata))
			{
				if (ProjectRevisionsMetadata.mapDelegates == null)
				{
					ProjectRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				// Only the first registration to run constructs the instance; the others reuse it.
				// This keeps all four delegates bound to one object and one
				// m_providerMetadataMaps.
				if (ProjectRevisionsMetadata.meta == null)
				{
					ProjectRevisionsMetadata.meta = new ProjectRevisionsMetadata();
				}
				
				// The delegate is bound to the singleton instance, so it always builds into and
				// reads from that instance's provider map cache.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws on a duplicate key, so each provider name can be
				// registered only once. The static initializers guarantee this by running once.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate right away builds and caches the esDefault map during type
				// initialization, so GetProviderMetadata finds it already built later.
				mapMethod("esDefault");
			}
			// The value itself has no meaning. It only gives the static field initializer
			// something to assign.
			return 0;
		}	
		
		/// <summary>
		/// Builds the esDefault map the first time it is called and caches it under "esDefault".
		/// Later calls skip the build and return the cached object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// The check uses mapName, but the map is stored and read under the literal
			// "esDefault". These agree because the method is only reached through the delegate
			// registered under "esDefault", and that call passes the same name.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static singleton field for the rest of this
				// block. Here meta refers to the new esProviderSpecificMetadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Each entry pairs a column name with its database type name and CLR type name.
				// The first argument must match the corresponding ColumnNames constant exactly.
				meta.AddTypeMap("PrjRevGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("RevisionName", new esTypeMap("nvarchar", "System.String"));			
				// RevisionDescription is mapped to varchar, while the other string columns except
				// Notes use nvarchar, so its map entry differs from theirs.
				meta.AddTypeMap("RevisionDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("RevisionDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("Current", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ArchivePath", new esTypeMap("nvarchar", "System.String"));			
				// Notes uses the text type, matching the unbounded CharacterMaxLength given to it
				// in the constructor.
				meta.AddTypeMap("Notes", new esTypeMap("text", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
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
				
				
				
				// Reads and writes both use the same ProjectRevisions table.
				meta.Source = "ProjectRevisions";
				meta.Destination = "ProjectRevisions";
				
				// These are stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. The same five names appear in all four provider maps.
				meta.spInsert = "proc_ProjectRevisionsInsert";				
				meta.spUpdate = "proc_ProjectRevisionsUpdate";		
				meta.spDelete = "proc_ProjectRevisionsDelete";
				meta.spLoadAll = "proc_ProjectRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisionsLoadByPrimaryKey";
				
				
				
				// The map is stored under the fixed key, so any later call through this delegate
				// returns this same object.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// This returns the cached map whether it was just built or already present.
			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion
		
		#region MAP SQLAZURE
		
		/// <summary>
		/// This runs first of the four registrations, because its field initializer comes first.
		/// That makes it the call that actually creates mapDelegates and the meta singleton.
		/// </summary>
		static private int RegisterDelegateSQLAZURE()
		{
			lock (typeof(ProjectRevisionsMetadata))
			{
				if (ProjectRevisionsMetadata.mapDelegates == null)
				{
					ProjectRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectRevisionsMetadata.meta == null)
				{
					ProjectRevisionsMetadata.meta = new ProjectRevisionsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapMethod);
				mapMethod("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// The SQLAZURE map holds the same type names, table names and procedure names as
		/// esDefault. Its result is cached under "SQLAZURE".
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				meta.AddTypeMap("PrjRevGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("RevisionName", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("RevisionDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("RevisionDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("Current", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ArchivePath", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Notes", new esTypeMap("text", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("uniqueidentifier", "System.Guid"));			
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
				
				
				
				meta.Source = "ProjectRevisions";
				meta.Destination = "ProjectRevisions";
				
				meta.spInsert = "proc_ProjectRevisionsInsert";				
				meta.spUpdate = "proc_ProjectRevisionsUpdate";		
				meta.spDelete = "proc_ProjectRevisionsDelete";
				meta.spLoadAll = "proc_ProjectRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisionsLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLAZURE"];
		}
		#endregion
		
		#region MAP SQLITE
		
		/// <summary>
		/// This works the same way as the other registrations and runs third, adding and eagerly
		/// building the "SQLITE" map.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			lock (typeof(ProjectRevisionsMetadata))
			{
				if (ProjectRevisionsMetadata.mapDelegates == null)
				{
					ProjectRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectRevisionsMetadata.meta == null)
				{
					ProjectRevisionsMetadata.meta = new ProjectRevisionsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				mapMethod("SQLITE");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds and caches the SQLITE map, using the same table and procedure names as the other
		/// maps.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// The GUID columns use the type name "guid" here, not "uniqueidentifier" as in the
				// esDefault and SQLAZURE maps.
				meta.AddTypeMap("PrjRevGUID", new esTypeMap("guid", "System.Guid"));			
				meta.AddTypeMap("ProjectID", new esTypeMap("guid", "System.Guid"));			
				meta.AddTypeMap("RevisionName", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("RevisionDescription", new esTypeMap("varchar", "System.String"));			
				meta.AddTypeMap("RevisionDate", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("Current", new esTypeMap("bit", "System.Boolean"));			
				meta.AddTypeMap("ArchivePath", new esTypeMap("nvarchar", "System.String"));			
				meta.AddTypeMap("Notes", new esTypeMap("text", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));				
				
				
				
				meta.Source = "ProjectRevisions";
				meta.Destination = "ProjectRevisions";
				
				meta.spInsert = "proc_ProjectRevisionsInsert";				
				meta.spUpdate = "proc_ProjectRevisionsUpdate";		
				meta.spDelete = "proc_ProjectRevisionsDelete";
				meta.spLoadAll = "proc_ProjectRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisionsLoadByPrimaryKey";
				
				
				
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}
		#endregion
		
		#region MAP VISTADB
		
		/// <summary>
		/// This runs last of the four static initializers, registering and eagerly building the
		/// "VISTADB" map.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(ProjectRevisionsMetadata))
			{
				if (ProjectRevisionsMetadata.mapDelegates == null)
				{
					ProjectRevisionsMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ProjectRevisionsMetadata.meta == null)
				{
					ProjectRevisionsMetadata.meta = new ProjectRevisionsMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// Builds and caches the VISTADB map, with the same column set, table and procedures as
		/// esDefault.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// The VISTADB type names use mixed case, such as UniqueIdentifier, NVarChar, Int
				// and Bit, where the esDefault map uses lower-case names.
				meta.AddTypeMap("PrjRevGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("RevisionName", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("RevisionDescription", new esTypeMap("VarChar", "System.String"));			
				meta.AddTypeMap("RevisionDate", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("Current", new esTypeMap("Bit", "System.Boolean"));			
				meta.AddTypeMap("ArchivePath", new esTypeMap("NVarChar", "System.String"));			
				meta.AddTypeMap("Notes", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("RepGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));			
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
				
				
				
				meta.Source = "ProjectRevisions";
				meta.Destination = "ProjectRevisions";
				
				meta.spInsert = "proc_ProjectRevisionsInsert";				
				meta.spUpdate = "proc_ProjectRevisionsUpdate";		
				meta.spDelete = "proc_ProjectRevisionsDelete";
				meta.spLoadAll = "proc_ProjectRevisionsLoadAll";
				meta.spLoadByPrimaryKey = "proc_ProjectRevisionsLoadByPrimaryKey";
				
				
				
				// The map is cached under the fixed key "VISTADB", which matches the name this
				// method's delegate was registered and invoked with.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}
		#endregion
		
	}
}
