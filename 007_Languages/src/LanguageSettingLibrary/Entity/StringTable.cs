/*
 * Describes the StringTable table to the EntitySpaces framework: a string primary key column,
 * KeyString, plus 71 more string columns, with a type map and stored procedure names for each of
 * three provider map names. Type initialization runs the three static registration methods through
 * the field initializers at the bottom of the class. The first of them creates the shared
 * singleton and the delegate dictionary. Each one registers a delegate under its map name and
 * calls it once, so that provider's metadata is built and cached. GetProviderMetadata later finds
 * the delegate by name and returns the cached map, and the nested constant classes supply column
 * and property names.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.Languages
{
	#region StringTableMetadata
	
	/// <summary>
	/// Encapsulates the 'StringTable' table
	/// </summary>
	
	[Serializable]
	public class StringTableMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Singleton returned by Meta(). It stays null until the first registration method in the
		/// type initializer creates it, and all three provider delegates are bound to this one
		/// instance.
		/// </summary>
		private static StringTableMetadata meta;
		/// <summary>
		/// Maps a provider map name ("esDefault", "SQLITE" or "VISTADB") to the delegate that
		/// builds and returns that provider's metadata. Only the registration methods fill it,
		/// during type initialization.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
	
		/// <summary>
		/// Protected, so the class itself builds its instance inside the registration methods. It
		/// fills the column collection in ordinal order, one esColumnMetadata per table column,
		/// each typed as System.String.
		/// </summary>
		protected StringTableMetadata()
		{
			// Assigns a new collection, so the instance holds exactly the columns added below.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
	
			// The first argument is the database column name and the second its ordinal.
			// PropertyName is the name the provider type maps use as their key. KeyString is the
			// only column flagged as part of the primary key, so it alone identifies a row.
			c = new esColumnMetadata("KeyString", 0, typeof(System.String), esSystemType.String);
			c.PropertyName = "KeyString";
			c.IsInPrimaryKey = true;	
			// Length limit recorded for this column. The columns mapped as NText share this value,
			// while CalledBy, mapped as Text in the "esDefault" and "VISTADB" maps, carries a
			// different one.
			c.CharacterMaxLength = 67106816;
			m_columns.Add(c);

			// Apart from KeyString, this is the only column not flagged IsNullable here; every
			// column from CalledBy onward sets IsNullable to true. Its database name is lowercase
			// while its PropertyName is capitalized, and every later column except CalledBy splits
			// its names the same way.
			c = new esColumnMetadata("en", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "En";
			c.CharacterMaxLength = 67106816;
			m_columns.Add(c);

			// CalledBy uses the same spelling for its column name and its property name, and its
			// length limit and type maps differ from those of the neighbouring columns.
			c = new esColumnMetadata("CalledBy", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "CalledBy";
			c.CharacterMaxLength = 134213632;
			c.IsNullable = true;	
			m_columns.Add(c);

			// Every block from here on follows one pattern: a lowercase column name, the next
			// ordinal, a capitalized property name, the shared length limit and IsNullable set. To
			// add a column, append a block with the next free ordinal, then add matching entries
			// to all three type maps and to both constant classes.
			c = new esColumnMetadata("fr", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "Fr";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("sp", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sp";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("de", 5, typeof(System.String), esSystemType.String);
			c.PropertyName = "De";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("cs", 6, typeof(System.String), esSystemType.String);
			c.PropertyName = "Cs";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ar", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ar";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("bg", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "Bg";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ca", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ca";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("zh", 10, typeof(System.String), esSystemType.String);
			c.PropertyName = "Zh";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("da", 11, typeof(System.String), esSystemType.String);
			c.PropertyName = "Da";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("el", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "El";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("es", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "Es";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("fi", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "Fi";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("he", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "He";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("hu", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "Hu";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			// The database name "is" is used only as a string literal here, and its property name
			// differs in case, so neither one clashes with the C# keyword.
			c = new esColumnMetadata("is", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "Is";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("it", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = "It";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ja", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ja";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ko", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ko";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("nl", 21, typeof(System.String), esSystemType.String);
			c.PropertyName = "Nl";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("no", 22, typeof(System.String), esSystemType.String);
			c.PropertyName = "No";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("pl", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = "Pl";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("pt", 24, typeof(System.String), esSystemType.String);
			c.PropertyName = "Pt";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ro", 25, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ro";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ru", 26, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ru";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("hr", 27, typeof(System.String), esSystemType.String);
			c.PropertyName = "Hr";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("sk", 28, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sk";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("sq", 29, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sq";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("sv", 30, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sv";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("th", 31, typeof(System.String), esSystemType.String);
			c.PropertyName = "Th";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("tr", 32, typeof(System.String), esSystemType.String);
			c.PropertyName = "Tr";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ur", 33, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ur";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			// This column is not part of the primary key and is nullable like its neighbours;
			// KeyString remains the only key column.
			c = new esColumnMetadata("id", 34, typeof(System.String), esSystemType.String);
			c.PropertyName = "Id";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("uk", 35, typeof(System.String), esSystemType.String);
			c.PropertyName = "Uk";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("be", 36, typeof(System.String), esSystemType.String);
			c.PropertyName = "Be";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("sl", 37, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sl";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("et", 38, typeof(System.String), esSystemType.String);
			c.PropertyName = "Et";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("lv", 39, typeof(System.String), esSystemType.String);
			c.PropertyName = "Lv";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("lt", 40, typeof(System.String), esSystemType.String);
			c.PropertyName = "Lt";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("fa", 41, typeof(System.String), esSystemType.String);
			c.PropertyName = "Fa";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("vi", 42, typeof(System.String), esSystemType.String);
			c.PropertyName = "Vi";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("hy", 43, typeof(System.String), esSystemType.String);
			c.PropertyName = "Hy";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("az", 44, typeof(System.String), esSystemType.String);
			c.PropertyName = "Az";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("eu", 45, typeof(System.String), esSystemType.String);
			c.PropertyName = "Eu";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("mk", 46, typeof(System.String), esSystemType.String);
			c.PropertyName = "Mk";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("af", 47, typeof(System.String), esSystemType.String);
			c.PropertyName = "Af";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ka", 48, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ka";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("fo", 49, typeof(System.String), esSystemType.String);
			c.PropertyName = "Fo";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("hi", 50, typeof(System.String), esSystemType.String);
			c.PropertyName = "Hi";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ms", 51, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ms";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("kk", 52, typeof(System.String), esSystemType.String);
			c.PropertyName = "Kk";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ky", 53, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ky";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("sw", 54, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sw";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("uz", 55, typeof(System.String), esSystemType.String);
			c.PropertyName = "Uz";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("tt", 56, typeof(System.String), esSystemType.String);
			c.PropertyName = "Tt";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("pa", 57, typeof(System.String), esSystemType.String);
			c.PropertyName = "Pa";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("gu", 58, typeof(System.String), esSystemType.String);
			c.PropertyName = "Gu";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("ta", 59, typeof(System.String), esSystemType.String);
			c.PropertyName = "Ta";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("te", 60, typeof(System.String), esSystemType.String);
			c.PropertyName = "Te";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("kn", 61, typeof(System.String), esSystemType.String);
			c.PropertyName = "Kn";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("mr", 62, typeof(System.String), esSystemType.String);
			c.PropertyName = "Mr";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("sa", 63, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sa";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("mn", 64, typeof(System.String), esSystemType.String);
			c.PropertyName = "Mn";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("gl", 65, typeof(System.String), esSystemType.String);
			c.PropertyName = "Gl";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			// Column names are not limited to two letters. This one and the next two use three,
			// and their property names likewise capitalize only the first letter.
			c = new esColumnMetadata("kok", 66, typeof(System.String), esSystemType.String);
			c.PropertyName = "Kok";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("syr", 67, typeof(System.String), esSystemType.String);
			c.PropertyName = "Syr";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("dv", 68, typeof(System.String), esSystemType.String);
			c.PropertyName = "Dv";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("iv", 69, typeof(System.String), esSystemType.String);
			c.PropertyName = "Iv";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			c = new esColumnMetadata("sr", 70, typeof(System.String), esSystemType.String);
			c.PropertyName = "Sr";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

			// The last column, at ordinal 71, brings the total to 72 columns (ordinals 0 to 71).
			// Each provider map below has one type map entry for each of these 72 property names.
			c = new esColumnMetadata("nb", 71, typeof(System.String), esSystemType.String);
			c.PropertyName = "Nb";
			c.CharacterMaxLength = 67106816;
			c.IsNullable = true;	
			m_columns.Add(c);

				
		}
	
		/// <summary>
		/// Reading the static field here means the type's field initializers have run first. After
		/// type initialization this returns the instance created by the first registration method
		/// rather than null.
		/// </summary>
		static public StringTableMetadata Meta()
		{
			return meta;
		}	
		
		
		
		/// <summary>
		/// Returns the base class field unchanged; nothing in this class assigns it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Returns the constant true. This class supplies three provider maps, each reached by name
		/// through GetProviderMetadata.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}
		
		/// <summary>
		/// Returns the collection built in the constructor. All three provider maps share it,
		/// because they only add type information keyed by property name.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}
		
	
		
		/// <summary>
		/// Looks up the delegate registered under mapName and invokes it, which returns the map
		/// cached at registration. For example, "SQLITE" yields the map whose type entries are all
		/// lowercase text.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{			
			// The Dictionary indexer throws KeyNotFoundException for any name other than the three
			// registered ones, so an unregistered name ends in an exception rather than in the
			// null return below.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			// The else branch runs only when the stored delegate is itself null. Each registration
			// method stores a delegate built from an instance method, so the three names added
			// here reach the first branch.
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
		}
		
        #region MAP esDefault
        
		/// <summary>
		/// Runs once, from the _esDefault field initializer, before the other two registrations,
		/// because static field initializers run in textual order. It therefore normally creates
		/// the dictionary and the singleton. The int result exists so that the call can sit in a
		/// field initializer.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(StringTableMetadata))
			{
                // Each registration method makes its own null check, so any of them could run
                // first and still find the dictionary ready; only the first to run creates it.
                if(StringTableMetadata.mapDelegates == null)
                {
					StringTableMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
                }
		
				// The same check for the singleton makes all three delegates bind to one instance,
				// so their cached maps end up in that instance's m_providerMetadataMaps.
				if(meta == null)
                {
					meta = new StringTableMetadata();
                }
                
                // The delegate is bound to the singleton rather than to a new object, so what it
                // caches stays reachable through Meta().
                MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if the key already exists, so this
				// registration must run only once per map name. Running it from a static field
				// initializer makes it run once per type initialization.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked immediately and inside the lock, so the provider map is built and cached
				// during type initialization and later GetProviderMetadata calls only read the
				// cache. The return value is discarded.
				mapMethod("esDefault");
			}
			// The value 0 only feeds the _esDefault field initializer.
			return 0;
		}	
	
		/// <summary>
		/// Builds the default provider map on the first call and stores it in the base class's
		/// provider map dictionary. Later calls return the stored object without rebuilding it.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
            // The check uses mapName, while the store and the return below use the literal
            // "esDefault". The registration call passes that same literal, so both refer to one
            // key.
            if(!m_providerMetadataMaps.ContainsKey(mapName))
            {
				// This local shadows the static field of the same name, so inside this block meta
				// refers to the new provider metadata, not to the StringTableMetadata singleton.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
			
				// Type maps are keyed by property name (En, not en) and pair a database type name
				// with the .NET type. In this map every column maps to NText except CalledBy,
				// which maps to Text.
				meta.AddTypeMap("KeyString", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("En", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("CalledBy", new esTypeMap("Text", "System.String"));			
				meta.AddTypeMap("Fr", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Sp", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("De", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Cs", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ar", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Bg", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ca", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Zh", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Da", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("El", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Es", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Fi", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("He", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Hu", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Is", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("It", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ja", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ko", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Nl", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("No", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Pl", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Pt", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ro", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ru", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Hr", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Sk", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Sq", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Sv", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Th", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Tr", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ur", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Id", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Uk", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Be", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Sl", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Et", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Lv", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Lt", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Fa", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Vi", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Hy", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Az", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Eu", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Mk", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Af", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ka", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Fo", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Hi", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ms", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Kk", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ky", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Sw", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Uz", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Tt", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Pa", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Gu", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Ta", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Te", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Kn", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Mr", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Sa", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Mn", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Gl", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Kok", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Syr", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Dv", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Iv", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Sr", new esTypeMap("NText", "System.String"));			
				// This is the last of 72 entries, matching the 72 columns added in the
				// constructor. A column added there needs a type map line here and in the other
				// two maps.
				meta.AddTypeMap("Nb", new esTypeMap("NText", "System.String"));			
			
		
				
				// Source and Destination both name the StringTable table, so reads and writes
				// target the same table.
				meta.Source = "StringTable";
				meta.Destination = "StringTable";
				
				// Sets the procedure names for insert, update, delete, load-all and
				// load-by-primary-key. All three provider maps set these same five names.
				meta.spInsert = "proc_StringTableInsert";				
				meta.spUpdate = "proc_StringTableUpdate";		
				meta.spDelete = "proc_StringTableDelete";
				meta.spLoadAll = "proc_StringTableLoadAll";
				meta.spLoadByPrimaryKey = "proc_StringTableLoadByPrimaryKey";
				
		
		
				// Stored on the singleton, so later calls for this map name return the same
				// object.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the cached map, whether it was just built or already present.
			return this.m_providerMetadataMaps["esDefault"];
		}
		
		#endregion

		#region MAP SQLITE

		/// <summary>
		/// Follows the same steps as RegisterDelegateesDefault, for the "SQLITE" name. It runs
		/// second, from the _SQLITE initializer, so it normally finds the dictionary and singleton
		/// already created.
		/// </summary>
		static private int RegisterDelegateSQLITE()
		{
			// This is only executed once per the life of the application
			lock (typeof(StringTableMetadata))
			{
				if(StringTableMetadata.mapDelegates == null)
				{
					StringTableMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (meta == null)
				{
					meta = new StringTableMetadata();
				}

				// Bound to the shared singleton, so the "SQLITE" map is cached on the same
				// instance as the default map.
				MapToMeta mapMethod = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapMethod);
				// Builds and caches the "SQLITE" map now, inside the lock, so
				// GetProviderMetadata("SQLITE") only reads the cache.
				mapMethod("SQLITE");
			}
			return 0;
		}

		/// <summary>
		/// Builds the "SQLITE" provider map once and caches it under that name. It differs from the
		/// default map only in its database type names.
		/// </summary>
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			// Same cache check as in the default map, keyed by the name passed in, which the
			// registration call sets to "SQLITE".
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// As in esDefault, this local shadows the static singleton field inside the block.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Every column here, CalledBy included, maps to lowercase text, unlike the
				// NText/Text split used by the other two maps.
				meta.AddTypeMap("KeyString", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("En", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("CalledBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Fr", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Sp", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("De", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Cs", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ar", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Bg", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ca", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Zh", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Da", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("El", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Es", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Fi", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("He", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Hu", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Is", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("It", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ja", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ko", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Nl", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("No", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Pl", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Pt", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ro", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ru", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Hr", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Sk", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Sq", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Sv", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Th", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Tr", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ur", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Id", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Uk", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Be", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Sl", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Et", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Lv", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Lt", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Fa", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Vi", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Hy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Az", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Eu", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Mk", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Af", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ka", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Fo", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Hi", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ms", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Kk", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ky", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Sw", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Uz", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Tt", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Pa", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Gu", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Ta", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Te", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Kn", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Mr", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Sa", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Mn", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Gl", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Kok", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Syr", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Dv", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Iv", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Sr", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("Nb", new esTypeMap("text", "System.String"));



				// The table and procedure names match the default map, so only the type names
				// change from one map name to another.
				meta.Source = "StringTable";
				meta.Destination = "StringTable";

				meta.spInsert = "proc_StringTableInsert";
				meta.spUpdate = "proc_StringTableUpdate";
				meta.spDelete = "proc_StringTableDelete";
				meta.spLoadAll = "proc_StringTableLoadAll";
				meta.spLoadByPrimaryKey = "proc_StringTableLoadByPrimaryKey";

				// Cached under the literal "SQLITE", the same key the check above sees when the
				// registration call runs.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion

		#region MAP VISTADB

		/// <summary>
		/// Third and last registration, run from the _VISTADB initializer after the other two. It
		/// follows the same steps as the default registration, under the name "VISTADB".
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			// This is only executed once per the life of the application
			lock (typeof(StringTableMetadata))
			{
				if(StringTableMetadata.mapDelegates == null)
				{
					StringTableMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (meta == null)
				{
					meta = new StringTableMetadata();
				}

				// Bound to the shared singleton, so all three maps are cached on one instance.
				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				// Builds and caches the "VISTADB" map before type initialization finishes.
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Builds the "VISTADB" provider map once and caches it. Its contents match the default map
		/// entry for entry.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// As in the other two maps, this local shadows the static singleton field.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				// Uses the same type names as the default map: NText for every column except
				// CalledBy.
				meta.AddTypeMap("KeyString", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("En", new esTypeMap("NText", "System.String"));
				// CalledBy maps to Text here, as it does in the default map.
				meta.AddTypeMap("CalledBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("Fr", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Sp", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("De", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Cs", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ar", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Bg", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ca", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Zh", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Da", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("El", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Es", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Fi", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("He", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Hu", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Is", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("It", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ja", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ko", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Nl", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("No", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Pl", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Pt", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ro", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ru", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Hr", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Sk", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Sq", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Sv", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Th", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Tr", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ur", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Id", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Uk", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Be", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Sl", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Et", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Lv", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Lt", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Fa", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Vi", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Hy", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Az", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Eu", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Mk", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Af", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ka", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Fo", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Hi", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ms", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Kk", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ky", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Sw", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Uz", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Tt", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Pa", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Gu", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Ta", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Te", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Kn", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Mr", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Sa", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Mn", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Gl", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Kok", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Syr", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Dv", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Iv", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Sr", new esTypeMap("NText", "System.String"));
				meta.AddTypeMap("Nb", new esTypeMap("NText", "System.String"));



				// Uses the same table and procedure names as the other two maps.
				meta.Source = "StringTable";
				meta.Destination = "StringTable";

				meta.spInsert = "proc_StringTableInsert";
				meta.spUpdate = "proc_StringTableUpdate";
				meta.spDelete = "proc_StringTableDelete";
				meta.spLoadAll = "proc_StringTableLoadAll";
				meta.spLoadByPrimaryKey = "proc_StringTableLoadByPrimaryKey";

				// Cached under the literal "VISTADB", the key the registration call passes in.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion
		
		/// <summary>
		/// These initializers run in textual order during type initialization, after meta and
		/// mapDelegates have taken their default null values. The default map is registered first,
		/// then "SQLITE", then "VISTADB".
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		/// <summary>
		/// Runs after the default registration, so the dictionary and singleton already exist when
		/// it executes.
		/// </summary>
		static private int _SQLITE = RegisterDelegateSQLITE();
		/// <summary>
		/// Last registration. Once it completes, mapDelegates holds the three entries added by the
		/// three Add calls.
		/// </summary>
		static private int _VISTADB = RegisterDelegateVISTADB();

		/// <summary>
		/// Database column names, as passed to esColumnMetadata in the constructor. All except
		/// KeyString and CalledBy are lowercase, so they differ from the matching PropertyNames
		/// entries.
		/// </summary>
		public class ColumnNames
		{
            /// <summary>
            /// KeyString and CalledBy are the only two constants whose values are the same in both
            /// nested classes.
            /// </summary>
            public const string KeyString = "KeyString";
            /// <summary>
            /// Must stay equal to the name passed to esColumnMetadata at ordinal 1, which is
            /// lowercase.
            /// </summary>
            public const string En = "en";
            public const string CalledBy = "CalledBy";
            public const string Fr = "fr";
            public const string Sp = "sp";
            public const string De = "de";
            public const string Cs = "cs";
            public const string Ar = "ar";
            public const string Bg = "bg";
            public const string Ca = "ca";
            public const string Zh = "zh";
            public const string Da = "da";
            public const string El = "el";
            public const string Es = "es";
            public const string Fi = "fi";
            public const string He = "he";
            public const string Hu = "hu";
            public const string Is = "is";
            public const string It = "it";
            public const string Ja = "ja";
            public const string Ko = "ko";
            public const string Nl = "nl";
            public const string No = "no";
            public const string Pl = "pl";
            public const string Pt = "pt";
            public const string Ro = "ro";
            public const string Ru = "ru";
            public const string Hr = "hr";
            public const string Sk = "sk";
            public const string Sq = "sq";
            public const string Sv = "sv";
            public const string Th = "th";
            public const string Tr = "tr";
            public const string Ur = "ur";
            public const string Id = "id";
            public const string Uk = "uk";
            public const string Be = "be";
            public const string Sl = "sl";
            public const string Et = "et";
            public const string Lv = "lv";
            public const string Lt = "lt";
            public const string Fa = "fa";
            public const string Vi = "vi";
            public const string Hy = "hy";
            public const string Az = "az";
            public const string Eu = "eu";
            public const string Mk = "mk";
            public const string Af = "af";
            public const string Ka = "ka";
            public const string Fo = "fo";
            public const string Hi = "hi";
            public const string Ms = "ms";
            public const string Kk = "kk";
            public const string Ky = "ky";
            public const string Sw = "sw";
            public const string Uz = "uz";
            public const string Tt = "tt";
            public const string Pa = "pa";
            public const string Gu = "gu";
            public const string Ta = "ta";
            public const string Te = "te";
            public const string Kn = "kn";
            public const string Mr = "mr";
            public const string Sa = "sa";
            public const string Mn = "mn";
            public const string Gl = "gl";
            public const string Kok = "kok";
            public const string Syr = "syr";
            public const string Dv = "dv";
            public const string Iv = "iv";
            public const string Sr = "sr";
            /// <summary>
            /// Last constant. The 72 constants here correspond to the 72 columns and appear in the
            /// order of their ordinals.
            /// </summary>
            public const string Nb = "nb";
		}
		
		
		/// <summary>
		/// Property names, as set through PropertyName in the constructor. These are also the keys
		/// of the type map entries in each provider map.
		/// </summary>
		public class PropertyNames
		{
			/// <summary>
			/// Same value as the matching ColumnNames constant, since this column's property name
			/// and column name are spelled identically.
			/// </summary>
			public const string KeyString = "KeyString";
			public const string En = "En";
			public const string CalledBy = "CalledBy";
			public const string Fr = "Fr";
			public const string Sp = "Sp";
			public const string De = "De";
			public const string Cs = "Cs";
			public const string Ar = "Ar";
			public const string Bg = "Bg";
			public const string Ca = "Ca";
			public const string Zh = "Zh";
			public const string Da = "Da";
			public const string El = "El";
			public const string Es = "Es";
			public const string Fi = "Fi";
			public const string He = "He";
			public const string Hu = "Hu";
			public const string Is = "Is";
			public const string It = "It";
			public const string Ja = "Ja";
			public const string Ko = "Ko";
			public const string Nl = "Nl";
			public const string No = "No";
			public const string Pl = "Pl";
			public const string Pt = "Pt";
			public const string Ro = "Ro";
			public const string Ru = "Ru";
			public const string Hr = "Hr";
			public const string Sk = "Sk";
			public const string Sq = "Sq";
			public const string Sv = "Sv";
			public const string Th = "Th";
			public const string Tr = "Tr";
			public const string Ur = "Ur";
			public const string Id = "Id";
			public const string Uk = "Uk";
			public const string Be = "Be";
			public const string Sl = "Sl";
			public const string Et = "Et";
			public const string Lv = "Lv";
			public const string Lt = "Lt";
			public const string Fa = "Fa";
			public const string Vi = "Vi";
			public const string Hy = "Hy";
			public const string Az = "Az";
			public const string Eu = "Eu";
			public const string Mk = "Mk";
			public const string Af = "Af";
			public const string Ka = "Ka";
			public const string Fo = "Fo";
			public const string Hi = "Hi";
			public const string Ms = "Ms";
			public const string Kk = "Kk";
			public const string Ky = "Ky";
			public const string Sw = "Sw";
			public const string Uz = "Uz";
			public const string Tt = "Tt";
			public const string Pa = "Pa";
			public const string Gu = "Gu";
			public const string Ta = "Ta";
			public const string Te = "Te";
			public const string Kn = "Kn";
			public const string Mr = "Mr";
			public const string Sa = "Sa";
			public const string Mn = "Mn";
			public const string Gl = "Gl";
			public const string Kok = "Kok";
			public const string Syr = "Syr";
			public const string Dv = "Dv";
			public const string Iv = "Iv";
			public const string Sr = "Sr";
			/// <summary>
			/// Last property name, matching ordinal 71 and the final type map entry in each of the
			/// three provider maps.
			/// </summary>
			public const string Nb = "Nb";
		}
		#endregion
	}
}
