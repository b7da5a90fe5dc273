using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class TodoListMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Has no initializer, so it stays null until the first register method creates it. Every
		/// later register method finds it already set and binds its delegate to that same instance.
		/// </summary>
		private static TodoListMetadata meta;
		/// <summary>
		/// Maps a provider key to the method that builds that provider's map, e.g. "SQLITE" to the
		/// SQLITE method of the shared instance. Each key is added once during type initialization,
		/// and Dictionary.Add throws ArgumentException if the same key is added twice.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		#region ConstructorRegion
		/// <summary>
		/// Static initializers run top to bottom, so this SQLAZURE registration runs first, then
		/// _esDefault, _SQLITE and _VISTADB. The returned 0 only gives the field a value.
		/// </summary>
		private static int _SQLAZURE = RegisterDelegateSQLAZURE();
		private static int RegisterDelegateSQLAZURE() {
			// The monitor is the class's Type object. The two null checks let whichever register
			// method runs first create both the dictionary and the instance, and the later ones
			// reuse them.
			lock (typeof(TodoListMetadata))
			{
				if (TodoListMetadata.mapDelegates == null)
				{
					TodoListMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TodoListMetadata.meta == null)
				{
					// Running the protected constructor here builds the column list, 53 columns
					// with ordinals 0 to 52, before any provider map exists.
					TodoListMetadata.meta = new TodoListMetadata();
				}

				// The delegate is bound to the shared instance, so each later call reads and
				// writes that instance's m_providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.SQLAZURE);
				mapDelegates.Add("SQLAZURE", mapDelegate);
				// Calling the delegate now builds and caches the SQLAZURE map during type
				// initialization. If anything here throws, the first use of the class fails with
				// TypeInitializationException.
				mapDelegate("SQLAZURE");
			}
			return 0;
		}	
		
		/// <summary>
		/// On the first call, builds a map from each property name to a database type name and a
		/// CLR type name, and adds the table name and stored procedure names. It then returns the
		/// cached map. The check tests mapName, but storing and returning use the literal
		/// "SQLAZURE". The two agree because this delegate is registered, and looked up by
		/// GetProviderMetadata, only under that key.
		/// </summary>
		private esProviderSpecificMetadata SQLAZURE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// Inside this block the local meta hides the static field of the same name. The
				// assignments below therefore go to the new provider map, not to the shared
				// instance.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("TodoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AssignedTo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				// Date columns map to datetime and System.DateTime in this map and in esDefault
				// and SQLITE; VISTADB writes the type name as DateTime.
				meta.AddTypeMap("ExpectedCompletionDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CompletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Priority", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RelatedProjectObject", new esTypeMap("nvarchar", "System.String"));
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
				// The integer user fields map to int and System.Int32; the boolean ones below map
				// to bit and System.Boolean.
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

				meta.Source = "TodoList";
				meta.Destination = "TodoList";
				meta.spInsert = "proc_TodoListInsert";
				meta.spUpdate = "proc_TodoListUpdate";
				meta.spDelete = "proc_TodoListDelete";
				meta.spLoadAll = "proc_TodoListLoadAll";
				meta.spLoadByPrimaryKey = "proc_TodoListLoadByPrimaryKey";
				
				// Caching under the literal key means every later call skips the block above.
				this.m_providerMetadataMaps["SQLAZURE"] = meta;
			}

			// On a repeat call this lookup is the only step that runs.
			return this.m_providerMetadataMaps["SQLAZURE"];
		}

		protected TodoListMetadata()
		{
			// m_columns comes from the base class. Columns are added in ordinal order, so a
			// column's position in the collection equals its ordinal.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata("TodoGUID", 0, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "TodoGUID";
			c.IsInPrimaryKey = true;
			c.HasDefault = true;
			c.Default = @"(newid())";
			m_columns.Add(c);
			
			c = new esColumnMetadata("Item", 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "Item";
			// CharacterMaxLength is 50 for most string columns, 255 for Description, and
			// Int32.MaxValue for CreatedBy and ModifiedBy.
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("Description", 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "Description";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("AssignedTo", 3, typeof(System.String), esSystemType.String);
			c.PropertyName = "AssignedTo";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("Status", 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "Status";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Date, GUID, integer and boolean columns set no CharacterMaxLength; only their type
			// and nullability are given.
			c = new esColumnMetadata("ExpectedCompletionDate", 5, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ExpectedCompletionDate";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("CompletedDate", 6, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CompletedDate";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("ProjectID", 7, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "ProjectID";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("Priority", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "Priority";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("RelatedProjectObject", 9, typeof(System.String), esSystemType.String);
			c.PropertyName = "RelatedProjectObject";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("CreatedOn", 10, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "CreatedOn";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedOn", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ModifiedOn";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("RepGUID", 12, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "RepGUID";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// The string user fields defined are User5 through User12, at ordinals 13 to 20.
			c = new esColumnMetadata("User5", 13, typeof(System.String), esSystemType.String);
			c.PropertyName = "User5";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User6", 14, typeof(System.String), esSystemType.String);
			c.PropertyName = "User6";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User7", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "User7";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User8", 16, typeof(System.String), esSystemType.String);
			c.PropertyName = "User8";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User9", 17, typeof(System.String), esSystemType.String);
			c.PropertyName = "User9";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User10", 18, typeof(System.String), esSystemType.String);
			c.PropertyName = "User10";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User11", 19, typeof(System.String), esSystemType.String);
			c.PropertyName = "User11";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("User12", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = "User12";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Integer columns carry NumericPrecision 10, the number of decimal digits in
			// Int32.MaxValue, 2147483647.
			c = new esColumnMetadata("UserInt1", 21, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt1";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt2", 22, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt2";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt3", 23, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt3";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt4", 24, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt4";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt5", 25, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt5";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt6", 26, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt6";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt7", 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt7";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt8", 28, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt8";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt9", 29, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt9";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt10", 30, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt10";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt11", 31, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt11";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserInt12", 32, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "UserInt12";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// UserBool1 through UserBool12 take ordinals 33 to 44.
			c = new esColumnMetadata("UserBool1", 33, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool1";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool2", 34, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool2";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool3", 35, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool3";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool4", 36, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool4";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool5", 37, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool5";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool6", 38, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool6";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool7", 39, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool7";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool8", 40, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool8";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool9", 41, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool9";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool10", 42, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool10";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool11", 43, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool11";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("UserBool12", 44, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "UserBool12";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// From here on the column name differs from the property name, e.g. column FK_Drawings
			// has property FKDrawings. The same split holds for all six FK_ columns, ordinals 45
			// to 50.
			c = new esColumnMetadata("FK_Drawings", 45, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKDrawings";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("FK_Cables", 46, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKCables";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("FK_Systems", 47, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKSystems";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("FK_BOMMaster", 48, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKBOMMaster";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("FK_WorkOrder", 49, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKWorkOrder";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("FK_Circuits", 50, typeof(System.Guid), esSystemType.Guid);
			c.PropertyName = "FKCircuits";
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("CreatedBy", 51, typeof(System.String), esSystemType.String);
			c.PropertyName = "CreatedBy";
			// 2147483647 is Int32.MaxValue. The esDefault and VISTADB maps give CreatedBy and
			// ModifiedBy the type text rather than nvarchar.
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata("ModifiedBy", 52, typeof(System.String), esSystemType.String);
			c.PropertyName = "ModifiedBy";
			c.CharacterMaxLength = 2147483647;
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		#endregion
		
		/// <summary>
		/// Calling this static method first runs the static initializers, so meta has already been
		/// built when it returns.
		/// </summary>
		static public TodoListMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Passes through the base class's m_dataID unchanged.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Constant true; this class registers four provider maps.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

		/// <summary>
		/// The single column list filled by the constructor, used with whichever provider map is
		/// requested.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ProviderMetadataMaps
		/// <summary>
		/// Finds the delegate for a provider key such as "VISTADB" and calls it, which returns the
		/// map cached during type initialization. The Dictionary indexer throws
		/// KeyNotFoundException for any key not registered here, i.e. anything other than SQLAZURE,
		/// esDefault, SQLITE or VISTADB. The match is case-sensitive under the default string
		/// comparer.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{			
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#endregion
	
		#region MAP esDefault
		
		/// <summary>
		/// The second static initializer. By now the dictionary and the instance already exist, so
		/// only the esDefault delegate is added and run.
		/// </summary>
		private static int _esDefault = RegisterDelegateesDefault();
		private static int RegisterDelegateesDefault() {
			lock (typeof(TodoListMetadata))
			{
				if (TodoListMetadata.mapDelegates == null)
				{
					TodoListMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TodoListMetadata.meta == null)
				{
					TodoListMetadata.meta = new TodoListMetadata();
				}

				// Bound to the same shared instance as the SQLAZURE delegate, so both maps end up
				// in one m_providerMetadataMaps.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapDelegate);
				mapDelegate("esDefault");
			}
			return 0;
		}	
		
		/// <summary>
		/// Uses the same build-once caching as SQLAZURE, under the literal "esDefault". This map
		/// also types the six FK properties and CreatedBy and ModifiedBy.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// Here too the local meta hides the static field, so the shared instance is
				// untouched.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("TodoGUID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AssignedTo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedCompletionDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CompletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ProjectID", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("Priority", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RelatedProjectObject", new esTypeMap("nvarchar", "System.String"));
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
				// The FK entries are keyed by property name (FKDrawings), matching PropertyNames
				// rather than the FK_Drawings column names.
				meta.AddTypeMap("FKDrawings", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCables", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKSystems", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKBOMMaster", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("uniqueidentifier", "System.Guid"));
				meta.AddTypeMap("FKCircuits", new esTypeMap("uniqueidentifier", "System.Guid"));
				// Typed as text, in line with the Int32.MaxValue length set on these two columns
				// in the constructor.
				meta.AddTypeMap("CreatedBy", new esTypeMap("text", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("text", "System.String"));

				
				meta.Source = "TodoList";
				meta.Destination = "TodoList";
				
				meta.spInsert = "proc_TodoListInsert";
				meta.spUpdate = "proc_TodoListUpdate";
				meta.spDelete = "proc_TodoListDelete";
				meta.spLoadAll = "proc_TodoListLoadAll";
				meta.spLoadByPrimaryKey = "proc_TodoListLoadByPrimaryKey";
				
				// Stored under the same literal that RegisterDelegateesDefault registers, so the
				// mapName check and the stored key agree.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion
		
		#region MAP _SQLITE
		
		/// <summary>
		/// The third initializer; adds and runs the SQLITE delegate against the same instance.
		/// </summary>
		private static int _SQLITE = RegisterDelegateSQLITE();
		private static int RegisterDelegateSQLITE() {
			lock (typeof(TodoListMetadata))
			{
				if (TodoListMetadata.mapDelegates == null)
				{
					TodoListMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TodoListMetadata.meta == null)
				{
					TodoListMetadata.meta = new TodoListMetadata();
				}

				MapToMeta mapDelegate = new MapToMeta(meta.SQLITE);
				mapDelegates.Add("SQLITE", mapDelegate);
				mapDelegate("SQLITE");
			}
			return 0;
		}	
		
		private esProviderSpecificMetadata SQLITE(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("TodoGUID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Item", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("AssignedTo", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("ExpectedCompletionDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("CompletedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ProjectID", new esTypeMap("guid", "System.Guid"));
				meta.AddTypeMap("Priority", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("RelatedProjectObject", new esTypeMap("nvarchar", "System.String"));
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("RepGUID", new esTypeMap("guid", "System.Guid"));

				
				
				meta.Source = "TodoList";
				meta.Destination = "TodoList";
				
				meta.spInsert = "proc_TodoListInsert";
				meta.spUpdate = "proc_TodoListUpdate";
				meta.spDelete = "proc_TodoListDelete";
				meta.spLoadAll = "proc_TodoListLoadAll";
				meta.spLoadByPrimaryKey = "proc_TodoListLoadByPrimaryKey";
				
				// Cached under "SQLITE", the same key passed in by RegisterDelegateSQLITE and
				// GetProviderMetadata.
				this.m_providerMetadataMaps["SQLITE"] = meta;
			}

			return this.m_providerMetadataMaps["SQLITE"];
		}

		#endregion
		
		#region MAP _VISTADB
		
		/// <summary>
		/// The last initializer, so all four keys are present once type initialization completes.
		/// </summary>
		private static int _VISTADB = RegisterDelegateVISTADB();
		private static int RegisterDelegateVISTADB() {
			lock (typeof(TodoListMetadata))
			{
				if (TodoListMetadata.mapDelegates == null)
				{
					TodoListMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}

				if (TodoListMetadata.meta == null)
				{
					TodoListMetadata.meta = new TodoListMetadata();
				}

				// Binding to the shared instance puts the VISTADB map in the same cache as the
				// other three.
				MapToMeta mapDelegate = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapDelegate);
				mapDelegate("VISTADB");
			}
			return 0;
		}	
		
		/// <summary>
		/// VistaDB map with capitalised type names such as UniqueIdentifier, NVarChar, Int, Bit and
		/// Text, built once and cached under "VISTADB".
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				meta.AddTypeMap("TodoGUID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Item", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Description", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("AssignedTo", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("Status", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("ExpectedCompletionDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("CompletedDate", new esTypeMap("DateTime", "System.DateTime"));
				meta.AddTypeMap("ProjectID", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("Priority", new esTypeMap("NVarChar", "System.String"));
				meta.AddTypeMap("RelatedProjectObject", new esTypeMap("NVarChar", "System.String"));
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
				// The FK entries are keyed by property name, as in esDefault.
				meta.AddTypeMap("FKDrawings", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKCables", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKSystems", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FK_Systems", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKBOMMaster", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKWorkOrder", new esTypeMap("UniqueIdentifier", "System.Guid"));
				meta.AddTypeMap("FKCircuits", new esTypeMap("UniqueIdentifier", "System.Guid"));
				// Text matches the Int32.MaxValue CharacterMaxLength given to CreatedBy and
				// ModifiedBy in the constructor.
				meta.AddTypeMap("CreatedBy", new esTypeMap("Text", "System.String"));
				meta.AddTypeMap("ModifiedBy", new esTypeMap("Text", "System.String"));

				
				meta.Source = "TodoList";
				meta.Destination = "TodoList";
				
				meta.spInsert = "proc_TodoListInsert";
				meta.spUpdate = "proc_TodoListUpdate";
				meta.spDelete = "proc_TodoListDelete";
				meta.spLoadAll = "proc_TodoListLoadAll";
				meta.spLoadByPrimaryKey = "proc_TodoListLoadByPrimaryKey";
				
				// After this store, every later VISTADB lookup returns this same map object.
				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		#endregion

		#region Properties
		/// <summary>
		/// Database column names, equal to the first argument of each esColumnMetadata call in the
		/// constructor. For example, the constant FKDrawings here holds "FK_Drawings".
		/// </summary>
		public class ColumnNames
		{
			public const string TodoGUID = "TodoGUID";
			public const string Item = "Item";
			public const string Description = "Description";
			public const string AssignedTo = "AssignedTo";
			public const string Status = "Status";
			public const string ExpectedCompletionDate = "ExpectedCompletionDate";
			public const string CompletedDate = "CompletedDate";
			public const string ProjectID = "ProjectID";
			public const string Priority = "Priority";
			public const string RelatedProjectObject = "RelatedProjectObject";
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
			/// <summary>
			/// Only the six FK constants differ from their PropertyNames counterparts: each keeps
			/// the underscore of the database column.
			/// </summary>
			public const string FKDrawings = "FK_Drawings";
			public const string FKCables = "FK_Cables";
			public const string FKSystems = "FK_Systems";
			public const string FKBOMMaster = "FK_BOMMaster";
			public const string FKWorkOrder = "FK_WorkOrder";
			public const string FKCircuits = "FK_Circuits";
			public const string CreatedBy = "CreatedBy";
			public const string ModifiedBy = "ModifiedBy";
		}
		
		/// <summary>
		/// Code-side property names, equal to each column's PropertyName, which the type maps use
		/// as keys.
		/// </summary>
		public class PropertyNames
		{
			public const string TodoGUID = "TodoGUID";
			public const string Item = "Item";
			public const string Description = "Description";
			public const string AssignedTo = "AssignedTo";
			public const string Status = "Status";
			public const string ExpectedCompletionDate = "ExpectedCompletionDate";
			public const string CompletedDate = "CompletedDate";
			public const string ProjectID = "ProjectID";
			public const string Priority = "Priority";
			public const string RelatedProjectObject = "RelatedProjectObject";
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
			/// <summary>
			/// These underscore-free forms are the keys used for the FK entries in the esDefault
			/// and VISTADB type maps.
			/// </summary>
			public const string FKDrawings = "FKDrawings";
			public const string FKCables = "FKCables";
			public const string FKSystems = "FKSystems";
			public const string FKBOMMaster = "FKBOMMaster";
			public const string FKWorkOrder = "FKWorkOrder";
			public const string FKCircuits = "FKCircuits";
			public const string CreatedBy = "CreatedBy";
			public const string ModifiedBy = "ModifiedBy";
		}
		#endregion
	}
}
