/*
 * Describes a Rules table to the EntitySpaces framework: the column list, its key and defaults,
 * and per-provider type names, source and stored procedure names. Static field initializers build
 * the single shared instance and register one delegate per provider map name in a static
 * dictionary. Each delegate builds that provider's metadata on first call and caches it in the
 * instance's map table. GetProviderMetadata is the lookup path: map name to delegate to cached
 * metadata.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public class RulesMetadata : esMetadata, IMetadata
	{
		#region Meta
		/// <summary>
		/// Shared instance returned by Meta(); it stays null until the first registration method
		/// runs during static initialization.
		/// </summary>
		private static RulesMetadata meta;
		#endregion

		/// <summary>
		/// Map name to builder delegate, filled by the Register methods; a second Add under the
		/// same name would throw.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;

		/// <summary>
		/// Column ordinals 0 to 6 follow the order of the Add calls, and PropertyName matches the
		/// column name for every column.
		/// </summary>
		protected RulesMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata cRuleGuid;
			esColumnMetadata cContext;
			esColumnMetadata cExecutionOrder;
			esColumnMetadata cExpression;
			esColumnMetadata cDescription;
			esColumnMetadata cCreatedOn;
			esColumnMetadata cModifiedOn;

			cRuleGuid = new esColumnMetadata("RuleGuid", 0, typeof(System.Guid), esSystemType.Guid);
			cRuleGuid.PropertyName = "RuleGuid";
			cRuleGuid.IsInPrimaryKey = true;
			cRuleGuid.HasDefault = true;
			// A database-side default expression, so the key column can be left for the database
			// to fill.
			cRuleGuid.Default = @"(newid())";
			m_columns.Add(cRuleGuid);

			cContext = new esColumnMetadata("Context", 1, typeof(string), esSystemType.String);
			cContext.PropertyName = "Context";
			cContext.CharacterMaxLength = 50;
			cContext.IsNullable = true;
			m_columns.Add(cContext);

			cExecutionOrder = new esColumnMetadata("ExecutionOrder", 2, typeof(System.Int16), esSystemType.Int16);
			cExecutionOrder.PropertyName = "ExecutionOrder";
			cExecutionOrder.NumericPrecision = 5;
			cExecutionOrder.IsNullable = true;
			m_columns.Add(cExecutionOrder);

			cExpression = new esColumnMetadata("Expression", 3, typeof(string), esSystemType.String);
			cExpression.PropertyName = "Expression";
			cExpression.CharacterMaxLength = 1073741823;
			cExpression.IsNullable = true;
			m_columns.Add(cExpression);

			cDescription = new esColumnMetadata("Description", 4, typeof(string), esSystemType.String);
			cDescription.PropertyName = "Description";
			cDescription.CharacterMaxLength = 1073741823;
			cDescription.IsNullable = true;
			m_columns.Add(cDescription);

			cCreatedOn = new esColumnMetadata("CreatedOn", 5, typeof(System.DateTime), esSystemType.DateTime);
			cCreatedOn.PropertyName = "CreatedOn";
			cCreatedOn.IsNullable = true;
			m_columns.Add(cCreatedOn);

			cModifiedOn = new esColumnMetadata("ModifiedOn", 6, typeof(System.DateTime), esSystemType.DateTime);
			cModifiedOn.PropertyName = "ModifiedOn";
			cModifiedOn.IsNullable = true;
			m_columns.Add(cModifiedOn);

		}
	
		/// <summary>
		/// Non-null once static initialization has completed, because both static initializers
		/// create the instance if it is missing.
		/// </summary>
		public static RulesMetadata Meta()
		{
			return meta;
		}	
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always true, so the framework looks up metadata per provider map rather than using a
		/// single map.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return true; }
		}

        public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		#region ColumnNames
		/// <summary>
		/// Database column names, matching the names passed to the esColumnMetadata constructors.
		/// </summary>
		public class ColumnNames
		{ 
			public const string RuleGuid = "RuleGuid";
			public const string Context = "Context";
			public const string ExecutionOrder = "ExecutionOrder";
			public const string Expression = "Expression";
			public const string Description = "Description";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names; here they are the same strings as ColumnNames.
		/// </summary>
		public class PropertyNames
		{ 
			public const string RuleGuid = "RuleGuid";
			public const string Context = "Context";
			public const string ExecutionOrder = "ExecutionOrder";
			public const string Expression = "Expression";
			public const string Description = "Description";
			public const string CreatedOn = "CreatedOn";
			public const string ModifiedOn = "ModifiedOn";
		}
		#endregion
				
		/// <summary>
		/// The dictionary indexer throws for a name that was never registered, so null comes back
		/// only if a null delegate had been stored under that name.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}


		#region MAP esDefault
		
		/// <summary>
		/// Runs once, from the _esDefault initializer; the lock makes creation of the dictionary
		/// and instance and the Add happen as one step. Calling the delegate right away builds and
		/// caches the esDefault metadata during type initialization.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			lock (typeof(RulesMetadata))
			{
				if(RulesMetadata.mapDelegates == null)
				{
					RulesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (RulesMetadata.meta == null)
				{
					RulesMetadata.meta = new RulesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the metadata only on the first call for this map name, then returns the cached
		/// object. The local meta hides the static field of the same name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("RuleGuid", new esTypeMap("uniqueidentifier", "System.Guid"));			
				meta.AddTypeMap("Context", new esTypeMap("nchar", "System.String"));			
				meta.AddTypeMap("ExecutionOrder", new esTypeMap("smallint", "System.Int16"));			
				meta.AddTypeMap("Expression", new esTypeMap("ntext", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("ntext", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("datetime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("datetime", "System.DateTime"));			
				
				
				
				// Source is where rows are read from and Destination is where they are written;
				// both name the same table here.
				meta.Source = "Rules";
				meta.Destination = "Rules";
				
				meta.spInsert = "proc_RulesInsert";				
				meta.spUpdate = "proc_RulesUpdate";		
				meta.spDelete = "proc_RulesDelete";
				meta.spLoadAll = "proc_RulesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RulesLoadByPrimaryKey";
				
				

				// Stored under the literal "esDefault", which matches the only name this delegate
				// is registered with, so later calls hit the cache.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		/// <summary>
		/// Same steps as RegisterDelegateesDefault, for the VISTADB map; it runs after it because
		/// static initializers run in textual order.
		/// </summary>
		static private int RegisterDelegateVISTADB()
		{
			lock (typeof(RulesMetadata))
			{
				if(RulesMetadata.mapDelegates == null)
				{
					RulesMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				if (RulesMetadata.meta == null)
				{
					RulesMetadata.meta = new RulesMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.VISTADB);
				mapDelegates.Add("VISTADB", mapMethod);
				mapMethod("VISTADB");
			}
			return 0;
		}

		/// <summary>
		/// Same columns and stored procedures as esDefault; only the database type names are
		/// spelled differently.
		/// </summary>
		private esProviderSpecificMetadata VISTADB(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();


				meta.AddTypeMap("RuleGuid", new esTypeMap("UniqueIdentifier", "System.Guid"));			
				meta.AddTypeMap("Context", new esTypeMap("NChar", "System.String"));			
				meta.AddTypeMap("ExecutionOrder", new esTypeMap("SmallInt", "System.Int16"));			
				meta.AddTypeMap("Expression", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("Description", new esTypeMap("NText", "System.String"));			
				meta.AddTypeMap("CreatedOn", new esTypeMap("DateTime", "System.DateTime"));			
				meta.AddTypeMap("ModifiedOn", new esTypeMap("DateTime", "System.DateTime"));			
				
				
				
				meta.Source = "Rules";
				meta.Destination = "Rules";
				
				meta.spInsert = "proc_RulesInsert";				
				meta.spUpdate = "proc_RulesUpdate";		
				meta.spDelete = "proc_RulesDelete";
				meta.spLoadAll = "proc_RulesLoadAll";
				meta.spLoadByPrimaryKey = "proc_RulesLoadByPrimaryKey";
				
				

				this.m_providerMetadataMaps["VISTADB"] = meta;
			}

			return this.m_providerMetadataMaps["VISTADB"];
		}

		/// <summary>
		/// These initializers exist only to run the registration methods when the type is first
		/// used; the returned 0 is never read.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		static private int _VISTADB = RegisterDelegateVISTADB();
        
	}
}
