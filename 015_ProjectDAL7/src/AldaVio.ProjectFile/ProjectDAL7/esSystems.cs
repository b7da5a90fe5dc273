/*
 * Holds one Systems row as an EntitySpaces entity keyed by the Guid SysNameGUID. Each column is a
 * nullable typed property read and written through EntityBase accessors, and it raises
 * OnPropertyChanged only when the base setter returns true. String columns are checked against the
 * metadata's CharacterMaxLength before they are stored. Loading by key runs either a dynamic
 * SystemsQuery or a stored procedure, chosen by access type. SetProperty sends text and null
 * through the nested esStrings wrapper, which parses text into the typed properties, and checks
 * other values by type name; the lazily built query shares this entity's connection and load
 * callback.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data.SqlTypes;

	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using System.Runtime.Serialization;

	/// <summary>
	/// The class is abstract, so an instance comes only from a concrete subclass. DataContract
	/// serialization writes only the members marked [DataMember], which are the column properties.
	/// The two private fields at the end are kept out of serialization, and str() and Query rebuild
	/// them on demand after an entity is deserialized.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esSystems : EntityBase
	{
		
		/// <summary>
		/// The constructor does nothing. Column storage lives in EntityBase, and the metadata that
		/// the string setters measure against comes from the Meta override further down.
		/// </summary>
		public esSystems()
		{			
		}
		
		/// <summary>
		/// Picks the load path from the SqlAccessType of the entity's own connection
		/// (this.es.Connection), so that connection must be reachable when the call is made. The
		/// result is the bool returned by whichever private path runs.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Guid sysNameGUID)
		{
			// Only DynamicSQL selects the generated-query path. Every other access type value,
			// whatever it is, falls through to the stored-procedure path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		/// <summary>
		/// Uses the same dispatch as the one-argument overload, but the caller's sqlAccessType
		/// decides instead of the connection setting. One call can therefore use a different mode
		/// from the one the connection is configured for.
		/// </summary>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid sysNameGUID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(sysNameGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(sysNameGUID);
		}

		/// <summary>
		/// Builds a fresh SystemsQuery filtered on the key and hands it to Load(SystemsQuery),
		/// which also stores that query in the entity's query field. A later read of Query
		/// therefore returns this key-filtered query, not a new unfiltered one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid sysNameGUID)
		{
            SystemsQuery query = new SystemsQuery();
            // The == on query.SysNameGUID is a DynamicQuery operator overload. It builds a filter
            // condition against the parameter for the generated SQL; it does not evaluate to a C#
            // bool comparison.
            query.Where(query.SysNameGUID == sysNameGUID);
            // Load(SystemsQuery) runs InitQuery first, so OnQueryLoaded is attached as the query's
            // load delegate, and the connection is filled in before the query executes.
            return Load(query);


		}	
				
		/// <summary>
		/// Sends the key as a single named parameter to the stored procedure whose name comes from
		/// es.spLoadByPrimaryKey. This path bypasses SystemsQuery entirely, so the entity's stored
		/// query is neither created nor replaced.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid sysNameGUID)
		{
			esParameters parms = new esParameters();
			// The string given here is the parameter name passed to the procedure. It and the
			// procedure's own parameter name have to change together for the lookup to bind the
			// key.
			parms.Add("SysNameGUID",sysNameGUID);

			// esQueryType.StoredProcedure tells base.Load to treat the second argument as a
			// procedure name rather than SQL text. The explicit base call selects the EntityBase
			// overload that takes a query type, name and parameters, not this class's
			// Load(SystemsQuery).
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
        /// <summary>
        /// This is the key column used by both LoadByPrimaryKey paths. EmitDefaultValue=false means
        /// a null value is left out of DataContract output rather than written as nil; the same
        /// holds for every nullable property below that carries the attribute.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]	
		virtual public System.Guid? SysNameGUID
		{
			get
			{
				// Reads use SystemsMetadata.ColumnNames, while change notifications use
				// SystemsMetadata.PropertyNames. Throughout this class the column name and the
				// property name are looked up separately, even where they happen to match.
				return GetSystemGuid(SystemsMetadata.ColumnNames.SysNameGUID);
			}
			set
			{
				// SetSystemGuid returns a bool, and OnPropertyChanged fires only when it is true.
				// An assignment for which the base setter returns false raises no event.
				if(SetSystemGuid(SystemsMetadata.ColumnNames.SysNameGUID, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.SysNameGUID);
			}
		}
		
        /// <summary>
        /// String columns differ from the typed ones in one respect: their setters test the value's
        /// length against the CharacterMaxLength that the Meta override reports for that column,
        /// before anything is stored.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]	
		virtual public System.String Sysname
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Sysname);
			}
			set
			{
                // An oversized value throws before SetSystemString runs, so neither the stored
                // value nor any listener is affected. For example, with a limit of 50, a
                // 50-character name is stored and a 51-character one throws. Null skips the test
                // and is passed on to SetSystemString.
                if(value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Sysname].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Sysname, Meta.Columns[SystemsMetadata.ColumnNames.Sysname].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Sysname, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Sysname);
			}
		}

        /// <summary>
        /// SysNameMask follows the same length rule as Sysname, but the limit is read from this
        /// column's own metadata entry, so each string column can have its own maximum.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.String SysNameMask
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.SysNameMask);
			}
			set
			{
                // The limit is looked up once for the test and again for the message. Both lookups
                // use the same column name, so the text of the exception states the limit that was
                // actually tested.
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.SysNameMask].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.SysNameMask, Meta.Columns[SystemsMetadata.ColumnNames.SysNameMask].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.SysNameMask, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.SysNameMask);
			}
		}

        /// <summary>
        /// A nullable bool, so null, true and false are three distinct stored states. The esStrings
        /// wrapper shows null as an empty string and the other two as "True" and "False".
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? Available
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.Available);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.Available, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Available);
			}
		}

        /// <summary>
        /// A nullable Int32 column. SetProperty accepts it either as a boxed int, which is checked
        /// by type name, or as text, which esStrings.EquipID parses with Convert.ToInt32.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? EquipID
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.EquipID);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.EquipID, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.EquipID);
			}
		}

        /// <summary>
        /// Length is counted with string.Length, which counts UTF-16 code units. A character
        /// outside the Basic Multilingual Plane therefore counts as two toward the limit, whatever
        /// its size in the database.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.String Location
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Location);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Location].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Location, Meta.Columns[SystemsMetadata.ColumnNames.Location].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Location, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Location);
			}
		}

        /// <summary>
        /// Elevation is held as text rather than as a number, so no numeric parsing or range check
        /// applies. Only the length limit is enforced, and text such as "high" is accepted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.String Elevation
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Elevation);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Elevation].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Elevation, Meta.Columns[SystemsMetadata.ColumnNames.Elevation].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Elevation, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Elevation);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String Alias
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Alias);
			}
			set
			{
                // An empty string has length zero, so it always passes this test and reaches
                // SetSystemString as an empty string. Only the esStrings path turns empty text
                // into null before assignment.
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Alias].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Alias, Meta.Columns[SystemsMetadata.ColumnNames.Alias].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Alias, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Alias);
			}
		}

		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Ag
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Ag);
			}
			set
			{
				if(value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Ag].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Ag, Meta.Columns[SystemsMetadata.ColumnNames.Ag].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Ag, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Ag);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String Manufacturer
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Manufacturer);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Manufacturer].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Manufacturer, Meta.Columns[SystemsMetadata.ColumnNames.Manufacturer].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Manufacturer, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Manufacturer);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String EquipmentName
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.EquipmentName);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.EquipmentName].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.EquipmentName, Meta.Columns[SystemsMetadata.ColumnNames.EquipmentName].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.EquipmentName, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.EquipmentName);
			}
		}

        /// <summary>
        /// Flags is plain text in this class. Nothing here splits, parses or combines it; the value
        /// is stored as given, subject only to the length limit.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.String Flags
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Flags);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Flags].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Flags, Meta.Columns[SystemsMetadata.ColumnNames.Flags].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Flags, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Flags);
			}
		}

        /// <summary>
        /// Despite the name, this column is a string. Text such as "True" or "Y" is stored as it
        /// stands, and nothing in this class converts it to a bool or checks that it is one.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.String IsSequencial
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.IsSequencial);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.IsSequencial].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.IsSequencial, Meta.Columns[SystemsMetadata.ColumnNames.IsSequencial].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.IsSequencial, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.IsSequencial);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String Conflict
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Conflict);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Conflict].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Conflict, Meta.Columns[SystemsMetadata.ColumnNames.Conflict].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Conflict, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Conflict);
			}
		}

		/// <summary>
		/// A nullable DateTime passed to SetSystemDateTime with no range check and no time-zone
		/// conversion in this class. Its text form in esStrings depends on the current culture.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? DateAdded
		{
			get
			{
				return GetSystemDateTime(SystemsMetadata.ColumnNames.DateAdded);
			}
			set
			{
				if(SetSystemDateTime(SystemsMetadata.ColumnNames.DateAdded, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.DateAdded);
			}
		}

		/// <summary>
		/// Nothing in this class updates DateModified when other properties change. The value
		/// changes only when some caller assigns it directly or through SetProperty.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? DateModified
		{
			get
			{
				return GetSystemDateTime(SystemsMetadata.ColumnNames.DateModified);
			}
			set
			{
				if(SetSystemDateTime(SystemsMetadata.ColumnNames.DateModified, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.DateModified);
			}
		}

		/// <summary>
		/// Revision text is stored as given. No ordering, numbering or comparison against other
		/// revisions happens here; only the length limit applies.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String CurrentProjectRevision
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.CurrentProjectRevision);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.CurrentProjectRevision].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.CurrentProjectRevision, Meta.Columns[SystemsMetadata.ColumnNames.CurrentProjectRevision].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.CurrentProjectRevision, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.CurrentProjectRevision);
			}
		}

        /// <summary>
        /// User1 through User12 are twelve free-text columns with identical handling. Each one
        /// reads its own CharacterMaxLength from metadata, so their limits need not be equal.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User1
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User1);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User1].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User1, Meta.Columns[SystemsMetadata.ColumnNames.User1].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User1, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User1);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User2
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User2);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User2].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User2, Meta.Columns[SystemsMetadata.ColumnNames.User2].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User2, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User2);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User3
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User3);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User3].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User3, Meta.Columns[SystemsMetadata.ColumnNames.User3].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User3, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User3);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User4
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User4);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User4].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User4, Meta.Columns[SystemsMetadata.ColumnNames.User4].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User4, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User4);
			}
		}

		/// <summary>
		/// Like DateAdded, neither CreatedOn nor ModifiedOn is filled automatically by anything in
		/// this class. Callers assign them, either directly or through SetProperty.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return GetSystemDateTime(SystemsMetadata.ColumnNames.CreatedOn);
			}
			set
			{
				if(SetSystemDateTime(SystemsMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.CreatedOn);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return GetSystemDateTime(SystemsMetadata.ColumnNames.ModifiedOn);
			}
			set
			{
				if(SetSystemDateTime(SystemsMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.ModifiedOn);
			}
		}

        /// <summary>
        /// RepGUID is a second Guid column. Neither LoadByPrimaryKey path filters on it; both key
        /// lookups use SysNameGUID only.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return GetSystemGuid(SystemsMetadata.ColumnNames.RepGUID);
			}
			set
			{
				if(SetSystemGuid(SystemsMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.RepGUID);
			}
		}

        /// <summary>
        /// The address is stored as text. The only validation is the length limit, so this setter
        /// does not check whether the value is a well-formed address.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.String IPAddress
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.IPAddress);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.IPAddress].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.IPAddress, Meta.Columns[SystemsMetadata.ColumnNames.IPAddress].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.IPAddress, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.IPAddress);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.String SubnetMask
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.SubnetMask);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.SubnetMask].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.SubnetMask, Meta.Columns[SystemsMetadata.ColumnNames.SubnetMask].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.SubnetMask, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.SubnetMask);
			}
		}

        /// <summary>
        /// The value and its unit are separate text columns (PowerConsumption and
        /// PowerConsumptionUnit). No unit conversion happens here, and the numeric part is never
        /// parsed.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.String PowerConsumption
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.PowerConsumption);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.PowerConsumption].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.PowerConsumption, Meta.Columns[SystemsMetadata.ColumnNames.PowerConsumption].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.PowerConsumption, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.PowerConsumption);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String PowerConsumptionUnit
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.PowerConsumptionUnit);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.PowerConsumptionUnit].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.PowerConsumptionUnit, Meta.Columns[SystemsMetadata.ColumnNames.PowerConsumptionUnit].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.PowerConsumptionUnit, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.PowerConsumptionUnit);
			}
		}

		/// <summary>
		/// Weight and WeightUnit are split the same way as the power pair: both are free text with
		/// length limits, and nothing links or converts them.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Weight
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Weight);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Weight].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Weight, Meta.Columns[SystemsMetadata.ColumnNames.Weight].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Weight, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Weight);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String WeightUnit
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.WeightUnit);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.WeightUnit].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.WeightUnit, Meta.Columns[SystemsMetadata.ColumnNames.WeightUnit].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.WeightUnit, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.WeightUnit);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User5
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User5);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User5].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User5, Meta.Columns[SystemsMetadata.ColumnNames.User5].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User5, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User5);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User6
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User6);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User6].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User6, Meta.Columns[SystemsMetadata.ColumnNames.User6].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User6, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User6);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User7
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User7);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User7].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User7, Meta.Columns[SystemsMetadata.ColumnNames.User7].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User7, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User7);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User8
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User8);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User8].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User8, Meta.Columns[SystemsMetadata.ColumnNames.User8].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User8, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User8);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User9
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User9);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User9].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User9, Meta.Columns[SystemsMetadata.ColumnNames.User9].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User9, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User9);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User10
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User10);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User10].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User10, Meta.Columns[SystemsMetadata.ColumnNames.User10].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User10, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User10);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User11
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User11);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User11].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User11, Meta.Columns[SystemsMetadata.ColumnNames.User11].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User11, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User11);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.String User12
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.User12);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.User12].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.User12, Meta.Columns[SystemsMetadata.ColumnNames.User12].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.User12, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.User12);
			}
		}

        /// <summary>
        /// UserInt1 through UserInt12 are nullable Int32 columns with no range check beyond Int32
        /// itself. Text outside that range fails in the esStrings conversion before it reaches
        /// these setters.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt1
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt1);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt1, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt1);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt2
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt2);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt2, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt2);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt3
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt3);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt3, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt3);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt4
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt4);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt4, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt4);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt5
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt5);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt5, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt5);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt6
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt6);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt6, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt6);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt7
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt7);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt7, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt7);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt8
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt8);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt8, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt8);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt9
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt9);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt9, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt9);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt10
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt10);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt10, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt10);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt11
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt11);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt11, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt11);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt12
		{
			get
			{
				return GetSystemInt32(SystemsMetadata.ColumnNames.UserInt12);
			}
			set
			{
				if(SetSystemInt32(SystemsMetadata.ColumnNames.UserInt12, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt12);
			}
		}

        /// <summary>
        /// UserBool1 through UserBool12 are nullable bools, so null stays distinct from false both
        /// here and in the esStrings text form, where null reads as an empty string.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool1
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool1);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool1, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool1);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool2
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool2);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool2, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool2);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool3
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool3);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool3, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool3);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool4
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool4);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool4, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool4);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool5
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool5);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool5, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool5);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool6
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool6);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool6, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool6);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool7
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool7);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool7, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool7);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool8
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool8);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool8, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool8);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool9
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool9);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool9, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool9);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool10
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool10);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool10, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool10);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool11
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool11);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool11, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool11);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool12
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.UserBool12);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.UserBool12, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool12);
			}
		}

        /// <summary>
        /// A decimal, so the value is passed on exactly as given. No rounding and no latitude range
        /// check are applied in this class.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? GPSLat
		{
			get
			{
				return GetSystemDecimal(SystemsMetadata.ColumnNames.GPSLat);
			}
			set
			{
				if(SetSystemDecimal(SystemsMetadata.ColumnNames.GPSLat, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.GPSLat);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? GPSLon
		{
			get
			{
				return GetSystemDecimal(SystemsMetadata.ColumnNames.GPSLon);
			}
			set
			{
				if(SetSystemDecimal(SystemsMetadata.ColumnNames.GPSLon, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.GPSLon);
			}
		}

        [DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? GPSElevation
		{
			get
			{
				return GetSystemDecimal(SystemsMetadata.ColumnNames.GPSElevation);
			}
			set
			{
				if(SetSystemDecimal(SystemsMetadata.ColumnNames.GPSElevation, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.GPSElevation);
			}
		}

		/// <summary>
		/// A text companion to the decimal GPS fields. Nothing here keeps it consistent with
		/// GPSLat, GPSLon or GPSElevation, so the text and the numbers can disagree.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String GPSLocation
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.GPSLocation);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.GPSLocation].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.GPSLocation, Meta.Columns[SystemsMetadata.ColumnNames.GPSLocation].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.GPSLocation, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.GPSLocation);
			}
		}

        /// <summary>
        /// A nullable decimal handled like the GPS numbers. Its text form in esStrings keeps the
        /// decimal's scale, so trailing zeros survive a read.
        /// </summary>
        [DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? Btu
		{
			get
			{
				return GetSystemDecimal(SystemsMetadata.ColumnNames.Btu);
			}
			set
			{
				if(SetSystemDecimal(SystemsMetadata.ColumnNames.Btu, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Btu);
			}
		}

        /// <summary>
        /// Setting this nullable bool changes only the stored value. No code in this class deletes
        /// the row or filters on this flag.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? Deleted
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.Deleted);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.Deleted, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Deleted);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.String ModifiedBy
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.ModifiedBy);
			}
			set
			{
				if(value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.ModifiedBy].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.ModifiedBy, Meta.Columns[SystemsMetadata.ColumnNames.ModifiedBy].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.ModifiedBy, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.ModifiedBy);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.String CreatedBy
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.CreatedBy);
			}
			set
			{
				if(value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.CreatedBy].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.CreatedBy, Meta.Columns[SystemsMetadata.ColumnNames.CreatedBy].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.CreatedBy, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.CreatedBy);
			}
		}

        [DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? EndOfLife
		{
			get
			{
				return GetSystemBoolean(SystemsMetadata.ColumnNames.EndOfLife);
			}
			set
			{
				if(SetSystemBoolean(SystemsMetadata.ColumnNames.EndOfLife, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.EndOfLife);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Narrative
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Narrative);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Narrative].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Narrative, Meta.Columns[SystemsMetadata.ColumnNames.Narrative].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Narrative, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Narrative);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Vendor1
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Vendor1);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Vendor1].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Vendor1, Meta.Columns[SystemsMetadata.ColumnNames.Vendor1].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Vendor1, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Vendor1);
			}
		}

		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Vendor2
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Vendor2);
			}
			set
			{
                if (value != null && value.Length > Meta.Columns[SystemsMetadata.ColumnNames.Vendor2].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", SystemsMetadata.ColumnNames.Vendor2, Meta.Columns[SystemsMetadata.ColumnNames.Vendor2].CharacterMaxLength));

				if(SetSystemString(SystemsMetadata.ColumnNames.Vendor2, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Vendor2);
			}
		}

		/// <summary>
		/// Unlike every other string property in this class, this setter has no CharacterMaxLength
		/// check. A value of any length is passed straight to SetSystemString.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Status
		{
			get
			{
				return GetSystemString(SystemsMetadata.ColumnNames.Status);
			}
			set
			{
				if(SetSystemString(SystemsMetadata.ColumnNames.Status, value))
					OnPropertyChanged(SystemsMetadata.PropertyNames.Status);
			}
		}

       
        /// <summary>
        /// Applies each entry by calling SetProperty, in the order the dictionary enumerates its
        /// keys. The foreach casts each key to string, so a non-string key throws
        /// InvalidCastException. When an entry throws, the entries already applied stay applied.
        /// </summary>
        public override void SetProperties(IDictionary values)
		{
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
		}
        /// <summary>
        /// Routes a named value three ways. Names known to SystemsMetadata whose value is null or a
        /// string go through esStrings, which parses the text. Known names with other values go to
        /// the typed properties after an exact type-name check. Unknown names go to SetColumn if
        /// the entity has such a column, and otherwise throw.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            // FindByPropertyName matches property names, so callers must pass names of the kind
            // held in SystemsMetadata.PropertyNames. Anything else falls to the extra-column
            // branch at the end.
            if (SystemsMetadata.Meta().Columns.FindByPropertyName(name) != null)
            {
                // Null takes the string branch too. SetProperty("EquipID", null) becomes
                // str().EquipID = null, which sets entity.EquipID to null, so null clears any
                // known column whatever its type.
                if (value == null || value is System.String)
                {
                    // A string for a typed column is parsed by the matching esStrings setter. For
                    // example, SetProperty("EquipID", "42") runs Convert.ToInt32("42") and stores
                    // 42, while "4x2" throws FormatException from that conversion before anything
                    // is stored.
                    switch (name)
                    {
                        // A string here goes through Guid.Parse. Text that is not a Guid throws
                        // FormatException, and the key keeps its previous value.
                        case SystemsMetadata.PropertyNames.SysNameGUID:
                            this.str().SysNameGUID = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Sysname:
                            this.str().Sysname = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.SysNameMask:
                            this.str().SysNameMask = (string)value;
                            break;
                        // Convert.ToBoolean accepts "True" or "false" in any letter case. "1" and
                        // "yes" throw FormatException instead of being read as true.
                        case SystemsMetadata.PropertyNames.Available:
                            this.str().Available = (string)value;
                            break;
                        // EquipID text is parsed under the current culture. "42" stores 42, and
                        // "2147483648" is one past Int32.MaxValue, so it throws OverflowException.
                        case SystemsMetadata.PropertyNames.EquipID:
                            this.str().EquipID = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Location:
                            this.str().Location = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Elevation:
                            this.str().Elevation = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Alias:
                            this.str().Alias = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Ag:
                            this.str().Ag = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Manufacturer:
                            this.str().Manufacturer = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.EquipmentName:
                            this.str().EquipmentName = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Flags:
                            this.str().Flags = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.IsSequencial:
                            this.str().IsSequencial = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Conflict:
                            this.str().Conflict = (string)value;
                            break;
                        // Text is parsed with Convert.ToDateTime under the current culture. A
                        // string with day and month in one order can be read with them swapped, or
                        // be rejected, when the process runs under a culture that orders them the
                        // other way.
                        case SystemsMetadata.PropertyNames.DateAdded:
                            this.str().DateAdded = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.DateModified:
                            this.str().DateModified = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.CurrentProjectRevision:
                            this.str().CurrentProjectRevision = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User1:
                            this.str().User1 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User2:
                            this.str().User2 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User3:
                            this.str().User3 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User4:
                            this.str().User4 = (string)value;
                            break;
                        // CreatedOn text follows the same culture-bound parsing as DateAdded.
                        // Passing a real DateTime instead reaches the typed branch and avoids
                        // parsing altogether.
                        case SystemsMetadata.PropertyNames.CreatedOn:
                            this.str().CreatedOn = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.ModifiedOn:
                            this.str().ModifiedOn = (string)value;
                            break;
                        // RepGUID text is parsed by Guid.Parse. Empty text clears the column
                        // rather than storing Guid.Empty, because the wrapper maps empty to null.
                        case SystemsMetadata.PropertyNames.RepGUID:
                            this.str().RepGUID = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.IPAddress:
                            this.str().IPAddress = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.SubnetMask:
                            this.str().SubnetMask = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.PowerConsumption:
                            this.str().PowerConsumption = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.PowerConsumptionUnit:
                            this.str().PowerConsumptionUnit = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Weight:
                            this.str().Weight = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.WeightUnit:
                            this.str().WeightUnit = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User5:
                            this.str().User5 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User6:
                            this.str().User6 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User7:
                            this.str().User7 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User8:
                            this.str().User8 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User9:
                            this.str().User9 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User10:
                            this.str().User10 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User11:
                            this.str().User11 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.User12:
                            this.str().User12 = (string)value;
                            break;
                        // Integer text beyond Int32 range, such as "3000000000", throws
                        // OverflowException from Convert.ToInt32 and leaves UserInt1 unchanged.
                        case SystemsMetadata.PropertyNames.UserInt1:
                            this.str().UserInt1 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt2:
                            this.str().UserInt2 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt3:
                            this.str().UserInt3 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt4:
                            this.str().UserInt4 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt5:
                            this.str().UserInt5 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt6:
                            this.str().UserInt6 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt7:
                            this.str().UserInt7 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt8:
                            this.str().UserInt8 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt9:
                            this.str().UserInt9 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt10:
                            this.str().UserInt10 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt11:
                            this.str().UserInt11 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserInt12:
                            this.str().UserInt12 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool1:
                            this.str().UserBool1 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool2:
                            this.str().UserBool2 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool3:
                            this.str().UserBool3 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool4:
                            this.str().UserBool4 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool5:
                            this.str().UserBool5 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool6:
                            this.str().UserBool6 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool7:
                            this.str().UserBool7 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool8:
                            this.str().UserBool8 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool9:
                            this.str().UserBool9 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool10:
                            this.str().UserBool10 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool11:
                            this.str().UserBool11 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.UserBool12:
                            this.str().UserBool12 = (string)value;
                            break;
                        // Convert.ToDecimal uses the current culture's separators. "12.5" is 12.5
                        // under en-US, but under de-DE the "." is a group separator, so the same
                        // text parses as 125.
                        case SystemsMetadata.PropertyNames.GPSLat:
                            this.str().GPSLat = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.GPSLon:
                            this.str().GPSLon = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.GPSElevation:
                            this.str().GPSElevation = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.GPSLocation:
                            this.str().GPSLocation = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Btu:
                            this.str().Btu = (string)value;
                            break;
                        // The text "False" stores false rather than null. Only null or empty text
                        // leaves the flag unset.
                        case SystemsMetadata.PropertyNames.Deleted:
                            this.str().Deleted = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.ModifiedBy:
                            this.str().ModifiedBy = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.CreatedBy:
                            this.str().CreatedBy = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.EndOfLife:
                            this.str().EndOfLife = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Narrative:
                            this.str().Narrative = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Vendor1:
                            this.str().Vendor1 = (string)value;
                            break;
                        case SystemsMetadata.PropertyNames.Vendor2:
                            this.str().Vendor2 = (string)value;
                            break;
                        // Status has no length check on its typed setter, so text of any length
                        // reaches the entity through this case.
                        case SystemsMetadata.PropertyNames.Status:
                            this.str().Status = (string)value;
                            break;
                    }
                }
                else
                {
                    // Non-null, non-string values land here, and only columns with non-string
                    // types have cases. A boxed int passed for Sysname, for instance, matches no
                    // case and is ignored without error or event.
                    switch (name)
                    {
                        case SystemsMetadata.PropertyNames.SysNameGUID:
                            // The test compares the runtime type's full name exactly, so only a
                            // boxed Guid passes. On failure the assignment is skipped, yet the
                            // OnPropertyChanged call on the next line still runs.
                            if (value == null || value.GetType().ToString() == "System.Guid")
                                this.SysNameGUID = (System.Guid?)value;
                            // This runs whether or not the assignment happened. When it did
                            // happen, the typed setter may already have raised the same event, so
                            // listeners can see it twice for one call.
                            OnPropertyChanged(SystemsMetadata.PropertyNames.SysNameGUID);
                            break;
                        case SystemsMetadata.PropertyNames.Available:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.Available = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.Available);
                            break;
                        case SystemsMetadata.PropertyNames.EquipID:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.EquipID = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.EquipID);
                            break;
                        // Only an actual DateTime passes. A DateTimeOffset reports a different
                        // type name, so it is not stored here.
                        case SystemsMetadata.PropertyNames.DateAdded:
                            if (value == null || value.GetType().ToString() == "System.DateTime")
                                this.DateAdded = (System.DateTime?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.DateAdded);
                            break;
                        case SystemsMetadata.PropertyNames.DateModified:
                            if (value == null || value.GetType().ToString() == "System.DateTime")
                                this.DateModified = (System.DateTime?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.DateModified);
                            break;
                        case SystemsMetadata.PropertyNames.CreatedOn:
                            if (value == null || value.GetType().ToString() == "System.DateTime")
                                this.CreatedOn = (System.DateTime?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.CreatedOn);
                            break;
                        case SystemsMetadata.PropertyNames.ModifiedOn:
                            if (value == null || value.GetType().ToString() == "System.DateTime")
                                this.ModifiedOn = (System.DateTime?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.ModifiedOn);
                            break;
                        // RepGUID accepts a boxed Guid only. Text forms of a Guid were already
                        // handled by the string branch through Guid.Parse.
                        case SystemsMetadata.PropertyNames.RepGUID:
                            if (value == null || value.GetType().ToString() == "System.Guid")
                                this.RepGUID = (System.Guid?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.RepGUID);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt1:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt1 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt1);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt2:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt2 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt2);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt3:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt3 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt3);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt4:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt4 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt4);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt5:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt5 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt5);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt6:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt6 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt6);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt7:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt7 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt7);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt8:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt8 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt8);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt9:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt9 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt9);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt10:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt10 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt10);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt11:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt11 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt11);
                            break;
                        case SystemsMetadata.PropertyNames.UserInt12:
                            if (value == null || value.GetType().ToString() == "System.Int32")
                                this.UserInt12 = (System.Int32?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserInt12);
                            break;
                        // A boxed bool passes. An int 0 or 1 reports System.Int32, so it leaves
                        // UserBool1 unchanged while still raising the event.
                        case SystemsMetadata.PropertyNames.UserBool1:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool1 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool1);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool2:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool2 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool2);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool3:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool3 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool3);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool4:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool4 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool4);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool5:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool5 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool5);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool6:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool6 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool6);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool7:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool7 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool7);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool8:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool8 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool8);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool9:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool9 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool9);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool10:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool10 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool10);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool11:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool11 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool11);
                            break;
                        case SystemsMetadata.PropertyNames.UserBool12:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.UserBool12 = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.UserBool12);
                            break;
                        // A double such as 12.5 reports System.Double, not System.Decimal, so it
                        // is dropped here. Pass 12.5m, or the string "12.5", to have it stored.
                        case SystemsMetadata.PropertyNames.GPSLat:
                            if (value == null || value.GetType().ToString() == "System.Decimal")
                                this.GPSLat = (System.Decimal?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.GPSLat);
                            break;
                        case SystemsMetadata.PropertyNames.GPSLon:
                            if (value == null || value.GetType().ToString() == "System.Decimal")
                                this.GPSLon = (System.Decimal?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.GPSLon);
                            break;
                        case SystemsMetadata.PropertyNames.GPSElevation:
                            if (value == null || value.GetType().ToString() == "System.Decimal")
                                this.GPSElevation = (System.Decimal?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.GPSElevation);
                            break;
                        // Btu takes the same decimal-only test as the GPS numbers. A float or an
                        // int is not converted, so it leaves the stored value as it was.
                        case SystemsMetadata.PropertyNames.Btu:
                            if (value == null || value.GetType().ToString() == "System.Decimal")
                                this.Btu = (System.Decimal?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.Btu);
                            break;
                        case SystemsMetadata.PropertyNames.Deleted:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.Deleted = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.Deleted);
                            break;
                        // EndOfLife is the last typed case. Any known property missing from this
                        // switch, such as the string columns, silently ignores a non-string value.
                        case SystemsMetadata.PropertyNames.EndOfLife:
                            if (value == null || value.GetType().ToString() == "System.Boolean")
                                this.EndOfLife = (System.Boolean?)value;
                            OnPropertyChanged(SystemsMetadata.PropertyNames.EndOfLife);
                            break;
                    }
                }
            }
            else
            {
                // Names absent from SystemsMetadata can still be set when the entity holds a
                // column of that name, through SetColumn, with no conversion or length check in
                // this class. Otherwise a plain Exception naming the property is thrown.
                if (this.ContainsColumn(name))
                    this.SetColumn(name, value);
                else
                    throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

	    /// <summary>
	    /// Returns one esStrings wrapper per entity, created on first use and reused afterwards.
	    /// Because the field is [NonSerialized], a deserialized entity builds a new wrapper on its
	    /// next call. The wrapper holds no values of its own.
	    /// </summary>
	    public esStrings str()
        {
            if (esstrings == null)
            {
                esstrings = new esStrings(this);
            }

            return (esstrings);
        }	

		/// <summary>
		/// Supplies the column metadata read by every length check above, namely whatever
		/// SystemsMetadata.Meta() returns. Changing a column's CharacterMaxLength there changes
		/// what these setters accept.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return SystemsMetadata.Meta(); }
		}
		
		
		/// <summary>
		/// Creates a SystemsQuery on first access and wires it through InitQuery. After
		/// Load(SystemsQuery) or LoadByPrimaryKeyDynamic, it returns the query that was loaded
		/// instead of a new one.
		/// </summary>
		public SystemsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SystemsQuery();
					// Skipping this call would leave the new query without OnQueryLoaded as its
					// load delegate, and possibly without a connection.
					this.InitQuery(this.query);
				}
					
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any stored query with the caller's, initializes it, and then loads it through
		/// the Query property. Because the field was just set, the getter returns this same query
		/// and creates no other.
		/// </summary>
		public bool Load(SystemsQuery query)
		{
			this.query = query;
			// InitQuery runs here because the Query getter initializes only the queries it creates
			// itself, not ones handed in by a caller.
			this.InitQuery(query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Binds a query to this entity. The load delegate is set to OnQueryLoaded, and the
		/// connection is borrowed from the entity only when the query has none of its own.
		/// </summary>
		protected void InitQuery(SystemsQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
	
			// A connection already set on the query is kept, so a caller can aim one query at a
			// different connection from the entity's.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;		
		}

		/// <summary>
		/// Cache for str(). It is skipped by binary serialization and is null again after
		/// deserialization until str() recreates it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Set by Load(SystemsQuery) or created by the Query getter. [IgnoreDataMember] keeps it
		/// out of DataContract output.
		/// </summary>
		[IgnoreDataMember]
		private SystemsQuery query;
		#region String Properties
		
		/// <summary>
		/// Presents every column as a string. Getters turn null into an empty string and format
		/// other values with Convert.ToString. Setters turn null or empty text into null, and
		/// otherwise parse it with Convert or Guid.Parse before assigning the typed property, which
		/// then applies its own length check and change notification.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Stores the entity that the wrapper reads and writes. Every property below delegates
			/// to it, so the wrapper always reflects changes made directly on the entity.
			/// </summary>
			public esStrings(esSystems entity)
			{
				this.entity = entity;
			}
			/// <summary>
			/// Convert.ToString formats a Guid in its 36-character hyphenated form, which
			/// Guid.Parse in the setter reads back, so the text round-trips.
			/// </summary>
			public System.String SysNameGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.SysNameGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    // Null and empty text both clear the key. Whitespace such as " " is neither,
                    // so it reaches Guid.Parse and throws FormatException.
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.SysNameGUID = null;
					else
						entity.SysNameGUID = new System.Nullable<System.Guid>(System.Guid.Parse(value));
				}
			}
			/// <summary>
			/// For string columns the conversion is an identity. The only effect of going through
			/// the wrapper is that empty text is stored as null rather than as an empty string.
			/// </summary>
			public System.String Sysname
			{
				get
				{
					System.String data = entity.Sysname;
					// A stored empty string and a stored null both read back as an empty string
					// here, so a caller using this getter cannot tell them apart.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Sysname = null;
					else
						entity.Sysname = System.Convert.ToString(value);
				}
			}
			public System.String SysNameMask
			{
				get
				{
					System.String data = entity.SysNameMask;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.SysNameMask = null;
					else
						entity.SysNameMask = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// The getter yields "True" or "False" from Convert.ToString(bool), and the setter's
			/// Convert.ToBoolean reads those back in any letter case. "1", "0" and "yes" throw
			/// FormatException.
			/// </summary>
			public System.String Available
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Available;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Available = null;
					else
						entity.Available = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			/// <summary>
			/// Convert.ToInt32 uses the current culture and rejects fractions. "12" gives 12,
			/// "12.0" throws FormatException, and "2147483648" throws OverflowException.
			/// </summary>
			public System.String EquipID
			{
				get
				{
					System.Nullable<System.Int32> data = entity.EquipID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.EquipID = null;
					else
						entity.EquipID = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String Location
			{
				get
				{
					System.String data = entity.Location;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Location = null;
					else
						entity.Location = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// Because Elevation is text, a value of spaces is stored as it is. Only exactly empty
			/// or null text becomes null.
			/// </summary>
			public System.String Elevation
			{
				get
				{
					System.String data = entity.Elevation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Elevation = null;
					else
						entity.Elevation = System.Convert.ToString(value);
				}
			}
			public System.String Alias
			{
				get
				{
					System.String data = entity.Alias;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Alias = null;
					else
						entity.Alias = System.Convert.ToString(value);
				}
			}
			public System.String Ag
			{
				get
				{
					System.String data = entity.Ag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Ag = null;
					else
						entity.Ag = System.Convert.ToString(value);
				}
			}
			public System.String Manufacturer
			{
				get
				{
					System.String data = entity.Manufacturer;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Manufacturer = null;
					else
						entity.Manufacturer = System.Convert.ToString(value);
				}
			}
			public System.String EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.EquipmentName = null;
					else
						entity.EquipmentName = System.Convert.ToString(value);
				}
			}
			public System.String Flags
			{
				get
				{
					System.String data = entity.Flags;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Flags = null;
					else
						entity.Flags = System.Convert.ToString(value);
				}
			}
			public System.String IsSequencial
			{
				get
				{
					System.String data = entity.IsSequencial;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.IsSequencial = null;
					else
						entity.IsSequencial = System.Convert.ToString(value);
				}
			}
			public System.String Conflict
			{
				get
				{
					System.String data = entity.Conflict;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Conflict = null;
					else
						entity.Conflict = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// The getter formats with the current culture and the setter parses with it too. A
			/// value round-trips within one culture, but text written under one culture may fail or
			/// be misread under another.
			/// </summary>
			public System.String DateAdded
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateAdded;
					// Convert.ToString on a DateTime uses the general format, which has no
					// fractional seconds. Reading the value here and writing it back through the
					// setter therefore drops milliseconds.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.DateAdded = null;
					else
						entity.DateAdded = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			public System.String DateModified
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateModified;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.DateModified = null;
					else
						entity.DateModified = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.CurrentProjectRevision = null;
					else
						entity.CurrentProjectRevision = System.Convert.ToString(value);
				}
			}
			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User1 = null;
					else
						entity.User1 = System.Convert.ToString(value);
				}
			}
			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User2 = null;
					else
						entity.User2 = System.Convert.ToString(value);
				}
			}
			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User3 = null;
					else
						entity.User3 = System.Convert.ToString(value);
				}
			}
			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User4 = null;
					else
						entity.User4 = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// Parsing follows DateAdded. Text holding only a time, such as "10:30", is given
			/// today's date by Convert.ToDateTime.
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = new System.Nullable<System.DateTime>(System.Convert.ToDateTime(value));
				}
			}
			/// <summary>
			/// Parses like SysNameGUID. Guid.Parse also accepts braces or 32 digits without
			/// hyphens, but the getter always writes the hyphenated form.
			/// </summary>
			public System.String RepGUID
			{
				get
				{
					System.Nullable<System.Guid> data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Nullable<System.Guid>(System.Guid.Parse(value));
				}
			}
			/// <summary>
			/// No address parsing happens. The text is passed on unchanged, apart from empty text
			/// becoming null.
			/// </summary>
			public System.String IPAddress
			{
				get
				{
					System.String data = entity.IPAddress;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.IPAddress = null;
					else
						entity.IPAddress = System.Convert.ToString(value);
				}
			}
			public System.String SubnetMask
			{
				get
				{
					System.String data = entity.SubnetMask;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.SubnetMask = null;
					else
						entity.SubnetMask = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// The text goes to the typed setter unchanged, so its length limit still applies. A
			/// value that is too long throws ArgumentOutOfRangeException from there.
			/// </summary>
			public System.String PowerConsumption
			{
				get
				{
					System.String data = entity.PowerConsumption;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.PowerConsumption = null;
					else
						entity.PowerConsumption = System.Convert.ToString(value);
				}
			}
			public System.String PowerConsumptionUnit
			{
				get
				{
					System.String data = entity.PowerConsumptionUnit;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.PowerConsumptionUnit = null;
					else
						entity.PowerConsumptionUnit = System.Convert.ToString(value);
				}
			}
			public System.String Weight
			{
				get
				{
					System.String data = entity.Weight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Weight = null;
					else
						entity.Weight = System.Convert.ToString(value);
				}
			}
			public System.String WeightUnit
			{
				get
				{
					System.String data = entity.WeightUnit;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.WeightUnit = null;
					else
						entity.WeightUnit = System.Convert.ToString(value);
				}
			}
			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User5 = null;
					else
						entity.User5 = System.Convert.ToString(value);
				}
			}
			public System.String User6
			{
				get
				{
					System.String data = entity.User6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User6 = null;
					else
						entity.User6 = System.Convert.ToString(value);
				}
			}
			public System.String User7
			{
				get
				{
					System.String data = entity.User7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User7 = null;
					else
						entity.User7 = System.Convert.ToString(value);
				}
			}
			public System.String User8
			{
				get
				{
					System.String data = entity.User8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User8 = null;
					else
						entity.User8 = System.Convert.ToString(value);
				}
			}
			public System.String User9
			{
				get
				{
					System.String data = entity.User9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User9 = null;
					else
						entity.User9 = System.Convert.ToString(value);
				}
			}
			public System.String User10
			{
				get
				{
					System.String data = entity.User10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User10 = null;
					else
						entity.User10 = System.Convert.ToString(value);
				}
			}
			public System.String User11
			{
				get
				{
					System.String data = entity.User11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User11 = null;
					else
						entity.User11 = System.Convert.ToString(value);
				}
			}
			public System.String User12
			{
				get
				{
					System.String data = entity.User12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.User12 = null;
					else
						entity.User12 = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// "-5" stores -5 and reads back as "-5". Convert.ToInt32 allows leading and trailing
			/// spaces, so " 7 " stores 7.
			/// </summary>
			public System.String UserInt1
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt1 = null;
					else
						entity.UserInt1 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt2
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt2 = null;
					else
						entity.UserInt2 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt3
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt3 = null;
					else
						entity.UserInt3 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt4
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt4 = null;
					else
						entity.UserInt4 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt5
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt5 = null;
					else
						entity.UserInt5 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt6
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt6 = null;
					else
						entity.UserInt6 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt7
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt7 = null;
					else
						entity.UserInt7 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt8
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt8 = null;
					else
						entity.UserInt8 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt9
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt9 = null;
					else
						entity.UserInt9 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt10
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt10 = null;
					else
						entity.UserInt10 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt11
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt11 = null;
					else
						entity.UserInt11 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			public System.String UserInt12
			{
				get
				{
					System.Nullable<System.Int32> data = entity.UserInt12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserInt12 = null;
					else
						entity.UserInt12 = new System.Nullable<System.Int32>(System.Convert.ToInt32(value));
				}
			}
			/// <summary>
			/// Convert.ToBoolean trims surrounding whitespace, so " true " stores true. A string of
			/// spaces only is not empty, so it reaches the parse and throws FormatException.
			/// </summary>
			public System.String UserBool1
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool1 = null;
					else
						entity.UserBool1 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool2
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool2 = null;
					else
						entity.UserBool2 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool3
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool3 = null;
					else
						entity.UserBool3 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool4
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool4 = null;
					else
						entity.UserBool4 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool5
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool5 = null;
					else
						entity.UserBool5 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool6
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool6 = null;
					else
						entity.UserBool6 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool7
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool7 = null;
					else
						entity.UserBool7 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool8
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool8 = null;
					else
						entity.UserBool8 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool9
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool9 = null;
					else
						entity.UserBool9 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool10
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool10 = null;
					else
						entity.UserBool10 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool11
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool11 = null;
					else
						entity.UserBool11 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String UserBool12
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.UserBool12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.UserBool12 = null;
					else
						entity.UserBool12 = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			/// <summary>
			/// Formatting and parsing both use the current culture. Under a culture with a comma
			/// decimal separator, 12.5 reads out as "12,5" and parses back correctly in that same
			/// culture.
			/// </summary>
			public System.String GPSLat
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSLat;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.GPSLat = null;
					else
						entity.GPSLat = new System.Nullable<System.Decimal>(System.Convert.ToDecimal(value));
				}
			}
			public System.String GPSLon
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSLon;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.GPSLon = null;
					else
						entity.GPSLon = new System.Nullable<System.Decimal>(System.Convert.ToDecimal(value));
				}
			}
			/// <summary>
			/// Convert.ToDecimal accepts group separators and rejects exponent notation. Under
			/// en-US, "1,250" stores 1250 and "1e3" throws FormatException.
			/// </summary>
			public System.String GPSElevation
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSElevation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.GPSElevation = null;
					else
						entity.GPSElevation = new System.Nullable<System.Decimal>(System.Convert.ToDecimal(value));
				}
			}
			public System.String GPSLocation
			{
				get
				{
					System.String data = entity.GPSLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.GPSLocation = null;
					else
						entity.GPSLocation = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// A decimal keeps its scale, so "0.10" parses to a value that Convert.ToString writes
			/// back as "0.10", trailing zero included.
			/// </summary>
			public System.String Btu
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.Btu;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Btu = null;
					else
						entity.Btu = new System.Nullable<System.Decimal>(System.Convert.ToDecimal(value));
				}
			}
			/// <summary>
			/// Setting "False" stores false rather than null, so a cleared flag and an unset one
			/// stay distinct.
			/// </summary>
			public System.String Deleted
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.Deleted;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Deleted = null;
					else
						entity.Deleted = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String ModifiedBy
			{
				get
				{
					System.String data = entity.ModifiedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = System.Convert.ToString(value);
				}
			}
			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.CreatedBy = null;
					else
						entity.CreatedBy = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// Same bool conversion as Deleted. The getter's "True" or "False" is accepted back by
			/// the setter without change.
			/// </summary>
			public System.String EndOfLife
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.EndOfLife;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.EndOfLife = null;
					else
						entity.EndOfLife = new System.Nullable<System.Boolean>(System.Convert.ToBoolean(value));
				}
			}
			public System.String Narrative
			{
				get
				{
					System.String data = entity.Narrative;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Narrative = null;
					else
						entity.Narrative = System.Convert.ToString(value);
				}
			}
			public System.String Vendor1
			{
				get
				{
					System.String data = entity.Vendor1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Vendor1 = null;
					else
						entity.Vendor1 = System.Convert.ToString(value);
				}
			}
			public System.String Vendor2
			{
				get
				{
					System.String data = entity.Vendor2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Vendor2 = null;
					else
						entity.Vendor2 = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// This path sets no length limit either, since the typed Status setter has none. Long
			/// text passes through the wrapper unchanged.
			/// </summary>
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
                    if(value == null || value.Length == 0 || value == System.String.Empty)
						entity.Status = null;
					else
						entity.Status = System.Convert.ToString(value);
				}
			}
						
			/// <summary>
			/// Back-reference set once by the constructor; it is the wrapper's only state.
			/// </summary>
			private esSystems entity;
		}
		#endregion
	}
}
