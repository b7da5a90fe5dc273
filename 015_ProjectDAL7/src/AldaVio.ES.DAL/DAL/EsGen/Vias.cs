using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL		
{	
	/// <summary>
	/// Base entity for one row of the Vias table. Column values live in the base class and are
	/// reached by column name, so the names passed below must match the metadata exactly.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esVias : EntityBase						
	{
		/// <summary>
		/// Cached parent entities for the two foreign keys. The FKCables and FKCircuits setters
		/// reset them to null, so they never outlive a key change.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Cables _UpToCablesByFKCables;
		[CLSCompliant(false)]
		protected internal Circuits _UpToCircuitsByFKCircuits;
		/// <summary>
		/// This holds a back reference to the entity and is excluded from serialization. After
		/// deserialization it is null again, and str() rebuilds it on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		/// <summary>
		/// The query is kept out of data contract serialization. The Query getter recreates and
		/// rehooks one when it is null.
		/// </summary>
		[IgnoreDataMember]
		private ViasQuery query;
		
		#region IQueryable Members
				
		/// <summary>
		/// Loads an entity by primary key.
		/// </summary>
		/// <remarks>
		/// The default is to load the entity using the configured SqlAccessType.  
		/// </remarks>
		public virtual bool LoadByPrimaryKey(System.Guid viaguid)
		{
			// The access path follows the configured connection. Callers get the same true or
			// false result either way.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(viaguid);
			else
				return LoadByPrimaryKeyStoredProcedure(viaguid);
		}

		/// <summary>
		/// Loads an entity by primary key.
		/// In this case, <c>sqlAccessType</c> specifies whether to use <c>DynamicSQL</c> or stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid viaguid)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(viaguid);
			else
				return LoadByPrimaryKeyStoredProcedure(viaguid);
		}
		
		#endregion
		
		#region LoadByPrimaryKey Members
		
		/// <summary>
		/// Loads an entity by primary key using a dynamic query.
		/// </summary>
		/// <remarks>
		/// This method uses <c>esDynamicQuerySerializable</c> and <c>esQueryItem</c> to build the
		/// "Where" clause in the <c>select</c> statement.  This method should not be called directly.
		/// </remarks>
		/// <returns>Returns true upon success, false upon failure (query returned no rows).</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid viaguid)
		{			
			// This local shadows the query field. Load(query) then stores it in the field, so
			// afterwards the entity's Query is this key lookup.
			ViasQuery query = new ViasQuery();
			// This is an equality filter on the primary key column. It matches at most one row,
			// and Load returns false when none matches.
			query.Where(query.Viaguid == viaguid);			
			return this.Load(query);
		}
	
		/// <summary>
		/// Loads an entity by primary key using the stored procedure.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid viaguid)
		{			
			esParameters parms = new esParameters();
			// The parameter name "Viaguid" has to match the parameter of the stored procedure
			// named by spLoadByPrimaryKey.
			parms.Add("Viaguid",viaguid);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties
			
		/// <summary>
		/// Maps to Vias.VIAGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? Viaguid
		{
			get
			{
				// The database column is "VIAGUID" while the property is "Viaguid". Only this
				// column and IDX differ from their property names.
				return base.GetSystemGuid("VIAGUID");
			}
			
			set
			{
				// The notification is raised only when SetSystemGuid returns true, so a call that
				// reports false stays silent.
				if(base.SetSystemGuid("VIAGUID", value))
					OnPropertyChanged("Viaguid");
			}
		}
		
		/// <summary>
		/// Maps to Vias.IDX
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Int64? Idx
		{
			get
			{
				return base.GetSystemInt64("IDX");
			}
			
			set
			{
				if(base.SetSystemInt64("IDX", value))
					OnPropertyChanged("Idx");
			}
		}
		
		/// <summary>
		/// Maps to Vias.Name
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Name
		{
			get
			{
				return base.GetSystemString("Name");
			}
			
			set
			{
				// Null is allowed and skips the check. Any text longer than the column's metadata
				// length throws before the value is stored. For example, 51 characters against a
				// 50-character limit throws.
				if(value != null && value.Length > this.Meta.Columns["Name"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Name", this.Meta.Columns["Name"].CharacterMaxLength));
				if(base.SetSystemString("Name", value))
					OnPropertyChanged("Name");
			}
		}
		
		/// <summary>
		/// Maps to Vias.Description
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString("Description");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Description"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Description", this.Meta.Columns["Description"].CharacterMaxLength));
				if(base.SetSystemString("Description", value))
					OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Maps to Vias.Type
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Type
		{
			get
			{
				return base.GetSystemString("Type");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Type"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Type", this.Meta.Columns["Type"].CharacterMaxLength));
				if(base.SetSystemString("Type", value))
					OnPropertyChanged("Type");
			}
		}
		
		/// <summary>
		/// Maps to Vias.GPSLat
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? GPSLat
		{
			get
			{
				return base.GetSystemDecimal("GPSLat");
			}
			
			set
			{
				if(base.SetSystemDecimal("GPSLat", value))
					OnPropertyChanged("GPSLat");
			}
		}
		
		/// <summary>
		/// Maps to Vias.GPSLon
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? GPSLon
		{
			get
			{
				return base.GetSystemDecimal("GPSLon");
			}
			
			set
			{
				if(base.SetSystemDecimal("GPSLon", value))
					OnPropertyChanged("GPSLon");
			}
		}
		
		/// <summary>
		/// Maps to Vias.GPSEl
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Decimal? GPSEl
		{
			get
			{
				return base.GetSystemDecimal("GPSEl");
			}
			
			set
			{
				if(base.SetSystemDecimal("GPSEl", value))
					OnPropertyChanged("GPSEl");
			}
		}
		
		/// <summary>
		/// Maps to Vias.Location
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Location
		{
			get
			{
				return base.GetSystemString("Location");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Location"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Location", this.Meta.Columns["Location"].CharacterMaxLength));
				if(base.SetSystemString("Location", value))
					OnPropertyChanged("Location");
			}
		}
		
		/// <summary>
		/// Maps to Vias.Elevation
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Elevation
		{
			get
			{
				return base.GetSystemString("Elevation");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Elevation"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Elevation", this.Meta.Columns["Elevation"].CharacterMaxLength));
				if(base.SetSystemString("Elevation", value))
					OnPropertyChanged("Elevation");
			}
		}
		
		/// <summary>
		/// Maps to Vias.Ports
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String Ports
		{
			get
			{
				return base.GetSystemString("Ports");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Ports"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Ports", this.Meta.Columns["Ports"].CharacterMaxLength));
				if(base.SetSystemString("Ports", value))
					OnPropertyChanged("Ports");
			}
		}
		
		/// <summary>
		/// Maps to Vias.FKCables
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKCables
		{
			get
			{
				return base.GetSystemGuid("FKCables");
			}
			
			set
			{
				// A key change must drop the cached Cables object. Otherwise UpToCablesByFKCables
				// would keep returning the parent of the old key.
				if(base.SetSystemGuid("FKCables", value))
				{
					_UpToCablesByFKCables = null;
					// Bindings to the navigation property are told to refresh as well as bindings
					// to the key itself.
					OnPropertyChanged("UpToCablesByFKCables");
					OnPropertyChanged("FKCables");
				}
			}
		}
		
		/// <summary>
		/// Maps to Vias.FKCircuits
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKCircuits
		{
			get
			{
				return base.GetSystemGuid("FKCircuits");
			}
			
			set
			{
				// As with FKCables, the cached Circuits object is cleared so it is looked up again
				// with the new key.
				if(base.SetSystemGuid("FKCircuits", value))
				{
					_UpToCircuitsByFKCircuits = null;
					OnPropertyChanged("UpToCircuitsByFKCircuits");
					OnPropertyChanged("FKCircuits");
				}
			}
		}
		
		/// <summary>
		/// Maps to Vias.CreatedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Maps to Vias.ModifiedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Maps to Vias.CreatedBy
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		virtual public System.String CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["CreatedBy"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "CreatedBy", this.Meta.Columns["CreatedBy"].CharacterMaxLength));
				if(base.SetSystemString("CreatedBy", value))
					OnPropertyChanged("CreatedBy");
			}
		}
		
		/// <summary>
		/// Assigns values from the dictionary to the respective columns.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in the dictionary's enumeration order. An unknown key throws from
			// SetProperty and leaves the earlier keys already set.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Assigns the value to the named data column with implied casting to the correct type.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// The name is matched first as a property name, then as a raw column name. Only when
			// both fail does it throw.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null always takes this branch. Null and strings go through the string
				// converters, so "" clears the column and other text is parsed into the column's
				// type.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "Viaguid":				this.str().Viaguid = (string)value; break;
						case "Idx":					this.str().Idx = (string)value; break;
						case "Name":				this.str().Name = (string)value; break;
						case "Description":			this.str().Description = (string)value; break;
						case "Type":				this.str().Type = (string)value; break;
						case "GPSLat":				this.str().GPSLat = (string)value; break;
						case "GPSLon":				this.str().GPSLon = (string)value; break;
						case "GPSEl":				this.str().GPSEl = (string)value; break;
						case "Location":			this.str().Location = (string)value; break;
						case "Elevation":			this.str().Elevation = (string)value; break;
						case "Ports":				this.str().Ports = (string)value; break;
						case "FKCables":			this.str().FKCables = (string)value; break;
						case "FKCircuits":			this.str().FKCircuits = (string)value; break;
						case "CreatedOn":			this.str().CreatedOn = (string)value; break;
						case "ModifiedOn":			this.str().ModifiedOn = (string)value; break;
						case "CreatedBy":			this.str().CreatedBy = (string)value; break;
						// A name that exists in metadata but has no case here is silently ignored.
						default:
							break;
					}
				}
				else
				{
					// String-typed columns such as Name have no case in this switch. A non-string
					// value for them is dropped without error.
					switch(name)
					{
						case "Viaguid":			
							// A value of another type leaves the column unchanged, for example an
							// Int32 where Guid is expected. The change notification below is still
							// raised.
							if(value == null || value is System.Guid) 
								this.Viaguid = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("Viaguid");
							break;
							
						case "Idx":			
							// Only a boxed Int64 is accepted here. A boxed Int32 such as 5 does
							// not match and is skipped.
							if(value == null || value is System.Int64) 
								this.Idx = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("Idx");
							break;

						case "GPSLat":			
							if(value == null || value is System.Decimal) 
								this.GPSLat = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("GPSLat");
							break;
							
						case "GPSLon":			
							if(value == null || value is System.Decimal) 
								this.GPSLon = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("GPSLon");
							break;
							
						case "GPSEl":			
							if(value == null || value is System.Decimal) 
								this.GPSEl = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("GPSEl");
							break;
							
						case "FKCables":			
							if(value == null || value is System.Guid) 
								this.FKCables = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("FKCables");
							break;
							
						case "FKCircuits":			
							if(value == null || value is System.Guid) 
								this.FKCircuits = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("FKCircuits");
							break;
							
						case "CreatedOn":			
							if(value == null || value is System.DateTime) 
								this.CreatedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("CreatedOn");
							break;
							
						case "ModifiedOn":			
							if(value == null || value is System.DateTime) 
								this.ModifiedOn = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("ModifiedOn");
							break;						
							
						default:
							break;
					}
				}
			}
			else if(this.ContainsColumn(name) == true)
			{
				// This route reaches columns that have no generated property and passes the value
				// through unconverted.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
		}

		#endregion
	
		#region String Properties
		
		/// <summary>
		/// Provides direct access to property / column values as Strings.
		/// Returns String.Empty rather than NULL for unassigned values.
		/// Setting an empty string "" or NULL will set the value to NULL.
		/// <seealso cref="str"/>
		/// </summary>
		public esStrings str()
		{
			// The wrapper is created lazily and reused, so every str() call on one entity returns
			// the same instance.
			if(esstrings == null)
				esstrings = new esStrings(this);					
			return esstrings;				
		}	
		
		/// <summary>
		/// Provides direct access to property / column values as Strings.  Setting
		/// an empty String "" or NULL will set the value to NULL.
		/// </summary>
		public sealed class esStrings 
		{		
			/// <summary>
			/// Used internally.
			/// </summary>
			public esStrings(esVias entity)
			{
				this.entity = entity;
			}	
				
	
			/// <summary>
			/// Represents the ".Viaguid" property and the underlying database column "VIAGUID".
			/// </summary>
			public System.String Viaguid
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Viaguid;
					// Convert.ToString on a Guid gives the 36-character hyphenated form, which new
					// Guid(string) reads back. A null key becomes "", not null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Both null and "" clear the column. Any other text must be a valid Guid
					// string or the constructor throws FormatException.
					if(value == null || value.Length == 0) 
						entity.Viaguid = null;
					else 
						entity.Viaguid = new Guid(value);
				}
			}


			/// <summary>
			/// Represents the ".Idx" property and the underlying database column "IDX".
			/// </summary>
			public System.String Idx
			{
				get
				{
					System.Nullable<System.Int64> data = entity.Idx;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Conversion uses the current culture. Text outside the Int64 range throws
					// OverflowException, and text that is not a number throws FormatException.
					if(value == null || value.Length == 0) 
						entity.Idx = null;
					else 
						entity.Idx = System.Convert.ToInt64(value);
				}
			}


			/// <summary>
			/// Represents the ".Name" property and the underlying database column "Name".
			/// </summary>
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.Name = null;
					else 
						entity.Name = System.Convert.ToString(value);
				}
			}


			/// <summary>
			/// Represents the ".Description" property and the underlying database column "Description".
			/// </summary>
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.Description = null;
					else 
						entity.Description = System.Convert.ToString(value);
				}
			}


			/// <summary>
			/// Represents the ".Type" property and the underlying database column "Type".
			/// </summary>
			public System.String Type
			{
				get
				{
					System.String data = entity.Type;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.Type = null;
					else 
						entity.Type = System.Convert.ToString(value);
				}
			}


			/// <summary>
			/// Represents the ".GPSLat" property and the underlying database column "GPSLat".
			/// </summary>
			public System.String GPSLat
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSLat;
					// Both formatting and parsing use the current culture, so a round trip is only
					// reliable within one culture. For example, "45,5" parses as 45.5 only where
					// the comma is the decimal separator.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.GPSLat = null;
					else 
						entity.GPSLat = System.Convert.ToDecimal(value);
				}
			}


			/// <summary>
			/// Represents the ".GPSLon" property and the underlying database column "GPSLon".
			/// </summary>
			public System.String GPSLon
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSLon;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.GPSLon = null;
					else 
						entity.GPSLon = System.Convert.ToDecimal(value);
				}
			}


			/// <summary>
			/// Represents the ".GPSEl" property and the underlying database column "GPSEl".
			/// </summary>
			public System.String GPSEl
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.GPSEl;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.GPSEl = null;
					else 
						entity.GPSEl = System.Convert.ToDecimal(value);
				}
			}


			/// <summary>
			/// Represents the ".Location" property and the underlying database column "Location".
			/// </summary>
			public System.String Location
			{
				get
				{
					System.String data = entity.Location;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.Location = null;
					else 
						entity.Location = System.Convert.ToString(value);
				}
			}


			/// <summary>
			/// Represents the ".Elevation" property and the underlying database column "Elevation".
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
					if(value == null || value.Length == 0) 
						entity.Elevation = null;
					else 
						entity.Elevation = System.Convert.ToString(value);
				}
			}


			/// <summary>
			/// Represents the ".Ports" property and the underlying database column "Ports".
			/// </summary>
			public System.String Ports
			{
				get
				{
					System.String data = entity.Ports;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.Ports = null;
					else 
						entity.Ports = System.Convert.ToString(value);
				}
			}


			/// <summary>
			/// Represents the ".FKCables" property and the underlying database column "FKCables".
			/// </summary>
			public System.String FKCables
			{
				get
				{
					System.Nullable<System.Guid> data = entity.FKCables;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.FKCables = null;
					else 
						entity.FKCables = new Guid(value);
				}
			}


			/// <summary>
			/// Represents the ".FKCircuits" property and the underlying database column "FKCircuits".
			/// </summary>
			public System.String FKCircuits
			{
				get
				{
					System.Nullable<System.Guid> data = entity.FKCircuits;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0) 
						entity.FKCircuits = null;
					else 
						entity.FKCircuits = new Guid(value);
				}
			}


			/// <summary>
			/// Represents the ".CreatedOn" property and the underlying database column "CreatedOn".
			/// </summary>
			public System.String CreatedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.CreatedOn;
					// Formatting uses the current culture's date pattern, and the setter parses
					// with the same culture. Text written under another culture may misread the
					// day and month or throw.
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


			/// <summary>
			/// Represents the ".ModifiedOn" property and the underlying database column "ModifiedOn".
			/// </summary>
			public System.String ModifiedOn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ModifiedOn;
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


			/// <summary>
			/// Represents the ".CreatedBy" property and the underlying database column "CreatedBy".
			/// </summary>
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
		
	
			private esVias entity;
		}
		#endregion
		#region IMetadataGettable Members
		
		/// <summary>
		/// All three classes share one metadata source, which supplies the column lengths and names
		/// used above.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ViasMetadata.Meta();	}
		}		
		#endregion
		/// <summary>
		/// Provides access to the query that returned this instance.
		/// </summary>
		public ViasQuery Query
		{
			get
			{
				// This creates and hooks a query when the entity was not loaded through one, so
				// Query is never null.
				if (this.query == null)
				{
					this.query = new ViasQuery();
					this.InitQuery(query);
				}
					
				return this.query;
			}
		}
	
		/// <summary>
		/// Used internally.
		/// </summary>
		public bool Load(ViasQuery query)
		{
			// The query must be stored before InitQuery and Load. The load callback then fills
			// this entity, and the Query getter returns the same object instead of building a new
			// one.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		/// <summary>
		/// Used internally.
		/// </summary>
		protected void InitQuery(ViasQuery query)
		{
			// The load callback routes the query's result rows back into this entity.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A connection already set on the query is kept. Only a query without one inherits the
			// entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
	}



	/// <summary>
	/// Base collection of Vias rows. It mirrors the entity's query handling, but it is filled
	/// through the collection's own connection.
	/// </summary>
	[Serializable]
	abstract public class esViasCollection : CollectionBase<Vias>
	{
		private ViasQuery query;

		#region Protected Internal
		
		/// <summary>
		/// Returns the name of the collection.
		/// </summary>
		protected override string GetCollectionName()
		{
			// This fixed name identifies the collection and is independent of the element type
			// name.
			return "ViasCollection";
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Provides access to the query that was used to populate this collection.
		/// </summary>
		[BrowsableAttribute( false )]
		public ViasQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ViasQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
				/// <summary>
		/// Used internally.
		/// </summary>
		public bool Load(ViasQuery query)
		{
			// As in the entity, the query is stored and hooked before Load so that loaded rows
			// land in this collection.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}	
			
		override protected esDynamicQuery GetDynamicQuery()
		{
			// The base class may ask for a query before one was assigned. This lazily builds one,
			// the same way the Query getter does.
			if(this.query == null)
			{
				this.query = new ViasQuery();
				this.InitQuery(this.query);
			}
	
			return this.query;
		}

		/// <summary>
		/// Used internally.
		/// </summary>
		protected void InitQuery(ViasQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				// The connection comes from the collection, not from any entity, and is used only
				// when the query has none.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if a query of another type is passed in.
			this.InitQuery((ViasQuery)query);
		}
		#endregion

		
		#region IMetadataGettable Members
		
		override protected IMetadata Meta
		{
			get { return ViasMetadata.Meta();	}
		}		
		#endregion
	}
	
	/// <summary>
	/// Base query type for Vias. Each column item names the database column and its system type for
	/// building SQL.
	/// </summary>
	[Serializable]
	abstract public class esViasQuery : QueryBase
	{
		#region IMetadataGettable Members
		
		override protected IMetadata Meta
		{
			get { return ViasMetadata.Meta();	}
		}		
		
		/// <summary>
		/// Used internally.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			// Property names map to query items here. An unknown name returns null rather than
			// throwing.
			switch(name)
			{
				case "Viaguid":	return this.Viaguid;	
				case "Idx":	return this.Idx;	
				case "Name":	return this.Name;	
				case "Description":	return this.Description;	
				case "Type":	return this.Type;	
				case "GPSLat":	return this.GPSLat;	
				case "GPSLon":	return this.GPSLon;	
				case "GPSEl":	return this.GPSEl;	
				case "Location":	return this.Location;	
				case "Elevation":	return this.Elevation;	
				case "Ports":	return this.Ports;	
				case "FKCables":	return this.FKCables;	
				case "FKCircuits":	return this.FKCircuits;	
				case "CreatedOn":	return this.CreatedOn;	
				case "ModifiedOn":	return this.ModifiedOn;	
				case "CreatedBy":	return this.CreatedBy;	
				default: return null;
			}		
		}
		#endregion
		
		#region QueryItem Properties
		
		/// <summary>
		/// queryItem representing the Viaguid column
		/// </summary>
		public esQueryItem Viaguid
		{
			// Each access builds a new item, so conditions combined in one expression do not share
			// state.
			get
			{
				// The item uses the database column name "VIAGUID", not the property name.
				return new esQueryItem(this, "VIAGUID", esSystemType.Guid);
			}
		}
		
		/// <summary>
		/// queryItem representing the Idx column
		/// </summary>
		public esQueryItem Idx
		{
			get
			{
				return new esQueryItem(this, "IDX", esSystemType.Int64);
			}
		}
		
		/// <summary>
		/// queryItem representing the Name column
		/// </summary>
		public esQueryItem Name
		{
			get
			{
				return new esQueryItem(this, "Name", esSystemType.String);
			}
		}
		
		/// <summary>
		/// queryItem representing the Description column
		/// </summary>
		public esQueryItem Description
		{
			get
			{
				return new esQueryItem(this, "Description", esSystemType.String);
			}
		}
		
		/// <summary>
		/// queryItem representing the Type column
		/// </summary>
		public esQueryItem Type
		{
			get
			{
				return new esQueryItem(this, "Type", esSystemType.String);
			}
		}
		
		/// <summary>
		/// queryItem representing the GPSLat column
		/// </summary>
		public esQueryItem GPSLat
		{
			get
			{
				return new esQueryItem(this, "GPSLat", esSystemType.Decimal);
			}
		}
		
		/// <summary>
		/// queryItem representing the GPSLon column
		/// </summary>
		public esQueryItem GPSLon
		{
			get
			{
				return new esQueryItem(this, "GPSLon", esSystemType.Decimal);
			}
		}
		
		/// <summary>
		/// queryItem representing the GPSEl column
		/// </summary>
		public esQueryItem GPSEl
		{
			get
			{
				return new esQueryItem(this, "GPSEl", esSystemType.Decimal);
			}
		}
		
		/// <summary>
		/// queryItem representing the Location column
		/// </summary>
		public esQueryItem Location
		{
			get
			{
				return new esQueryItem(this, "Location", esSystemType.String);
			}
		}
		
		/// <summary>
		/// queryItem representing the Elevation column
		/// </summary>
		public esQueryItem Elevation
		{
			get
			{
				return new esQueryItem(this, "Elevation", esSystemType.String);
			}
		}
		
		/// <summary>
		/// queryItem representing the Ports column
		/// </summary>
		public esQueryItem Ports
		{
			get
			{
				return new esQueryItem(this, "Ports", esSystemType.String);
			}
		}
		
		/// <summary>
		/// queryItem representing the FKCables column
		/// </summary>
		public esQueryItem FKCables
		{
			get
			{
				return new esQueryItem(this, "FKCables", esSystemType.Guid);
			}
		}
		
		/// <summary>
		/// queryItem representing the FKCircuits column
		/// </summary>
		public esQueryItem FKCircuits
		{
			get
			{
				return new esQueryItem(this, "FKCircuits", esSystemType.Guid);
			}
		}
		
		/// <summary>
		/// queryItem representing the CreatedOn column
		/// </summary>
		public esQueryItem CreatedOn
		{
			get
			{
				return new esQueryItem(this, "CreatedOn", esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// queryItem representing the ModifiedOn column
		/// </summary>
		public esQueryItem ModifiedOn
		{
			get
			{
				return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime);
			}
		}
		
		/// <summary>
		/// queryItem representing the CreatedBy column
		/// </summary>
		public esQueryItem CreatedBy
		{
			get
			{
				return new esQueryItem(this, "CreatedBy", esSystemType.String);
			}
		}
		
		#endregion
		
	}



}
