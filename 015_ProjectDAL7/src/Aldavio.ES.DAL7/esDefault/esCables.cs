/*
 * Maps one row of the Cables table onto an EntitySpaces entity. Each column is a nullable typed
 * property that reads and writes the row through the EntityBase GetSystemX and SetSystemX helpers.
 * Most string setters first check the length against the column metadata, and a setter raises a
 * change notification only when the base setter returns true. A row is loaded by its GUID key,
 * either through a CablesQuery built at run time or through the stored procedure named by
 * es.spLoadByPrimaryKey. SetProperty assigns by name: null and text go through the nested
 * esStrings view, which parses text into the typed properties, and other values go straight to the
 * typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The class is abstract, so callers use a concrete subclass while this layer holds the column
	/// mapping. Serializable and DataContract let both the binary formatter and the data contract
	/// serializer handle the entity. Each column property below carries DataMember with
	/// EmitDefaultValue=false, so a property whose value is null is left out of data contract
	/// output rather than written as an empty element.
	/// </summary>
	[Serializable, DataContract]
	abstract public class esCables : EntityBase
	{
		/// <summary>
		/// Holds the cached parent Circuits object for this cable's CktID. The CktID setter sets it
		/// to null whenever that key changes, so a parent cached for one key is not kept after the
		/// key moves on. An accessible identifier that begins with an underscore is not
		/// CLS-compliant, and the attribute declares that explicitly.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Circuits _UpToCircuitsByCktID;
		
		/// <summary>
		/// The string view of this entity, created on the first call to str() and reused after
		/// that. NonSerialized keeps it out of binary serialization. After deserialization the
		/// field is null and str() builds a new view, which is safe because the view holds no state
		/// beyond its reference back to this entity.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Holds the query used by the last Load(CablesQuery), or the one the Query getter created
		/// on demand. IgnoreDataMember keeps the query and its connection out of data contract
		/// output. Load(CablesQuery) overwrites it, so Query afterwards returns the query that ran
		/// most recently.
		/// </summary>
		[IgnoreDataMember]
		private CablesQuery query;
		
		/// <summary>
		/// Does no setup of its own. Row storage and connection come from EntityBase, and metadata
		/// comes from the overridden Meta property. A new instance therefore holds no loaded row
		/// until one of the Load methods runs.
		/// </summary>
		public esCables()
		{
		}
		
	#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="cableGUID"></param>
		/// <returns>Returns true upon success, false upon failure or it doesn't exist.</returns>
		public virtual bool LoadByPrimaryKey(System.Guid cableGUID)
		{
			// Chooses the loading path from the connection configured for this entity. DynamicSQL
			// builds a WHERE clause at run time; every other access type goes to the stored
			// procedure path. Both paths return the Load result, so false means either a failure
			// or no row with that GUID.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableGUID);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="sqlAccessType"></param>
		/// <param name="cableGUID"></param>
		/// <returns>Returns true upon success, false upon failure or it doesn't exist.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid cableGUID)
		{
			// Uses the same dispatch as the overload above, but the caller's sqlAccessType
			// replaces the connection setting for this one call. The connection's own
			// SqlAccessType is neither read nor changed here. Any value other than DynamicSQL
			// sends the call to the stored procedure.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(cableGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(cableGUID);
		}
		
		/// <summary>
		/// @for internal framework use only.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid cableGUID)
		{
			// A new query is built on every call, so filters from an earlier load do not pile onto
			// this one. The local name hides the query field; Load below is what stores this
			// object into that field.
			CablesQuery query = new CablesQuery();
			// The overloaded == on the query column builds an equality condition for the generated
			// SQL rather than comparing two values in C#. The result is a filter on the primary
			// key, which matches at most one row.
			query.Where(query.CableGUID == cableGUID);
			// Load(CablesQuery) stores the query in the field, then wires its load callback and
			// connection through InitQuery, then runs it. The bool it returns is the result of
			// this method.
			return Load(query);
		}
		
		/// <summary>
		/// @for internal framework use only.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid cableGUID)
		{
			// The parameter collection for the stored procedure call. It holds only the key,
			// because the procedure is looked up by primary key alone.
			esParameters parms = new esParameters();
			// The name must match the procedure's parameter exactly; any other spelling leaves the
			// procedure without its key argument.
			parms.Add("CableGUID",cableGUID);
			// Runs the procedure whose name es.spLoadByPrimaryKey supplies, using the base Load
			// overload instead of Load(CablesQuery). On this path the query field is not touched,
			// so Query keeps whatever it held before the call.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
    
		#region Properties
	
		/// <summary>
		/// Maps to Cables.CableGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? CableGUID
		{
			get
			{
				// Reads the value through the base helper, keyed by the column name from
				// CablesMetadata. The nullable Guid? lets a NULL column come back as null instead
				// of Guid.Empty.
				return base.GetSystemGuid(CablesMetadata.ColumnNames.CableGUID);
			}
			
			set
			{
				// Whether a notification is raised depends on the bool the base setter returns:
				// true calls OnPropertyChanged with the property name, and false skips it. The
				// store uses the ColumnNames key and the notification uses the PropertyNames key;
				// the two come from separate CablesMetadata tables.
				if(base.SetSystemGuid(CablesMetadata.ColumnNames.CableGUID, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CableGUID);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CableID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? CableID
		{
			get
			{
				// CableID is an Int32? column that is separate from the GUID key; LoadByPrimaryKey
				// never filters on it.
				return base.GetSystemInt32(CablesMetadata.ColumnNames.CableID);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.CableID, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CableID);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CableTypeManu
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CableTypeManu
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CableTypeManu);
			}
			
			set
			{
				// A string longer than the column's CharacterMaxLength is rejected before anything
				// is stored, so the old value stays in place when the check fails. If the metadata
				// gave 50, a 50-character value would pass and a 51-character one would throw
				// ArgumentOutOfRangeException. When value is null, the && stops before Length is
				// read, so null never throws here.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableTypeManu].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CableTypeManu, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableTypeManu].CharacterMaxLength));
								
				// Runs only after the length check passes. The store and the notification then
				// follow the same true/false rule as the non-string properties.
				if(base.SetSystemString(CablesMetadata.ColumnNames.CableTypeManu, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CableTypeManu);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CableType
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CableType
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CableType);
			}
			
			set
			{
				// Uses the same limit rule as CableTypeManu, but the limit comes from CableType's
				// own metadata entry, so the two columns can have different maximum lengths.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableType].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CableType, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableType].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CableType, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CableType);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CableNoPrefix
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CableNoPrefix
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CableNoPrefix);
			}
			
			set
			{
				// An empty string has Length 0, so it always passes and is stored as an empty
				// string by this setter. The esStrings view differs: it turns empty input into
				// null before it reaches this setter.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableNoPrefix].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CableNoPrefix, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableNoPrefix].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CableNoPrefix, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CableNoPrefix);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CableMask
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CableMask
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CableMask);
			}
			
			set
			{
				// The metadata lookup runs on every assignment rather than once at start-up, so
				// the limit always follows what CablesMetadata.Meta() reports at that moment.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableMask].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CableMask, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableMask].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CableMask, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CableMask);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CableNo
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CableNo
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CableNo);
			}
			
			set
			{
				// Length counts UTF-16 code units, so a character outside the Basic Multilingual
				// Plane counts as two toward the limit. With a limit of 10, five such characters
				// already fill the column.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableNo].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CableNo, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableNo].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CableNo, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CableNo);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CableNoSuffix
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CableNoSuffix
		{
			get
			{
				// Returns the stored string as it is, with no trimming and no default. A NULL
				// column reads as null here and as an empty string only through str().
				return base.GetSystemString(CablesMetadata.ColumnNames.CableNoSuffix);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableNoSuffix].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CableNoSuffix, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CableNoSuffix].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CableNoSuffix, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CableNoSuffix);
			}
		}
		
		/// <summary>
		/// Maps to Cables.SRCSys
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String SRCSys
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.SRCSys);
			}
			
			set
			{
				// An ArgumentOutOfRangeException thrown here goes straight to the caller. When the
				// assignment comes through SetProperty, the exception leaves SetProperty and stops
				// SetProperties at that key, and keys handled earlier stay applied.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCSys].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.SRCSys, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCSys].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.SRCSys, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.SRCSys);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DestSys
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String DestSys
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.DestSys);
			}
			
			set
			{
				// String columns have no case in SetProperty's typed branch, so DestSys can be set
				// by name only with text or null.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestSys].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.DestSys, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestSys].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.DestSys, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DestSys);
			}
		}
		
		/// <summary>
		/// Maps to Cables.SRCPin
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String SRCPin
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.SRCPin);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCPin].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.SRCPin, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCPin].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.SRCPin, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.SRCPin);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DestPin
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String DestPin
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.DestPin);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestPin].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.DestPin, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestPin].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.DestPin, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DestPin);
			}
		}
		
		/// <summary>
		/// Maps to Cables.SRCLoc
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String SRCLoc
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.SRCLoc);
			}
			
			set
			{
				// As in every bounded string setter, the null test comes first in the condition.
				// Swapping the two operands would make a null assignment throw
				// NullReferenceException instead of clearing the column.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCLoc].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.SRCLoc, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCLoc].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.SRCLoc, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.SRCLoc);
			}
		}
		
		/// <summary>
		/// Maps to Cables.SRCEl
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String SRCEl
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.SRCEl);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCEl].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.SRCEl, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCEl].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.SRCEl, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.SRCEl);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DestLoc
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String DestLoc
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.DestLoc);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestLoc].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.DestLoc, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestLoc].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.DestLoc, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DestLoc);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DestEl
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String DestEl
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.DestEl);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestEl].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.DestEl, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestEl].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.DestEl, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DestEl);
			}
		}
		
		/// <summary>
		/// Maps to Cables.SRCConn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String SRCConn
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.SRCConn);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCConn].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.SRCConn, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCConn].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.SRCConn, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.SRCConn);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DestConn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String DestConn
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.DestConn);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestConn].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.DestConn, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DestConn].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.DestConn, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DestConn);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Integrator
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Integrator
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.Integrator);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Integrator].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.Integrator, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Integrator].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.Integrator, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Integrator);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Sheet
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Sheet
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.Sheet);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Sheet].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.Sheet, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Sheet].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.Sheet, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Sheet);
			}
		}
		
		/// <summary>
		/// Maps to Cables.SRCAlias
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String SRCAlias
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.SRCAlias);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCAlias].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.SRCAlias, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCAlias].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.SRCAlias, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.SRCAlias);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DSTAlias
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String DSTAlias
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.DSTAlias);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DSTAlias].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.DSTAlias, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DSTAlias].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.DSTAlias, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DSTAlias);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Available
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? Available
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.Available);
			}
			
			set
			{
				// Boolean? has three states: true, false and null. Assigning null stores a value
				// that is distinct from false, and the notification still depends only on what the
				// base setter returns.
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.Available, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Available);
			}
		}
		
		/// <summary>
		/// Maps to Cables.SignalType
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String SignalType
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.SignalType);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SignalType].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.SignalType, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SignalType].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.SignalType, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.SignalType);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Length
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Double? Length
		{
			get
			{
				// Reads through GetSystemDouble. Because the value is a binary floating point
				// number, 0.1 comes back as the nearest double rather than as an exact decimal.
				return base.GetSystemDouble(CablesMetadata.ColumnNames.Length);
			}
			
			set
			{
				// No range check runs here, so negative values, NaN and infinities are passed to
				// SetSystemDouble unchanged.
				if(base.SetSystemDouble(CablesMetadata.ColumnNames.Length, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Length);
			}
		}
		
		/// <summary>
		/// Maps to Cables.ReplacedBY
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String ReplacedBY
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.ReplacedBY);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.ReplacedBY].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.ReplacedBY, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.ReplacedBY].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.ReplacedBY, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.ReplacedBY);
			}
		}
		
		/// <summary>
		/// Maps to Cables.MultiCore
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? MultiCore
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.MultiCore);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.MultiCore, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.MultiCore);
			}
		}
		
		/// <summary>
		/// Maps to Cables.AvailableCores
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? AvailableCores
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.AvailableCores);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.AvailableCores, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.AvailableCores);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DateOriginated
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? DateOriginated
		{
			get
			{
				return base.GetSystemDateTime(CablesMetadata.ColumnNames.DateOriginated);
			}
			
			set
			{
				// The DateTime? is passed on as assigned; this class does no time-zone or Kind
				// conversion.
				if(base.SetSystemDateTime(CablesMetadata.ColumnNames.DateOriginated, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DateOriginated);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DateModified
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? DateModified
		{
			get
			{
				return base.GetSystemDateTime(CablesMetadata.ColumnNames.DateModified);
			}
			
			set
			{
				// Assigning here only stores the value. Nothing in this class stamps DateModified,
				// ModifiedOn or ModifiedBy when other columns change.
				if(base.SetSystemDateTime(CablesMetadata.ColumnNames.DateModified, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DateModified);
			}
		}
		
		/// <summary>
		/// Maps to Cables.ProjectRevision
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String ProjectRevision
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.ProjectRevision);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.ProjectRevision].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.ProjectRevision, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.ProjectRevision].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.ProjectRevision, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.ProjectRevision);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Status
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Status
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.Status);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Status].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.Status, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Status].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.Status, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Status);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Owner
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Owner
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.Owner);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Owner].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.Owner, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Owner].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.Owner, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Owner);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CreatedBy
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CreatedBy
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CreatedBy);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CreatedBy].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CreatedBy, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CreatedBy].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CreatedBy, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CreatedBy);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User1
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User1
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User1);
			}
			
			set
			{
				// User1 to User12 all follow the bounded-string rule, each with its own metadata
				// limit, even though User5 to User12 are declared further down the class.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User1].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User1, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User1].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User1, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User1);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User2
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User2
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User2);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User2].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User2, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User2].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User2, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User2);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User3
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User3
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User3);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User3].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User3, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User3].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User3, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User3);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User4
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User4
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User4);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User4].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User4, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User4].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User4, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User4);
			}
		}
		
		/// <summary>
		/// Maps to Cables.IsSDReversed
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? IsSDReversed
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.IsSDReversed);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.IsSDReversed, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.IsSDReversed);
			}
		}
		
		/// <summary>
		/// Maps to Cables.IsVirtual
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? IsVirtual
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.IsVirtual);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.IsVirtual, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.IsVirtual);
			}
		}
		
		/// <summary>
		/// Maps to Cables.IsJumper
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? IsJumper
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.IsJumper);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.IsJumper, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.IsJumper);
			}
		}
		
		/// <summary>
		/// Maps to Cables.IsHorizontal
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? IsHorizontal
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.IsHorizontal);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.IsHorizontal, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.IsHorizontal);
			}
		}
		
		/// <summary>
		/// Maps to Cables.IsRiser
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? IsRiser
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.IsRiser);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.IsRiser, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.IsRiser);
			}
		}
		
		/// <summary>
		/// Maps to Cables.IsBackbone
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? IsBackbone
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.IsBackbone);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.IsBackbone, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.IsBackbone);
			}
		}
		
		/// <summary>
		/// Maps to Cables.IsLockDelete
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? IsLockDelete
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.IsLockDelete);
			}
			
			set
			{
				// Stored as a flag only; no method in this class reads it before any load or
				// change.
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.IsLockDelete, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.IsLockDelete);
			}
		}
		
		/// <summary>
		/// Maps to Cables.FiberMode
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String FiberMode
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.FiberMode);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.FiberMode].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.FiberMode, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.FiberMode].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.FiberMode, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.FiberMode);
			}
		}
		
		/// <summary>
		/// Maps to Cables.NamedPath
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String NamedPath
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.NamedPath);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.NamedPath].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.NamedPath, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.NamedPath].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.NamedPath, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.NamedPath);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CktNo
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CktNo
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CktNo);
			}
			
			set
			{
				// CktNo is text that is kept apart from CktID. Changing CktNo leaves the cached
				// circuit in place, because only the CktID setter clears that cache.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CktNo].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CktNo, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CktNo].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CktNo, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CktNo);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CktStrandNumber
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? CktStrandNumber
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.CktStrandNumber);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.CktStrandNumber, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CktStrandNumber);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CktOrdinal
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? CktOrdinal
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.CktOrdinal);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.CktOrdinal, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CktOrdinal);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CktSrc
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CktSrc
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CktSrc);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CktSrc].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CktSrc, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CktSrc].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CktSrc, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CktSrc);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CktDst
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CktDst
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.CktDst);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CktDst].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.CktDst, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.CktDst].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.CktDst, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CktDst);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CktID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? CktID
		{
			get
			{
				return base.GetSystemGuid(CablesMetadata.ColumnNames.CktID);
			}
			
			set
			{
				// When the circuit key changes, the setter clears the cached parent first and then
				// raises two notifications. The first is for the navigation name
				// UpToCircuitsByCktID, so listeners bound to the parent re-read it. The second is
				// for CktID itself. An unchanged key does none of this.
				if(base.SetSystemGuid(CablesMetadata.ColumnNames.CktID, value))
				{
					// Drops the parent cached for the old key so that it is not returned for the
					// new one.
					this._UpToCircuitsByCktID = null;
					// The name is a literal string, not a CablesMetadata constant, so renaming the
					// navigation property means changing this string as well.
					OnPropertyChanged("UpToCircuitsByCktID");
					OnPropertyChanged(CablesMetadata.PropertyNames.CktID);
				}
			}
		}
		
		/// <summary>
		/// Maps to Cables.CreatedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(CablesMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(CablesMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CreatedOn);
			}
		}
		
		/// <summary>
		/// Maps to Cables.ModifiedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(CablesMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(CablesMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.ModifiedOn);
			}
		}
		
		/// <summary>
		/// Maps to Cables.RepGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(CablesMetadata.ColumnNames.RepGUID);
			}
			
			set
			{
				// RepGUID is a second GUID column. Unlike CktID, changing it clears no cache and
				// raises only its own notification.
				if(base.SetSystemGuid(CablesMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.RepGUID);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User5
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User5
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User5);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User5].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User5, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User5].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User5, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User5);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User6
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User6
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User6);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User6].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User6, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User6].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User6, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User6);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User7
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User7
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User7);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User7].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User7, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User7].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User7, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User7);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User8
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User8
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User8);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User8].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User8, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User8].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User8, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User8);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User9
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User9
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User9);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User9].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User9, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User9].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User9, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User9);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User10
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User10
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User10);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User10].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User10, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User10].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User10, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User10);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User11
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User11
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User11);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User11].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User11, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User11].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User11, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User11);
			}
		}
		
		/// <summary>
		/// Maps to Cables.User12
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String User12
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.User12);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User12].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.User12, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.User12].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.User12, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.User12);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt1
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt1
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt1);
			}
			
			set
			{
				// UserInt1 to UserInt12 map Int32 columns. No range is enforced beyond what Int32
				// itself can hold.
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt1, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt1);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt2
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt2
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt2);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt2, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt2);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt3
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt3
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt3);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt3, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt3);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt4
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt4
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt4);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt4, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt4);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt5
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt5
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt5);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt5, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt5);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt6
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt6
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt6);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt6, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt6);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt7
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt7
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt7);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt7, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt7);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt8
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt8
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt8);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt8, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt8);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt9
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt9
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt9);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt9, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt9);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt10
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt10
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt10);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt10, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt10);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt11
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt11
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt11);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt11, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt11);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserInt12
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt12
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.UserInt12);
			}
			
			set
			{
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.UserInt12, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserInt12);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool1
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool1
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool1);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool1, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool1);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool2
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool2
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool2);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool2, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool2);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool3
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool3
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool3);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool3, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool3);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool4
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool4
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool4);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool4, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool4);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool5
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool5
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool5);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool5, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool5);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool6
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool6
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool6);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool6, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool6);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool7
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool7
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool7);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool7, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool7);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool8
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool8
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool8);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool8, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool8);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool9
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool9
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool9);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool9, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool9);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool10
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool10
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool10);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool10, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool10);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool11
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool11
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool11);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool11, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool11);
			}
		}
		
		/// <summary>
		/// Maps to Cables.UserBool12
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool12
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.UserBool12);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.UserBool12, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.UserBool12);
			}
		}
		
		/// <summary>
		/// Maps to Cables.CoreNumber
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? CoreNumber
		{
			get
			{
				return base.GetSystemInt32(CablesMetadata.ColumnNames.CoreNumber);
			}
			
			set
			{
				// An Int32? column. SetProperty accepts it either as a boxed Int32 or as text
				// through str().
				if(base.SetSystemInt32(CablesMetadata.ColumnNames.CoreNumber, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.CoreNumber);
			}
		}
		
		/// <summary>
		/// Maps to Cables.SRCdB
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String SRCdB
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.SRCdB);
			}
			
			set
			{
				// The value is kept as text, not as a number. Only the length limit is enforced,
				// so any text that fits is accepted.
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCdB].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.SRCdB, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.SRCdB].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.SRCdB, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.SRCdB);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DSTdB
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String DSTdB
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.DSTdB);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DSTdB].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.DSTdB, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.DSTdB].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.DSTdB, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DSTdB);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Deleted
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? Deleted
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.Deleted);
			}
			
			set
			{
				// Stored as a flag only. LoadByPrimaryKey and Load here do not filter on it, so a
				// row with Deleted set still loads.
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.Deleted, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Deleted);
			}
		}
		
		/// <summary>
		/// Maps to Cables.ModifiedBy
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String ModifiedBy
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.ModifiedBy);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.ModifiedBy].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.ModifiedBy, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.ModifiedBy].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.ModifiedBy, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.ModifiedBy);
			}
		}
		
		/// <summary>
		/// Maps to Cables.EndOfLife
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? EndOfLife
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.EndOfLife);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.EndOfLife, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.EndOfLife);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Narrative
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Narrative
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.Narrative);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Narrative].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.Narrative, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Narrative].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.Narrative, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Narrative);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Vendor1
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Vendor1
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.Vendor1);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Vendor1].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.Vendor1, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Vendor1].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.Vendor1, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Vendor1);
			}
		}
		
		/// <summary>
		/// Maps to Cables.Vendor2
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Vendor2
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.Vendor2);
			}
			
			set
			{
				if(value != null && value.Length > CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Vendor2].CharacterMaxLength)
					throw new ArgumentOutOfRangeException( string.Format("[{0}] data exceeds {1} characters", CablesMetadata.ColumnNames.Vendor2, CablesMetadata.Meta().Columns[CablesMetadata.ColumnNames.Vendor2].CharacterMaxLength));
								
				if(base.SetSystemString(CablesMetadata.ColumnNames.Vendor2, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.Vendor2);
			}
		}
		
		/// <summary>
		/// Maps to Cables.IsBlindPatch
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? IsBlindPatch
		{
			get
			{
				return base.GetSystemBoolean(CablesMetadata.ColumnNames.IsBlindPatch);
			}
			
			set
			{
				if(base.SetSystemBoolean(CablesMetadata.ColumnNames.IsBlindPatch, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.IsBlindPatch);
			}
		}
		
		/// <summary>
		/// Maps to Cables.DestSheet
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String DestSheet
		{
			get
			{
				return base.GetSystemString(CablesMetadata.ColumnNames.DestSheet);
			}
			
			set
			{
				// Unlike the other string setters, no CharacterMaxLength check runs first, so a
				// value of any length is handed to SetSystemString as it is.
				if(base.SetSystemString(CablesMetadata.ColumnNames.DestSheet, value))
					OnPropertyChanged(CablesMetadata.PropertyNames.DestSheet);
			}
		}
		#endregion
		
		#region SetProperty
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty in the order the dictionary enumerates
		/// its keys. Every key must be a string, because the foreach casts each key to string and a
		/// non-string key throws InvalidCastException. An exception from any entry stops the loop,
		/// and entries already applied stay on the entity.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Assigns a column by name. Names that the metadata maps to a property go through the
		/// string view or the typed setters; names present only as entity columns go to SetColumn;
		/// any other name throws. For example, ("CableID", "42") takes the string branch and
		/// str().CableID parses it to 42, while ("CableID", 42) takes the typed branch and sets it
		/// directly.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// The lookup is by property name, and the switch cases below are spelled as property
			// names. A name must therefore pass this lookup and also match a case exactly, because
			// the C# string switch compares ordinally.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings both go through the esStrings view. A null value therefore
				// takes this branch for every column, including numeric ones, and the view turns
				// it into a null assignment.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Text for the key is parsed by esStrings.CableGUID. Malformed text throws
						// FormatException from the GUID parse, and the key keeps its old value.
						case "CableGUID": this.str().CableGUID = (string)value; break;
						// Text for CableID goes through Convert.ToInt32: "42" becomes 42, ""
						// becomes null, and "4.2" throws FormatException.
						case "CableID": this.str().CableID = (string)value; break;
						case "CableTypeManu": this.str().CableTypeManu = (string)value; break;
						// For columns that are already strings, the view passes the text through,
						// except that an empty string is stored as null. The typed setter's length
						// check still applies.
						case "CableType": this.str().CableType = (string)value; break;
						case "CableNoPrefix": this.str().CableNoPrefix = (string)value; break;
						case "CableMask": this.str().CableMask = (string)value; break;
						case "CableNo": this.str().CableNo = (string)value; break;
						case "CableNoSuffix": this.str().CableNoSuffix = (string)value; break;
						case "SRCSys": this.str().SRCSys = (string)value; break;
						case "DestSys": this.str().DestSys = (string)value; break;
						case "SRCPin": this.str().SRCPin = (string)value; break;
						case "DestPin": this.str().DestPin = (string)value; break;
						case "SRCLoc": this.str().SRCLoc = (string)value; break;
						case "SRCEl": this.str().SRCEl = (string)value; break;
						case "DestLoc": this.str().DestLoc = (string)value; break;
						case "DestEl": this.str().DestEl = (string)value; break;
						case "SRCConn": this.str().SRCConn = (string)value; break;
						case "DestConn": this.str().DestConn = (string)value; break;
						case "Integrator": this.str().Integrator = (string)value; break;
						case "Sheet": this.str().Sheet = (string)value; break;
						case "SRCAlias": this.str().SRCAlias = (string)value; break;
						case "DSTAlias": this.str().DSTAlias = (string)value; break;
						// Boolean columns accept "True" or "False" in any letter case through
						// Convert.ToBoolean. Text such as "1" or "yes" throws FormatException.
						case "Available": this.str().Available = (string)value; break;
						case "SignalType": this.str().SignalType = (string)value; break;
						case "Length": this.str().Length = (string)value; break;
						case "ReplacedBY": this.str().ReplacedBY = (string)value; break;
						case "MultiCore": this.str().MultiCore = (string)value; break;
						case "AvailableCores": this.str().AvailableCores = (string)value; break;
						// Dates go through Convert.ToDateTime, which also follows the current
						// culture. Text such as "03/04/2020" can land on different days under
						// different cultures.
						case "DateOriginated": this.str().DateOriginated = (string)value; break;
						case "DateModified": this.str().DateModified = (string)value; break;
						case "ProjectRevision": this.str().ProjectRevision = (string)value; break;
						case "Status": this.str().Status = (string)value; break;
						case "Owner": this.str().Owner = (string)value; break;
						case "CreatedBy": this.str().CreatedBy = (string)value; break;
						case "User1": this.str().User1 = (string)value; break;
						case "User2": this.str().User2 = (string)value; break;
						case "User3": this.str().User3 = (string)value; break;
						case "User4": this.str().User4 = (string)value; break;
						case "IsSDReversed": this.str().IsSDReversed = (string)value; break;
						case "IsVirtual": this.str().IsVirtual = (string)value; break;
						case "IsJumper": this.str().IsJumper = (string)value; break;
						case "IsHorizontal": this.str().IsHorizontal = (string)value; break;
						case "IsRiser": this.str().IsRiser = (string)value; break;
						case "IsBackbone": this.str().IsBackbone = (string)value; break;
						case "IsLockDelete": this.str().IsLockDelete = (string)value; break;
						case "FiberMode": this.str().FiberMode = (string)value; break;
						case "NamedPath": this.str().NamedPath = (string)value; break;
						case "CktNo": this.str().CktNo = (string)value; break;
						case "CktStrandNumber": this.str().CktStrandNumber = (string)value; break;
						case "CktOrdinal": this.str().CktOrdinal = (string)value; break;
						case "CktSrc": this.str().CktSrc = (string)value; break;
						case "CktDst": this.str().CktDst = (string)value; break;
						// Text for CktID goes through the same GUID parse as the key. When the key
						// changes, the CktID setter clears the cached circuit.
						case "CktID": this.str().CktID = (string)value; break;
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
						case "CoreNumber": this.str().CoreNumber = (string)value; break;
						case "SRCdB": this.str().SRCdB = (string)value; break;
						case "DSTdB": this.str().DSTdB = (string)value; break;
						case "Deleted": this.str().Deleted = (string)value; break;
						case "ModifiedBy": this.str().ModifiedBy = (string)value; break;
						case "EndOfLife": this.str().EndOfLife = (string)value; break;
						case "Narrative": this.str().Narrative = (string)value; break;
						case "Vendor1": this.str().Vendor1 = (string)value; break;
						case "Vendor2": this.str().Vendor2 = (string)value; break;
						case "IsBlindPatch": this.str().IsBlindPatch = (string)value; break;
						// DestSheet's text route ends at a setter that has no length check.
						case "DestSheet": this.str().DestSheet = (string)value; break;
					}
				}
				else
				{
					// A non-string value must already have the property's exact runtime type. A
					// boxed Int64 or Int16 is not an Int32 here, so it fails the is test. Only
					// non-string columns have cases, so a non-string value for a string column,
					// such as 5 for CableNo, matches no case and is ignored without error.
					switch (name)
					{
						case "CableGUID":
							// The assignment happens only when value is null or a boxed Guid; any
							// other type is skipped.
							if (value == null || value is System.Guid)
								this.CableGUID = (System.Guid?)value;
							// This notification runs whether or not the assignment above took
							// place. A value of the wrong type still raises it, and a real change
							// raises it twice: once inside the setter and once here.
							OnPropertyChanged(CablesMetadata.PropertyNames.CableGUID);
							break;
						case "CableID":
							if (value == null || value is System.Int32)
								this.CableID = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.CableID);
							break;
						case "Available":
							if (value == null || value is System.Boolean)
								this.Available = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.Available);
							break;
						case "Length":
							// Only a boxed double passes. The int 5 is not stored, but 5.0 is.
							if (value == null || value is System.Double)
								this.Length = (System.Double?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.Length);
							break;
						case "MultiCore":
							if (value == null || value is System.Boolean)
								this.MultiCore = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.MultiCore);
							break;
						case "AvailableCores":
							if (value == null || value is System.Boolean)
								this.AvailableCores = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.AvailableCores);
							break;
						case "DateOriginated":
							// Only a boxed DateTime passes, so a DateTimeOffset value matches no
							// assignment here. A date given as a string has already taken the
							// esStrings branch above.
							if (value == null || value is System.DateTime)
								this.DateOriginated = (System.DateTime?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.DateOriginated);
							break;
						case "DateModified":
							if (value == null || value is System.DateTime)
								this.DateModified = (System.DateTime?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.DateModified);
							break;
						case "IsSDReversed":
							if (value == null || value is System.Boolean)
								this.IsSDReversed = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.IsSDReversed);
							break;
						case "IsVirtual":
							if (value == null || value is System.Boolean)
								this.IsVirtual = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.IsVirtual);
							break;
						case "IsJumper":
							if (value == null || value is System.Boolean)
								this.IsJumper = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.IsJumper);
							break;
						case "IsHorizontal":
							if (value == null || value is System.Boolean)
								this.IsHorizontal = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.IsHorizontal);
							break;
						case "IsRiser":
							if (value == null || value is System.Boolean)
								this.IsRiser = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.IsRiser);
							break;
						case "IsBackbone":
							if (value == null || value is System.Boolean)
								this.IsBackbone = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.IsBackbone);
							break;
						case "IsLockDelete":
							if (value == null || value is System.Boolean)
								this.IsLockDelete = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.IsLockDelete);
							break;
						case "CktStrandNumber":
							if (value == null || value is System.Int32)
								this.CktStrandNumber = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.CktStrandNumber);
							break;
						case "CktOrdinal":
							if (value == null || value is System.Int32)
								this.CktOrdinal = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.CktOrdinal);
							break;
						case "CktID":
							// A Guid value reaches the CktID setter, which also clears the cached
							// circuit when the key differs from the stored one.
							if (value == null || value is System.Guid)
								this.CktID = (System.Guid?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.CktID);
							break;
						case "CreatedOn":
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.CreatedOn);
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.ModifiedOn);
							break;
						case "RepGUID":
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.RepGUID);
							break;
						case "UserInt1":
							// Each UserInt case, down to UserInt12, accepts only a boxed Int32.
							if (value == null || value is System.Int32)
								this.UserInt1 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt1);
							break;
						case "UserInt2":
							if (value == null || value is System.Int32)
								this.UserInt2 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt2);
							break;
						case "UserInt3":
							if (value == null || value is System.Int32)
								this.UserInt3 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt3);
							break;
						case "UserInt4":
							if (value == null || value is System.Int32)
								this.UserInt4 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt4);
							break;
						case "UserInt5":
							if (value == null || value is System.Int32)
								this.UserInt5 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt5);
							break;
						case "UserInt6":
							if (value == null || value is System.Int32)
								this.UserInt6 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt6);
							break;
						case "UserInt7":
							if (value == null || value is System.Int32)
								this.UserInt7 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt7);
							break;
						case "UserInt8":
							if (value == null || value is System.Int32)
								this.UserInt8 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt8);
							break;
						case "UserInt9":
							if (value == null || value is System.Int32)
								this.UserInt9 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt9);
							break;
						case "UserInt10":
							if (value == null || value is System.Int32)
								this.UserInt10 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt10);
							break;
						case "UserInt11":
							if (value == null || value is System.Int32)
								this.UserInt11 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt11);
							break;
						case "UserInt12":
							if (value == null || value is System.Int32)
								this.UserInt12 = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserInt12);
							break;
						case "UserBool1":
							// UserBool1 to UserBool12 accept only boxed Boolean values, the same
							// rule as the fixed flags above.
							if (value == null || value is System.Boolean)
								this.UserBool1 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool1);
							break;
						case "UserBool2":
							if (value == null || value is System.Boolean)
								this.UserBool2 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool2);
							break;
						case "UserBool3":
							if (value == null || value is System.Boolean)
								this.UserBool3 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool3);
							break;
						case "UserBool4":
							if (value == null || value is System.Boolean)
								this.UserBool4 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool4);
							break;
						case "UserBool5":
							if (value == null || value is System.Boolean)
								this.UserBool5 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool5);
							break;
						case "UserBool6":
							if (value == null || value is System.Boolean)
								this.UserBool6 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool6);
							break;
						case "UserBool7":
							if (value == null || value is System.Boolean)
								this.UserBool7 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool7);
							break;
						case "UserBool8":
							if (value == null || value is System.Boolean)
								this.UserBool8 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool8);
							break;
						case "UserBool9":
							if (value == null || value is System.Boolean)
								this.UserBool9 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool9);
							break;
						case "UserBool10":
							if (value == null || value is System.Boolean)
								this.UserBool10 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool10);
							break;
						case "UserBool11":
							if (value == null || value is System.Boolean)
								this.UserBool11 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool11);
							break;
						case "UserBool12":
							if (value == null || value is System.Boolean)
								this.UserBool12 = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.UserBool12);
							break;
						case "CoreNumber":
							// CoreNumber follows the Int32 rule, so a boxed long such as 3L is not
							// stored, although the notification still fires.
							if (value == null || value is System.Int32)
								this.CoreNumber = (System.Int32?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.CoreNumber);
							break;
						case "Deleted":
							if (value == null || value is System.Boolean)
								this.Deleted = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.Deleted);
							break;
						case "EndOfLife":
							if (value == null || value is System.Boolean)
								this.EndOfLife = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.EndOfLife);
							break;
						case "IsBlindPatch":
							// IsBlindPatch is the last typed case; names that reach this switch
							// without a case fall out of it with no action.
							if (value == null || value is System.Boolean)
								this.IsBlindPatch = (System.Boolean?)value;
							OnPropertyChanged(CablesMetadata.PropertyNames.IsBlindPatch);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that is not a mapped property but is present as a column on the entity is
				// stored through SetColumn. This class does no type check or notification for it.
				this.SetColumn(name, value);
			}
			else
			{
				// The exception is a plain Exception, not ArgumentException, so callers can only
				// catch it as Exception; the message quotes the unknown name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region String Properties
		
		
		/// <summary>
		/// The first call creates the view and later calls return the same instance. One instance
		/// is enough because the view holds only a reference back to this entity.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}

			return esstrings;
		}
		
		#region esStrings
		/// <summary>
		/// A text view over every column of the owning entity. Each getter returns an empty string
		/// for null and otherwise formats the value with Convert.ToString using the current
		/// culture. Each setter writes null for null or empty text and otherwise parses into the
		/// typed property, so the typed setters' length checks, cache clearing and notifications
		/// all still apply. When parsing fails, the conversion throws before the entity is touched.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// The view keeps the entity it was created for and never moves to another one.
			/// </summary>
			public esStrings(esCables entity)
			{
				this.entity = entity;
			}
			
		
			public System.String CableGUID
			{
				get
				{
					System.Guid? data = entity.CableGUID;
					// A boxed Guid formats as 32 hex digits with hyphens, which is never empty. An
					// empty result therefore always means the key is null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null and empty text both mean no key. Otherwise new Guid(value) parses the
					// text and throws FormatException if it cannot read it.
					if(value == null || value.Length == 0) 
						entity.CableGUID = null;
					else 
						entity.CableGUID = new System.Guid(value);
				}
			}
				
			public System.String CableID
			{
				get
				{
					System.Int32? data = entity.CableID;
					// A CableID of 42 reads as "42", and null reads as "".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// "42" sets 42. " 42 " also works, because Int32 parsing allows leading and
					// trailing white space. "2147483648" throws OverflowException.
					if(value == null || value.Length == 0) 
						entity.CableID = null;
					else 
						entity.CableID = System.Convert.ToInt32(value);
				}
			}
				
			public System.String CableTypeManu
			{
				get
				{
					System.String data = entity.CableTypeManu;
					// Convert.ToString returns a string argument unchanged, so this getter only
					// turns null into an empty string.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is written as null, so an empty CableTypeManu passed through
					// str() becomes NULL. Non-empty text then meets the typed setter's length
					// check, which may throw.
					if(value == null || value.Length == 0) 
						entity.CableTypeManu = null;
					else 
						entity.CableTypeManu = System.Convert.ToString(value);
				}
			}
				
			public System.String CableType
			{
				get
				{
					System.String data = entity.CableType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableType = null;
					else 
						entity.CableType = System.Convert.ToString(value);
				}
			}
				
			public System.String CableNoPrefix
			{
				get
				{
					System.String data = entity.CableNoPrefix;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableNoPrefix = null;
					else 
						entity.CableNoPrefix = System.Convert.ToString(value);
				}
			}
				
			public System.String CableMask
			{
				get
				{
					System.String data = entity.CableMask;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableMask = null;
					else 
						entity.CableMask = System.Convert.ToString(value);
				}
			}
				
			public System.String CableNo
			{
				get
				{
					System.String data = entity.CableNo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableNo = null;
					else 
						entity.CableNo = System.Convert.ToString(value);
				}
			}
				
			public System.String CableNoSuffix
			{
				get
				{
					System.String data = entity.CableNoSuffix;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CableNoSuffix = null;
					else 
						entity.CableNoSuffix = System.Convert.ToString(value);
				}
			}
				
			public System.String SRCSys
			{
				get
				{
					System.String data = entity.SRCSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SRCSys = null;
					else 
						entity.SRCSys = System.Convert.ToString(value);
				}
			}
				
			public System.String DestSys
			{
				get
				{
					System.String data = entity.DestSys;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DestSys = null;
					else 
						entity.DestSys = System.Convert.ToString(value);
				}
			}
				
			public System.String SRCPin
			{
				get
				{
					System.String data = entity.SRCPin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SRCPin = null;
					else 
						entity.SRCPin = System.Convert.ToString(value);
				}
			}
				
			public System.String DestPin
			{
				get
				{
					System.String data = entity.DestPin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DestPin = null;
					else 
						entity.DestPin = System.Convert.ToString(value);
				}
			}
				
			public System.String SRCLoc
			{
				get
				{
					System.String data = entity.SRCLoc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SRCLoc = null;
					else 
						entity.SRCLoc = System.Convert.ToString(value);
				}
			}
				
			public System.String SRCEl
			{
				get
				{
					System.String data = entity.SRCEl;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SRCEl = null;
					else 
						entity.SRCEl = System.Convert.ToString(value);
				}
			}
				
			public System.String DestLoc
			{
				get
				{
					System.String data = entity.DestLoc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DestLoc = null;
					else 
						entity.DestLoc = System.Convert.ToString(value);
				}
			}
				
			public System.String DestEl
			{
				get
				{
					System.String data = entity.DestEl;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DestEl = null;
					else 
						entity.DestEl = System.Convert.ToString(value);
				}
			}
				
			public System.String SRCConn
			{
				get
				{
					System.String data = entity.SRCConn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SRCConn = null;
					else 
						entity.SRCConn = System.Convert.ToString(value);
				}
			}
				
			public System.String DestConn
			{
				get
				{
					System.String data = entity.DestConn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DestConn = null;
					else 
						entity.DestConn = System.Convert.ToString(value);
				}
			}
				
			public System.String Integrator
			{
				get
				{
					System.String data = entity.Integrator;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Integrator = null;
					else 
						entity.Integrator = System.Convert.ToString(value);
				}
			}
				
			public System.String Sheet
			{
				get
				{
					System.String data = entity.Sheet;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Sheet = null;
					else 
						entity.Sheet = System.Convert.ToString(value);
				}
			}
				
			public System.String SRCAlias
			{
				get
				{
					System.String data = entity.SRCAlias;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SRCAlias = null;
					else 
						entity.SRCAlias = System.Convert.ToString(value);
				}
			}
				
			public System.String DSTAlias
			{
				get
				{
					System.String data = entity.DSTAlias;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DSTAlias = null;
					else 
						entity.DSTAlias = System.Convert.ToString(value);
				}
			}
				
			public System.String Available
			{
				get
				{
					System.Boolean? data = entity.Available;
					// Booleans format as "True" or "False", which Convert.ToBoolean reads back, so
					// the getter's text round-trips through the setter.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Any text other than true or false, in any letter case and with optional
					// surrounding white space, throws FormatException.
					if(value == null || value.Length == 0) 
						entity.Available = null;
					else 
						entity.Available = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String SignalType
			{
				get
				{
					System.String data = entity.SignalType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SignalType = null;
					else 
						entity.SignalType = System.Convert.ToString(value);
				}
			}
				
			public System.String Length
			{
				get
				{
					System.Double? data = entity.Length;
					// The output follows the current culture: 1.5 reads as "1,5" under a culture
					// that uses a decimal comma. The setter parses with the same culture, so the
					// round trip holds only while the culture stays the same.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Length = null;
					else 
						entity.Length = System.Convert.ToDouble(value);
				}
			}
				
			public System.String ReplacedBY
			{
				get
				{
					System.String data = entity.ReplacedBY;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ReplacedBY = null;
					else 
						entity.ReplacedBY = System.Convert.ToString(value);
				}
			}
				
			public System.String MultiCore
			{
				get
				{
					System.Boolean? data = entity.MultiCore;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.MultiCore = null;
					else 
						entity.MultiCore = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String AvailableCores
			{
				get
				{
					System.Boolean? data = entity.AvailableCores;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.AvailableCores = null;
					else 
						entity.AvailableCores = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String DateOriginated
			{
				get
				{
					System.DateTime? data = entity.DateOriginated;
					// DateTime formatting uses the culture's short date and long time pattern,
					// which drops fractions of a second. A value at 10:00:00.750 reads back as
					// 10:00:00 after a round trip.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsing also uses the current culture, so text written under one culture may
					// fail, or be read as a different date, under another.
					if(value == null || value.Length == 0) 
						entity.DateOriginated = null;
					else 
						entity.DateOriginated = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String DateModified
			{
				get
				{
					System.DateTime? data = entity.DateModified;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DateModified = null;
					else 
						entity.DateModified = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ProjectRevision
			{
				get
				{
					System.String data = entity.ProjectRevision;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ProjectRevision = null;
					else 
						entity.ProjectRevision = System.Convert.ToString(value);
				}
			}
				
			public System.String Status
			{
				get
				{
					System.String data = entity.Status;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Status = null;
					else 
						entity.Status = System.Convert.ToString(value);
				}
			}
				
			public System.String Owner
			{
				get
				{
					System.String data = entity.Owner;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Owner = null;
					else 
						entity.Owner = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
						entity.CreatedBy = null;
					else 
						entity.CreatedBy = System.Convert.ToString(value);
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
						entity.User4 = null;
					else 
						entity.User4 = System.Convert.ToString(value);
				}
			}
				
			public System.String IsSDReversed
			{
				get
				{
					System.Boolean? data = entity.IsSDReversed;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IsSDReversed = null;
					else 
						entity.IsSDReversed = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String IsVirtual
			{
				get
				{
					System.Boolean? data = entity.IsVirtual;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IsVirtual = null;
					else 
						entity.IsVirtual = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String IsJumper
			{
				get
				{
					System.Boolean? data = entity.IsJumper;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IsJumper = null;
					else 
						entity.IsJumper = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String IsHorizontal
			{
				get
				{
					System.Boolean? data = entity.IsHorizontal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IsHorizontal = null;
					else 
						entity.IsHorizontal = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String IsRiser
			{
				get
				{
					System.Boolean? data = entity.IsRiser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IsRiser = null;
					else 
						entity.IsRiser = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String IsBackbone
			{
				get
				{
					System.Boolean? data = entity.IsBackbone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IsBackbone = null;
					else 
						entity.IsBackbone = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String IsLockDelete
			{
				get
				{
					System.Boolean? data = entity.IsLockDelete;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IsLockDelete = null;
					else 
						entity.IsLockDelete = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String FiberMode
			{
				get
				{
					System.String data = entity.FiberMode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.FiberMode = null;
					else 
						entity.FiberMode = System.Convert.ToString(value);
				}
			}
				
			public System.String NamedPath
			{
				get
				{
					System.String data = entity.NamedPath;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.NamedPath = null;
					else 
						entity.NamedPath = System.Convert.ToString(value);
				}
			}
				
			public System.String CktNo
			{
				get
				{
					System.String data = entity.CktNo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CktNo = null;
					else 
						entity.CktNo = System.Convert.ToString(value);
				}
			}
				
			public System.String CktStrandNumber
			{
				get
				{
					System.Int32? data = entity.CktStrandNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CktStrandNumber = null;
					else 
						entity.CktStrandNumber = System.Convert.ToInt32(value);
				}
			}
				
			public System.String CktOrdinal
			{
				get
				{
					System.Int32? data = entity.CktOrdinal;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CktOrdinal = null;
					else 
						entity.CktOrdinal = System.Convert.ToInt32(value);
				}
			}
				
			public System.String CktSrc
			{
				get
				{
					System.String data = entity.CktSrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CktSrc = null;
					else 
						entity.CktSrc = System.Convert.ToString(value);
				}
			}
				
			public System.String CktDst
			{
				get
				{
					System.String data = entity.CktDst;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CktDst = null;
					else 
						entity.CktDst = System.Convert.ToString(value);
				}
			}
				
			public System.String CktID
			{
				get
				{
					System.Guid? data = entity.CktID;
					// Uses the same GUID formatting as CableGUID, so empty text means the circuit
					// key is null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The parsed GUID goes through the CktID setter, which clears the cached
					// circuit when the key changes.
					if(value == null || value.Length == 0) 
						entity.CktID = null;
					else 
						entity.CktID = new System.Guid(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Uses the same culture-bound formatting as DateOriginated, so sub-second
					// precision is lost in the text.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CreatedOn = null;
					else 
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ModifiedOn = null;
					else 
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					// A null RepGUID reads as an empty string; any stored GUID reads in the
					// hyphenated form.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.RepGUID = null;
					else 
						entity.RepGUID = new System.Guid(value);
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
						entity.User12 = null;
					else 
						entity.User12 = System.Convert.ToString(value);
				}
			}
				
			public System.String UserInt1
			{
				get
				{
					System.Int32? data = entity.UserInt1;
					// Formats with the current culture; an Int32 has no group separators in its
					// default format.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt1 = null;
					else 
						entity.UserInt1 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt2
			{
				get
				{
					System.Int32? data = entity.UserInt2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt2 = null;
					else 
						entity.UserInt2 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt3
			{
				get
				{
					System.Int32? data = entity.UserInt3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt3 = null;
					else 
						entity.UserInt3 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt4
			{
				get
				{
					System.Int32? data = entity.UserInt4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt4 = null;
					else 
						entity.UserInt4 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt5
			{
				get
				{
					System.Int32? data = entity.UserInt5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt5 = null;
					else 
						entity.UserInt5 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt6
			{
				get
				{
					System.Int32? data = entity.UserInt6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt6 = null;
					else 
						entity.UserInt6 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt7
			{
				get
				{
					System.Int32? data = entity.UserInt7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt7 = null;
					else 
						entity.UserInt7 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt8
			{
				get
				{
					System.Int32? data = entity.UserInt8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt8 = null;
					else 
						entity.UserInt8 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt9
			{
				get
				{
					System.Int32? data = entity.UserInt9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt9 = null;
					else 
						entity.UserInt9 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt10
			{
				get
				{
					System.Int32? data = entity.UserInt10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt10 = null;
					else 
						entity.UserInt10 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt11
			{
				get
				{
					System.Int32? data = entity.UserInt11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt11 = null;
					else 
						entity.UserInt11 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserInt12
			{
				get
				{
					System.Int32? data = entity.UserInt12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserInt12 = null;
					else 
						entity.UserInt12 = System.Convert.ToInt32(value);
				}
			}
				
			public System.String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool1 = null;
					else 
						entity.UserBool1 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool2
			{
				get
				{
					System.Boolean? data = entity.UserBool2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool2 = null;
					else 
						entity.UserBool2 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool3
			{
				get
				{
					System.Boolean? data = entity.UserBool3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool3 = null;
					else 
						entity.UserBool3 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool4
			{
				get
				{
					System.Boolean? data = entity.UserBool4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool4 = null;
					else 
						entity.UserBool4 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool5
			{
				get
				{
					System.Boolean? data = entity.UserBool5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool5 = null;
					else 
						entity.UserBool5 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool6
			{
				get
				{
					System.Boolean? data = entity.UserBool6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool6 = null;
					else 
						entity.UserBool6 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool7
			{
				get
				{
					System.Boolean? data = entity.UserBool7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool7 = null;
					else 
						entity.UserBool7 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool8
			{
				get
				{
					System.Boolean? data = entity.UserBool8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool8 = null;
					else 
						entity.UserBool8 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool9
			{
				get
				{
					System.Boolean? data = entity.UserBool9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool9 = null;
					else 
						entity.UserBool9 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool10
			{
				get
				{
					System.Boolean? data = entity.UserBool10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool10 = null;
					else 
						entity.UserBool10 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool11
			{
				get
				{
					System.Boolean? data = entity.UserBool11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool11 = null;
					else 
						entity.UserBool11 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String UserBool12
			{
				get
				{
					System.Boolean? data = entity.UserBool12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.UserBool12 = null;
					else 
						entity.UserBool12 = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String CoreNumber
			{
				get
				{
					System.Int32? data = entity.CoreNumber;
					// Null reads as an empty string, and 0 reads as "0", so the two stay distinct
					// in text.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.CoreNumber = null;
					else 
						entity.CoreNumber = System.Convert.ToInt32(value);
				}
			}
				
			public System.String SRCdB
			{
				get
				{
					System.String data = entity.SRCdB;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SRCdB = null;
					else 
						entity.SRCdB = System.Convert.ToString(value);
				}
			}
				
			public System.String DSTdB
			{
				get
				{
					System.String data = entity.DSTdB;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DSTdB = null;
					else 
						entity.DSTdB = System.Convert.ToString(value);
				}
			}
				
			public System.String Deleted
			{
				get
				{
					System.Boolean? data = entity.Deleted;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.Deleted = null;
					else 
						entity.Deleted = System.Convert.ToBoolean(value);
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
					if(value == null || value.Length == 0) 
						entity.ModifiedBy = null;
					else 
						entity.ModifiedBy = System.Convert.ToString(value);
				}
			}
				
			public System.String EndOfLife
			{
				get
				{
					System.Boolean? data = entity.EndOfLife;
					// Null reads as "", and false reads as "False", so an unset flag and a cleared
					// flag stay apart.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.EndOfLife = null;
					else 
						entity.EndOfLife = System.Convert.ToBoolean(value);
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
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
					if(value == null || value.Length == 0) 
						entity.Vendor2 = null;
					else 
						entity.Vendor2 = System.Convert.ToString(value);
				}
			}
				
			public System.String IsBlindPatch
			{
				get
				{
					System.Boolean? data = entity.IsBlindPatch;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IsBlindPatch = null;
					else 
						entity.IsBlindPatch = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String DestSheet
			{
				get
				{
					System.String data = entity.DestSheet;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Non-empty text reaches the DestSheet setter, which does no length check.
					if(value == null || value.Length == 0) 
						entity.DestSheet = null;
					else 
						entity.DestSheet = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Set once in the constructor. Every property reads and writes through it, so the view
			/// keeps no copy of any data.
			/// </summary>
			private esCables entity;
		}
		#endregion

		#endregion
		
		#region Query Logic
		/// <summary>
		/// Supplies the column metadata that SetProperty's FindByPropertyName and the base class
		/// use. It returns CablesMetadata.Meta(), the same source the length checks read.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return CablesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Prepares a query before it runs. The load delegate is pointed at this entity's
		/// OnQueryLoaded so loaded data is handed to this entity. A connection is copied from the
		/// entity only when the query has none, so a connection set on the query beforehand is
		/// kept.
		/// </summary>
		protected void InitQuery(CablesQuery query)
		{
			// The assignment replaces any earlier delegate, so a query shared between two entities
			// loads into whichever entity initialised it last.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// The HasConnection check keeps a connection already chosen on the query from being
			// replaced by the entity's own.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// The public way to load with any CablesQuery the caller has built. The bool comes from
		/// the query's own Load.
		/// </summary>
		public bool Load(CablesQuery query)
		{
			// The query is stored before anything runs because the last line reads this.Query.
			// Without this line, the getter would return the previous query or build a new,
			// unfiltered one and run that instead.
			this.query = query;
			this.InitQuery(query);
			// this.Query returns the field that was just set, so this line runs the caller's
			// query.
			return this.Query.Load();
		}
		
		/// <summary>
		/// A query on demand, for callers who build a filter and then call Load on it. The first
		/// read creates a CablesQuery and wires it through InitQuery; later reads return the same
		/// object until Load(CablesQuery) replaces it.
		/// </summary>
		public CablesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new CablesQuery();
					// Wiring the query at creation means a later Query.Load() delivers its rows to
					// this entity and uses this entity's connection.
					this.InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		#endregion
	
	}
}
