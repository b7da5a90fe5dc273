/*
 * Maps one row of the Chases table onto a typed entity built on the EntitySpaces base class, with
 * a nullable typed property per column that reads and writes the base's column storage by the
 * names in ChasesMetadata. A row is loaded by its GUID key, either through a dynamic ChasesQuery
 * filtered on ChaseGUID or through the connection's load-by-key stored procedure. The connection's
 * access type picks the path unless the caller names one. The nested esStrings wrapper, handed out
 * lazily by str(), shows the same columns as text: null reads as an empty string, and text written
 * to it is parsed back into the typed properties. SetProperty and SetProperties route loosely
 * typed values by property name, sending strings and nulls through that wrapper and other values
 * through the typed properties, and fall back to extra columns the entity holds. The cached query
 * and the string wrapper belong to each instance; the wrapper is marked NonSerialized and the
 * query IgnoreDataMember.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data;
	using AldaVio.ProjectFile.DAL;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Abstract, so it is used through a concrete subclass. Serializable and DataContract let it
	/// take part in both binary and data-contract serialization. Every column property carries
	/// DataMember with EmitDefaultValue=false, so columns holding null are left out of
	/// data-contract output.
	/// </summary>
	[Serializable]
	[System.Runtime.Serialization.DataContract]
	abstract public class esChases : EntityBase
	{
		/// <summary>
		/// Sets nothing itself; the cached query and the string wrapper stay null until first use,
		/// and no column has a value until a load or an assignment.
		/// </summary>
		public esChases()
		{
		}
		
		/// <summary>
		/// Loads the row whose ChaseGUID equals the key, picking the strategy from the access type
		/// of the entity's current connection. DynamicSQL builds a filtered query, and any other
		/// value goes to the stored procedure path. The bool returned is whatever the chosen loader
		/// returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid chaseGUID) 
		{		
			// The connection is read before any query is built, so it must already be reachable
			// through base.es when this overload is called.
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(chaseGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(chaseGUID);
		}
		
		/// <summary>
		/// Same dispatch, but the caller's access type takes the place of the connection's setting.
		/// One call can therefore use dynamic SQL while the connection is set to stored procedures,
		/// or the other way round.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid chaseGUID)
		{		
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(chaseGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(chaseGUID);
		}
		
		#region LoadBy Methods
		
		/// <summary>
		/// Builds a fresh ChasesQuery instead of reusing the entity's cached Query, so filters
		/// added earlier to the cached query are not carried into the key lookup.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid chaseGUID)
		{
			ChasesQuery query = new ChasesQuery();
			// The == on the query column builds a where-clause item for the query rather than a
			// boolean comparison.
			query.Where(query.ChaseGUID == chaseGUID);
			// Goes through Load(ChasesQuery), which stores this query as the entity's cached Query
			// and attaches the load callback and connection. After a dynamic key load, the Query
			// property therefore returns this filtered query.
			return Load(query);
		}

		/// <summary>
		/// Stored procedure path: the procedure name comes from the entity's es.spLoadByPrimaryKey
		/// setting, and the key is sent as the only parameter.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid chaseGUID)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the procedure's own parameter name, ChaseGUID. The
			// Guid is passed as a Guid, not converted to text.
			parms.Add("ChaseGUID",chaseGUID);
			// Calls the base Load directly with the StoredProcedure query type and no ChasesQuery,
			// so this path does not touch the cached query field.
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region Properties
	
		#region ChaseGUID

		/// <summary>
		///	Maps to Chases.ChaseGUID.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? ChaseGUID
		{
			// Reads the key column by the name held in ChasesMetadata.ColumnNames. The nullable
			// type lets an entity with no key value report null instead of an empty Guid.
			get
			{
				return base.GetSystemGuid(ChasesMetadata.ColumnNames.ChaseGUID);
			}
			set
			{
				// Storage uses the column name while the notification uses the name from
				// ChasesMetadata.PropertyNames, and the event is raised only when the base setter
				// returns true.
				if(base.SetSystemGuid(ChasesMetadata.ColumnNames.ChaseGUID, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseGUID);
			}
		}
		#endregion
		
		#region ChaseName

		/// <summary>
		///	Maps to Chases.ChaseName.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ChaseName
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.ChaseName);
			}
			set
			{
				// Null skips the check and is stored as null; the limit is looked up in the Chases
				// metadata on every assignment. With a limit of 50, a 51-character string fails
				// here, before anything is written. An empty string passes and is stored as empty,
				// unlike the str() path, which turns it into null.
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseName].CharacterMaxLength)
				{
					// The exception is thrown before SetSystemString runs, so the stored value and
					// its notification stay as they were. With a limit of 50 the text reads
					// "[ChaseName] data exceeds 50 characters".
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.ChaseName, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseName].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.ChaseName, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseName);
			}
		}
		#endregion
		
		#region ChaseStartLocation

		/// <summary>
		///	Maps to Chases.ChaseStartLocation.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ChaseStartLocation
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.ChaseStartLocation);
			}
			set
			{
				// Same rule as ChaseName, but checked against this column's own
				// CharacterMaxLength, so each text column can have a different limit.
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseStartLocation].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.ChaseStartLocation, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseStartLocation].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.ChaseStartLocation, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseStartLocation);
			}
		}
		#endregion
		
		#region ChaseEndLocation

		/// <summary>
		///	Maps to Chases.ChaseEndLocation.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ChaseEndLocation
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.ChaseEndLocation);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseEndLocation].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.ChaseEndLocation, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseEndLocation].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.ChaseEndLocation, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseEndLocation);
			}
		}
		#endregion
		
		#region ChaseDescription

		/// <summary>
		///	Maps to Chases.ChaseDescription.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ChaseDescription
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.ChaseDescription);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseDescription].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.ChaseDescription, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseDescription].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.ChaseDescription, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseDescription);
			}
		}
		#endregion
		
		#region ChaseFillLevel

		/// <summary>
		///	Maps to Chases.ChaseFillLevel.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ChaseFillLevel
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.ChaseFillLevel);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseFillLevel].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.ChaseFillLevel, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseFillLevel].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.ChaseFillLevel, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseFillLevel);
			}
		}
		#endregion
		
		#region ChaseType

		/// <summary>
		///	Maps to Chases.ChaseType.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String ChaseType
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.ChaseType);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseType].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.ChaseType, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.ChaseType].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.ChaseType, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseType);
			}
		}
		#endregion
		
		#region ChaseCapacity

		/// <summary>
		///	Maps to Chases.ChaseCapacity.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int64? ChaseCapacity
		{
			get
			{
				// Int64 column: null means no value is held, and the getter hands back whatever
				// the base storage returns for the column name.
				return base.GetSystemInt64(ChasesMetadata.ColumnNames.ChaseCapacity);
			}
			set
			{
				// Numeric columns get no range or length check here; any long, including
				// negatives, is handed to SetSystemInt64.
				if(base.SetSystemInt64(ChasesMetadata.ColumnNames.ChaseCapacity, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseCapacity);
			}
		}
		#endregion
		
		#region CircuitID

		/// <summary>
		///	Maps to Chases.CircuitID.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? CircuitID
		{
			get
			{
				return base.GetSystemGuid(ChasesMetadata.ColumnNames.CircuitID);
			}
			set
			{
				// Unlike the other setters, a CircuitID change also touches the related-object
				// cache. Everything in the block runs only when the base setter returns true, so
				// an assignment it reports as false keeps the cached Circuits object.
				if(base.SetSystemGuid(ChasesMetadata.ColumnNames.CircuitID, value))
				{
					// Drops the cached Circuits object that belonged to the old key, so the entity
					// no longer holds a related circuit that disagrees with CircuitID.
					this._UpToCircuitsByCircuitID = null;
					// Listeners hear that the related object changed before they hear that the key
					// changed. This name is a string literal, not a PropertyNames constant, so
					// renaming the related property means editing it here as well.
					OnPropertyChanged("UpToCircuitsByCircuitID");
					OnPropertyChanged(ChasesMetadata.PropertyNames.CircuitID);
				}
			}
		}
		#endregion
		
		#region ChaseLength

		/// <summary>
		///	Maps to Chases.ChaseLength.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int64? ChaseLength
		{
			get
			{
				return base.GetSystemInt64(ChasesMetadata.ColumnNames.ChaseLength);
			}
			set
			{
				if(base.SetSystemInt64(ChasesMetadata.ColumnNames.ChaseLength, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ChaseLength);
			}
		}
		#endregion
		
		#region CreatedOn

		/// <summary>
		///	Maps to Chases.CreatedOn.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				// The DateTime value passes through unchanged; nothing in this class converts time
				// zones.
				return base.GetSystemDateTime(ChasesMetadata.ColumnNames.CreatedOn);
			}
			set
			{
				if(base.SetSystemDateTime(ChasesMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.CreatedOn);
			}
		}
		#endregion
		
		#region ModifiedOn

		/// <summary>
		///	Maps to Chases.ModifiedOn.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(ChasesMetadata.ColumnNames.ModifiedOn);
			}
			set
			{
				// Nothing in this class fills CreatedOn or ModifiedOn automatically; they change
				// only when assigned like any other column.
				if(base.SetSystemDateTime(ChasesMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.ModifiedOn);
			}
		}
		#endregion
		
		#region RepGUID

		/// <summary>
		///	Maps to Chases.RepGUID.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid(ChasesMetadata.ColumnNames.RepGUID);
			}
			set
			{
				// Unlike CircuitID, RepGUID has no cached related object here, so its setter
				// raises only its own notification.
				if(base.SetSystemGuid(ChasesMetadata.ColumnNames.RepGUID, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.RepGUID);
			}
		}
		#endregion
		
		#region User1

		/// <summary>
		///	Maps to Chases.User1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User1
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User1);
			}
			set
			{
				// The twelve User text columns share the same length rule, each checked against
				// the limit stored for its own column name.
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User1].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User1, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User1].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User1, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User1);
			}
		}
		#endregion
		
		#region User2

		/// <summary>
		///	Maps to Chases.User2.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User2
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User2);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User2].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User2, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User2].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User2, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User2);
			}
		}
		#endregion
		
		#region User3

		/// <summary>
		///	Maps to Chases.User3.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User3
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User3);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User3].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User3, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User3].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User3, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User3);
			}
		}
		#endregion
		
		#region User4

		/// <summary>
		///	Maps to Chases.User4.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User4
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User4);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User4].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User4, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User4].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User4, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User4);
			}
		}
		#endregion
		
		#region User5

		/// <summary>
		///	Maps to Chases.User5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User5
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User5);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User5].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User5, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User5].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User5, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User5);
			}
		}
		#endregion
		
		#region User6

		/// <summary>
		///	Maps to Chases.User6.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User6
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User6);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User6].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User6, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User6].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User6, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User6);
			}
		}
		#endregion
		
		#region User7

		/// <summary>
		///	Maps to Chases.User7.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User7
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User7);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User7].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User7, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User7].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User7, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User7);
			}
		}
		#endregion
		
		#region User8

		/// <summary>
		///	Maps to Chases.User8.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User8
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User8);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User8].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User8, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User8].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User8, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User8);
			}
		}
		#endregion
		
		#region User9

		/// <summary>
		///	Maps to Chases.User9.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User9
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User9);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User9].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User9, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User9].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User9, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User9);
			}
		}
		#endregion
		
		#region User10

		/// <summary>
		///	Maps to Chases.User10.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User10
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User10);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User10].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User10, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User10].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User10, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User10);
			}
		}
		#endregion
		
		#region User11

		/// <summary>
		///	Maps to Chases.User11.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User11
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User11);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User11].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User11, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User11].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User11, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User11);
			}
		}
		#endregion
		
		#region User12

		/// <summary>
		///	Maps to Chases.User12.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String User12
		{
			get
			{
				return base.GetSystemString(ChasesMetadata.ColumnNames.User12);
			}
			set
			{
				if (value != null && value.Length > ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User12].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", ChasesMetadata.ColumnNames.User12, ChasesMetadata.Meta().Columns[ChasesMetadata.ColumnNames.User12].CharacterMaxLength));
				}
				if (base.SetSystemString(ChasesMetadata.ColumnNames.User12, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.User12);
			}
		}
		#endregion
		
		#region UserInt1

		/// <summary>
		///	Maps to Chases.UserInt1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt1
		{
			get
			{
				// The twelve UserInt columns are Int32, so they hold at most 2,147,483,647. Larger
				// text given through str() fails in Convert.ToInt32 instead of being stored.
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt1);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt1, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt1);
			}
		}
		#endregion
		
		#region UserInt2

		/// <summary>
		///	Maps to Chases.UserInt2.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt2
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt2);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt2, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt2);
			}
		}
		#endregion
		
		#region UserInt3

		/// <summary>
		///	Maps to Chases.UserInt3.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt3
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt3);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt3, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt3);
			}
		}
		#endregion
		
		#region UserInt4

		/// <summary>
		///	Maps to Chases.UserInt4.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt4
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt4);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt4, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt4);
			}
		}
		#endregion
		
		#region UserInt5

		/// <summary>
		///	Maps to Chases.UserInt5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt5
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt5);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt5, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt5);
			}
		}
		#endregion
		
		#region UserInt6

		/// <summary>
		///	Maps to Chases.UserInt6.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt6
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt6);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt6, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt6);
			}
		}
		#endregion
		
		#region UserInt7

		/// <summary>
		///	Maps to Chases.UserInt7.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt7
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt7);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt7, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt7);
			}
		}
		#endregion
		
		#region UserInt8

		/// <summary>
		///	Maps to Chases.UserInt8.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt8
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt8);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt8, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt8);
			}
		}
		#endregion
		
		#region UserInt9

		/// <summary>
		///	Maps to Chases.UserInt9.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt9
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt9);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt9, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt9);
			}
		}
		#endregion
		
		#region UserInt10

		/// <summary>
		///	Maps to Chases.UserInt10.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt10
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt10);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt10, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt10);
			}
		}
		#endregion
		
		#region UserInt11

		/// <summary>
		///	Maps to Chases.UserInt11.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt11
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt11);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt11, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt11);
			}
		}
		#endregion
		
		#region UserInt12

		/// <summary>
		///	Maps to Chases.UserInt12.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Int32? UserInt12
		{
			get
			{
				return base.GetSystemInt32(ChasesMetadata.ColumnNames.UserInt12);
			}
			set
			{
				if(base.SetSystemInt32(ChasesMetadata.ColumnNames.UserInt12, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserInt12);
			}
		}
		#endregion
		
		#region UserBool1

		/// <summary>
		///	Maps to Chases.UserBool1.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool1
		{
			get
			{
				// The UserBool columns have three states: true, false, or null for no value.
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool1);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool1, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool1);
			}
		}
		#endregion
		
		#region UserBool2

		/// <summary>
		///	Maps to Chases.UserBool2.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool2
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool2);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool2, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool2);
			}
		}
		#endregion
		
		#region UserBool3

		/// <summary>
		///	Maps to Chases.UserBool3.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool3
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool3);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool3, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool3);
			}
		}
		#endregion
		
		#region UserBool4

		/// <summary>
		///	Maps to Chases.UserBool4.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool4
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool4);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool4, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool4);
			}
		}
		#endregion
		
		#region UserBool5

		/// <summary>
		///	Maps to Chases.UserBool5.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool5
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool5);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool5, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool5);
			}
		}
		#endregion
		
		#region UserBool6

		/// <summary>
		///	Maps to Chases.UserBool6.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool6
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool6);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool6, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool6);
			}
		}
		#endregion
		
		#region UserBool7

		/// <summary>
		///	Maps to Chases.UserBool7.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool7
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool7);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool7, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool7);
			}
		}
		#endregion
		
		#region UserBool8

		/// <summary>
		///	Maps to Chases.UserBool8.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool8
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool8);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool8, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool8);
			}
		}
		#endregion
		
		#region UserBool9

		/// <summary>
		///	Maps to Chases.UserBool9.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool9
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool9);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool9, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool9);
			}
		}
		#endregion
		
		#region UserBool10

		/// <summary>
		///	Maps to Chases.UserBool10.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool10
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool10);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool10, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool10);
			}
		}
		#endregion
		
		#region UserBool11

		/// <summary>
		///	Maps to Chases.UserBool11.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool11
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool11);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool11, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool11);
			}
		}
		#endregion
		
		#region UserBool12

		/// <summary>
		///	Maps to Chases.UserBool12.
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Boolean? UserBool12
		{
			get
			{
				return base.GetSystemBoolean(ChasesMetadata.ColumnNames.UserBool12);
			}
			set
			{
				if(base.SetSystemBoolean(ChasesMetadata.ColumnNames.UserBool12, value))
					OnPropertyChanged(ChasesMetadata.PropertyNames.UserBool12);
			}
		}
		#endregion
		
		#endregion

		#region Fields Collection
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty in the dictionary's enumeration order,
		/// so the name and type rules there hold entry by entry. Keys must be strings: the foreach
		/// casts each key, and a key of another type throws InvalidCastException. Nothing is rolled
		/// back, so if one entry throws, the entries before it stay applied and the later ones are
		/// skipped. An empty dictionary changes nothing.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				// The value is fetched again by key, and a null value is a valid way to clear a
				// column.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets one column by property name from a loosely typed value, with three outcomes. A name
		/// found among the metadata's property names goes to the switches below, a name that is
		/// only an extra column held by the entity goes to SetColumn, and any other name throws.
		/// The switch labels are exact, case-sensitive property names.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Looks the name up as a property name, not a column name, in the metadata returned by
			// the Meta property.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take the text route through str(), which parses them into the
				// column's type. For example, ("ChaseCapacity", "250") ends as ChaseCapacity =
				// 250, and ("UserBool1", null) clears UserBool1. Any other value, such as a boxed
				// Guid or DateTime, takes the typed route below.
				if (value == null || value is System.String)
				{
					// Every property of this class has a case here, so a string or null for any of
					// them is applied. Parsing errors from the wrapper, such as FormatException
					// for bad Guid text, pass out to the caller.
					switch (name)
					{
						case "ChaseGUID":
							// The text must be in a format new Guid(string) accepts; an empty
							// string clears the key instead of failing.
							this.str().ChaseGUID = (string)value;
							break;
						case "ChaseName":
							// Text columns go through the wrapper too. An empty string is stored
							// as null, and an over-long string still reaches the length check in
							// the ChaseName setter.
							this.str().ChaseName = (string)value;
							break;
						case "ChaseStartLocation":
							this.str().ChaseStartLocation = (string)value;
							break;
						case "ChaseEndLocation":
							this.str().ChaseEndLocation = (string)value;
							break;
						case "ChaseDescription":
							this.str().ChaseDescription = (string)value;
							break;
						case "ChaseFillLevel":
							this.str().ChaseFillLevel = (string)value;
							break;
						case "ChaseType":
							this.str().ChaseType = (string)value;
							break;
						case "ChaseCapacity":
							// Text such as "12.5" or "1e3" fails here, because Convert.ToInt64
							// accepts integer text only; the FormatException leaves ChaseCapacity
							// unchanged.
							this.str().ChaseCapacity = (string)value;
							break;
						case "CircuitID":
							this.str().CircuitID = (string)value;
							break;
						case "ChaseLength":
							this.str().ChaseLength = (string)value;
							break;
						case "CreatedOn":
							this.str().CreatedOn = (string)value;
							break;
						case "ModifiedOn":
							this.str().ModifiedOn = (string)value;
							break;
						case "RepGUID":
							this.str().RepGUID = (string)value;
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
							// Boolean text must be "True" or "False" in any letter case; "1",
							// "yes" or "on" throw FormatException from Convert.ToBoolean.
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
					// Typed route for non-string values. Only non-text columns appear here, so a
					// non-string value for a text column such as ChaseName or User1 matches no
					// case and is ignored, with no event raised and no exception.
					switch (name)
					{
						case "ChaseGUID":
							// The is test needs the exact boxed type; a value of any other type,
							// such as a byte array, fails it and is not assigned.
							if (value == null || value is System.Guid)
								this.ChaseGUID = (System.Guid?)value;
							// This notification is raised whether or not the value was assigned.
							// When it was assigned, the ChaseGUID setter may already have raised
							// the same event, so listeners can see it twice.
							OnPropertyChanged("ChaseGUID");
							break;
						case "ChaseCapacity":
							// Boxed numbers are matched by exact type: an int 250 is not an Int64,
							// so ChaseCapacity keeps its old value, yet the event below still
							// fires. Callers must pass a long, such as 250L.
							if (value == null || value is System.Int64)
								this.ChaseCapacity = (System.Int64?)value;
							OnPropertyChanged("ChaseCapacity");
							break;
						case "CircuitID":
							// A CircuitID assigned here still goes through the property setter, so
							// it also clears the cached Circuits object.
							if (value == null || value is System.Guid)
								this.CircuitID = (System.Guid?)value;
							OnPropertyChanged("CircuitID");
							break;
						case "ChaseLength":
							if (value == null || value is System.Int64)
								this.ChaseLength = (System.Int64?)value;
							OnPropertyChanged("ChaseLength");
							break;
						case "CreatedOn":
							// Only a boxed DateTime matches; a DateTimeOffset or a date held in
							// another type is skipped.
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
						case "UserInt1":
							// The reverse also holds: a long fails the Int32 test even when it
							// fits in 32 bits, so 7L leaves UserInt1 unchanged.
							if (value == null || value is System.Int32)
								this.UserInt1 = (System.Int32?)value;
							OnPropertyChanged("UserInt1");
							break;
						case "UserInt2":
							if (value == null || value is System.Int32)
								this.UserInt2 = (System.Int32?)value;
							OnPropertyChanged("UserInt2");
							break;
						case "UserInt3":
							if (value == null || value is System.Int32)
								this.UserInt3 = (System.Int32?)value;
							OnPropertyChanged("UserInt3");
							break;
						case "UserInt4":
							if (value == null || value is System.Int32)
								this.UserInt4 = (System.Int32?)value;
							OnPropertyChanged("UserInt4");
							break;
						case "UserInt5":
							if (value == null || value is System.Int32)
								this.UserInt5 = (System.Int32?)value;
							OnPropertyChanged("UserInt5");
							break;
						case "UserInt6":
							if (value == null || value is System.Int32)
								this.UserInt6 = (System.Int32?)value;
							OnPropertyChanged("UserInt6");
							break;
						case "UserInt7":
							if (value == null || value is System.Int32)
								this.UserInt7 = (System.Int32?)value;
							OnPropertyChanged("UserInt7");
							break;
						case "UserInt8":
							if (value == null || value is System.Int32)
								this.UserInt8 = (System.Int32?)value;
							OnPropertyChanged("UserInt8");
							break;
						case "UserInt9":
							if (value == null || value is System.Int32)
								this.UserInt9 = (System.Int32?)value;
							OnPropertyChanged("UserInt9");
							break;
						case "UserInt10":
							if (value == null || value is System.Int32)
								this.UserInt10 = (System.Int32?)value;
							OnPropertyChanged("UserInt10");
							break;
						case "UserInt11":
							if (value == null || value is System.Int32)
								this.UserInt11 = (System.Int32?)value;
							OnPropertyChanged("UserInt11");
							break;
						case "UserInt12":
							if (value == null || value is System.Int32)
								this.UserInt12 = (System.Int32?)value;
							OnPropertyChanged("UserInt12");
							break;
						case "UserBool1":
							// Only a boxed bool is assigned; a numeric 0 or 1 leaves UserBool1
							// unchanged.
							if (value == null || value is System.Boolean)
								this.UserBool1 = (System.Boolean?)value;
							OnPropertyChanged("UserBool1");
							break;
						case "UserBool2":
							if (value == null || value is System.Boolean)
								this.UserBool2 = (System.Boolean?)value;
							OnPropertyChanged("UserBool2");
							break;
						case "UserBool3":
							if (value == null || value is System.Boolean)
								this.UserBool3 = (System.Boolean?)value;
							OnPropertyChanged("UserBool3");
							break;
						case "UserBool4":
							if (value == null || value is System.Boolean)
								this.UserBool4 = (System.Boolean?)value;
							OnPropertyChanged("UserBool4");
							break;
						case "UserBool5":
							if (value == null || value is System.Boolean)
								this.UserBool5 = (System.Boolean?)value;
							OnPropertyChanged("UserBool5");
							break;
						case "UserBool6":
							if (value == null || value is System.Boolean)
								this.UserBool6 = (System.Boolean?)value;
							OnPropertyChanged("UserBool6");
							break;
						case "UserBool7":
							if (value == null || value is System.Boolean)
								this.UserBool7 = (System.Boolean?)value;
							OnPropertyChanged("UserBool7");
							break;
						case "UserBool8":
							if (value == null || value is System.Boolean)
								this.UserBool8 = (System.Boolean?)value;
							OnPropertyChanged("UserBool8");
							break;
						case "UserBool9":
							if (value == null || value is System.Boolean)
								this.UserBool9 = (System.Boolean?)value;
							OnPropertyChanged("UserBool9");
							break;
						case "UserBool10":
							if (value == null || value is System.Boolean)
								this.UserBool10 = (System.Boolean?)value;
							OnPropertyChanged("UserBool10");
							break;
						case "UserBool11":
							if (value == null || value is System.Boolean)
								this.UserBool11 = (System.Boolean?)value;
							OnPropertyChanged("UserBool11");
							break;
						case "UserBool12":
							if (value == null || value is System.Boolean)
								this.UserBool12 = (System.Boolean?)value;
							OnPropertyChanged("UserBool12");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names outside the Chases metadata that the entity still holds as columns are
				// handed to SetColumn as given. None of the parsing, type matching or length rules
				// above apply to them.
				this.SetColumn(name, value);
			}
			else
			{
				// A name that is neither a known property nor a held column throws a plain
				// System.Exception that names it, such as "SetProperty Error: 'Foo' not found".
				// Inside SetProperties this stops the loop at that entry.
				throw new System.Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Provides string access to the properties.
		/// </summary>
		public esStrings str()
		{
			// Built on the first call and then reused, so every call on one entity returns the
			// same wrapper. Because the field is NonSerialized, a binary-deserialized entity
			// starts with null here and gets a new wrapper on first use.
			if(esstrings == null)
			{
				// The wrapper keeps only a reference back to this entity and no data of its own,
				// so every read through it reflects the entity's current values.
				esstrings = new esStrings(this);
			}

			return esstrings;
		}
		#endregion


		/// <summary>
		/// NonSerialized covers binary serialization. The field has no DataMember, so data-contract
		/// serialization skips it as well.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Text view of every column. Getters format the typed value with ToString and return an
		/// empty string for null. Setters treat null and the empty string alike as a request to
		/// clear the column, and otherwise parse the text. They then assign through the entity's
		/// typed property, so its length checks and notifications still apply. Parsing errors such
		/// as FormatException or OverflowException pass straight out and leave the column
		/// unchanged.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Public and sealed, so a caller can wrap an entity directly, though str() hands out
			/// one cached instance per entity.
			/// </summary>
			public esStrings(esChases entity)
			{
				this.entity = entity;
			}
				
			public System.String ChaseGUID
			{
				get
				{
					System.Guid? data = entity.ChaseGUID;
					// A Guid formats in the default hyphenated 32-digit form, which new
					// Guid(string) in the setter below accepts back unchanged.
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					// new Guid(string) throws FormatException for text that is not a Guid format,
					// and the key stays as it was.
					if(string.IsNullOrEmpty(value))
						entity.ChaseGUID = null;
					else
						entity.ChaseGUID = new System.Guid(value);
				}
			}

			public System.String ChaseName
			{
				get
				{
					System.String data = entity.ChaseName;
					// For text columns, ToString returns the same string, so the only change made
					// here is null becoming empty.
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					// An empty string is stored as null, so a text column set through this wrapper
					// never holds an empty string. Convert.ToString on a string returns that
					// string.
					if(string.IsNullOrEmpty(value))
						entity.ChaseName = null;
					else
						entity.ChaseName = System.Convert.ToString(value);
				}
			}

			public System.String ChaseStartLocation
			{
				get
				{
					System.String data = entity.ChaseStartLocation;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ChaseStartLocation = null;
					else
						entity.ChaseStartLocation = System.Convert.ToString(value);
				}
			}

			public System.String ChaseEndLocation
			{
				get
				{
					System.String data = entity.ChaseEndLocation;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ChaseEndLocation = null;
					else
						entity.ChaseEndLocation = System.Convert.ToString(value);
				}
			}

			public System.String ChaseDescription
			{
				get
				{
					System.String data = entity.ChaseDescription;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ChaseDescription = null;
					else
						entity.ChaseDescription = System.Convert.ToString(value);
				}
			}

			public System.String ChaseFillLevel
			{
				get
				{
					System.String data = entity.ChaseFillLevel;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ChaseFillLevel = null;
					else
						entity.ChaseFillLevel = System.Convert.ToString(value);
				}
			}

			public System.String ChaseType
			{
				get
				{
					System.String data = entity.ChaseType;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ChaseType = null;
					else
						entity.ChaseType = System.Convert.ToString(value);
				}
			}

			public System.String ChaseCapacity
			{
				get
				{
					System.Int64? data = entity.ChaseCapacity;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					// Convert.ToInt64 parses with the current culture and allows leading or
					// trailing spaces and a sign. Text beyond the long range throws
					// OverflowException.
					if(string.IsNullOrEmpty(value))
						entity.ChaseCapacity = null;
					else
						entity.ChaseCapacity = System.Convert.ToInt64(value);
				}
			}

			public System.String CircuitID
			{
				get
				{
					System.Guid? data = entity.CircuitID;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					// Setting CircuitID through the wrapper runs the entity's CircuitID setter, so
					// it also clears the cached Circuits object.
					if(string.IsNullOrEmpty(value))
						entity.CircuitID = null;
					else
						entity.CircuitID = new System.Guid(value);
				}
			}

			public System.String ChaseLength
			{
				get
				{
					System.Int64? data = entity.ChaseLength;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ChaseLength = null;
					else
						entity.ChaseLength = System.Convert.ToInt64(value);
				}
			}

			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// The date is formatted with the current culture, so day and month order
					// follow that culture. Text written under one culture can parse to a different
					// date, or fail, under another.
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					// Convert.ToDateTime throws FormatException for text the current culture
					// cannot read as a date.
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}

			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.User4 = null;
					else
						entity.User4 = System.Convert.ToString(value);
				}
			}

			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					// Convert.ToInt32 accepts integer text within the Int32 range only;
					// "3000000000" throws OverflowException and "4.0" throws FormatException.
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					// Boolean.ToString gives "True" or "False" with a capital first letter.
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					// Accepts back the "True" or "False" that the getter writes, in any letter
					// case and with surrounding spaces.
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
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
					return (data == null) ? System.String.Empty : data.ToString();
				}
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.UserBool12 = null;
					else
						entity.UserBool12 = System.Convert.ToBoolean(value);
				}
			}


			/// <summary>
			/// The entity this wrapper reads and writes; it is assigned only in the constructor.
			/// </summary>
			private esChases entity;
		}

		#region Query

		/// <summary>
		/// Metadata for the Chases table; SetProperty uses it to resolve property names, while the
		/// column properties call ChasesMetadata.Meta() directly for their length limits.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.ChasesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created on first access with the entity's load callback and connection attached. Later
		/// calls return that same query until Load(ChasesQuery) replaces it.
		/// </summary>
		public ChasesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ChasesQuery();
					// InitQuery runs only when the query is built here; later reads return the
					// stored object without attaching anything again.
					InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Makes the given query the entity's cached query, attaches the callback and connection,
		/// then runs it, returning what the query's Load returns. The run goes through the Query
		/// property after the field is set, so that property returns this same query rather than
		/// building a new one. A null argument makes InitQuery fail when it sets the callback.
		/// </summary>
		public bool Load(ChasesQuery query)
		{
			// The previous cached query, including any filters added to it through Query, is
			// discarded.
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}
		
		/// <summary>
		/// IgnoreDataMember keeps the query out of data-contract output; unlike esstrings, it
		/// carries no NonSerialized attribute.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private ChasesQuery query;
		
		#endregion
		
		/// <summary>
		/// Prepares a query to load into this entity: it sets OnQueryLoaded as the load callback
		/// and supplies a connection. Both the Query getter and Load(ChasesQuery) call it before a
		/// query is used.
		/// </summary>
		protected void InitQuery(ChasesQuery query)
		{
			// The callback is assigned, not added, so any OnLoadDelegate already on the query is
			// replaced.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A query that already has its own connection keeps it; the entity's connection is
			// used only when the query has none.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
	
		#region Protected Properties
		/// <summary>
		/// The leading underscore makes the name non-CLS-compliant, and the field is visible
		/// outside the class as protected internal, hence the attribute. It caches the related
		/// Circuits object for CircuitID and is set back to null when the CircuitID setter's base
		/// call returns true.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Circuits _UpToCircuitsByCircuitID;
		#endregion	
	}
}
