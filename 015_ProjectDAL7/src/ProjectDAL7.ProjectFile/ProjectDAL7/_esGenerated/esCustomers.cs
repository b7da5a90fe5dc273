using System;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Only members marked DataMember take part in data contract serialization, and
	/// EmitDefaultValue = false on the properties means a null column value is left out of the
	/// serialized output instead of being written as null.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esCustomers : EntityBase
	{
		public esCustomers()
		{
		}

		/// <summary>
		/// 	Loads an instance of <see cref="Customers"/> by primary keys
		///		using the SQL access type of the connection. If nothing is found,
		///		<see langword="false" /> is returned.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			// The access type comes from the entity's own connection, and only DynamicSQL selects
			// the query path; any other access type value falls through to the stored procedure
			// branch.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}
		
		/// <summary>
		/// 	Loads an instance of <see cref="Customers"/> by primary keys
		///		using the given SQL access type. If nothing is found,
		///		<see langword="false" /> is returned.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			// Same dispatch as the overload above, except the caller's argument decides instead of
			// the connection setting, so one call can differ from the connection's configured
			// mode.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// 	Loads an instance of <see cref="Customers"/> by primary keys
		///		using the generated Stored Procedure. If nothing is found,
		///		<see langword="false" /> is returned.
		/// </summary>
		/// <param name="id"></param>
		/// <returns><see langword="true" />, if nothing is found <see langword="false" /></returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			// The key goes into a fresh parameter collection under the name "Id", which is how the
			// stored procedure named by es.spLoadByPrimaryKey receives it.
			esParameters parms = new esParameters();
			parms.Add("Id", id);
			 
			// The boolean from the base Load is returned unchanged; per the summary, false means
			// no row matched.
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// 	Loads an instance of <see cref="Customers"/> by primary keys
		///		using dynamic SQL. If nothing is found,
		///		<see langword="false" /> is returned.
		/// </summary>
		/// <param name="id"></param>
		/// <returns><see langword="true" />, if nothing is found <see langword="false" /></returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
			// A new query is built on every call. Load(qry) then stores it in the entity's query
			// field, so after this method the Query property returns this Id-filtered query rather
			// than any query cached earlier.
			var qry = new CustomersQuery();
			qry.Where(qry.Id == id);
			return Load(qry);
		}
		
		/// <summary>
		/// Maps to Customers.ID
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Nullable<System.Guid> Id
		{
			// Returns a nullable Guid, so callers must handle a missing value rather than assuming
			// a Guid is present.
			get
			{
				return this.GetSystemGuid(CustomersMetadata.ColumnNames.Id);
			}
			set
			{
				// OnPropertyChanged is raised only when SetSystemGuid returns true; when it
				// returns false no notification fires.
				if(SetSystemGuid(CustomersMetadata.ColumnNames.Id, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.Id);
			}
		}
		
		/// <summary>
		/// Maps to Customers.CustomerName
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string CustomerName
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.CustomerName);
			}
			set
			{
				// A null value skips the length check and is passed straight to SetSystemString.
				// Example: if this column's CharacterMaxLength were 50, a 51-character name throws
				// here, before SetSystemString runs, so the stored value is left as it was. The
				// limit is read from Meta on every assignment rather than held in a constant.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.CustomerName].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.CustomerName, Meta.Columns[CustomersMetadata.ColumnNames.CustomerName].CharacterMaxLength));
				}
				// As with Id, the notification depends on SetSystemString returning true.
				if(SetSystemString(CustomersMetadata.ColumnNames.CustomerName, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.CustomerName);
			}
		}
		
		/// <summary>
		/// Maps to Customers.CustomerFirstName
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string CustomerFirstName
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.CustomerFirstName);
			}
			set
			{
				// Same length rule as CustomerName, checked against this column's own metadata
				// entry, so each column can carry a different limit.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.CustomerFirstName].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.CustomerFirstName, Meta.Columns[CustomersMetadata.ColumnNames.CustomerFirstName].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.CustomerFirstName, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.CustomerFirstName);
			}
		}
		
		/// <summary>
		/// Maps to Customers.CustomerLastName
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string CustomerLastName
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.CustomerLastName);
			}
			set
			{
				// Same guard-then-set order: the length check has to come first so that a rejected
				// value never reaches the stored row.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.CustomerLastName].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.CustomerLastName, Meta.Columns[CustomersMetadata.ColumnNames.CustomerLastName].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.CustomerLastName, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.CustomerLastName);
			}
		}
		
		/// <summary>
		/// Maps to Customers.PhoneOffice
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string PhoneOffice
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.PhoneOffice);
			}
			set
			{
				// Phone values are plain strings here; only length is enforced, with no format
				// check in this setter.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.PhoneOffice].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.PhoneOffice, Meta.Columns[CustomersMetadata.ColumnNames.PhoneOffice].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.PhoneOffice, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.PhoneOffice);
			}
		}
		
		/// <summary>
		/// Maps to Customers.PhoneCell
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string PhoneCell
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.PhoneCell);
			}
			set
			{
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.PhoneCell].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.PhoneCell, Meta.Columns[CustomersMetadata.ColumnNames.PhoneCell].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.PhoneCell, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.PhoneCell);
			}
		}
		
		/// <summary>
		/// Maps to Customers.PhoneHome
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string PhoneHome
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.PhoneHome);
			}
			set
			{
				// Same pattern again; a value exactly at CharacterMaxLength passes because the
				// test is strictly greater than.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.PhoneHome].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.PhoneHome, Meta.Columns[CustomersMetadata.ColumnNames.PhoneHome].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.PhoneHome, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.PhoneHome);
			}
		}
		
		/// <summary>
		/// Maps to Customers.EmailWork
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string EmailWork
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.EmailWork);
			}
			set
			{
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.EmailWork].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.EmailWork, Meta.Columns[CustomersMetadata.ColumnNames.EmailWork].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.EmailWork, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.EmailWork);
			}
		}
		
		/// <summary>
		/// Maps to Customers.EmailHome
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string EmailHome
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.EmailHome);
			}
			set
			{
				// Same length guard, reading this column's limit from metadata.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.EmailHome].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.EmailHome, Meta.Columns[CustomersMetadata.ColumnNames.EmailHome].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.EmailHome, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.EmailHome);
			}
		}
		
		/// <summary>
		/// Maps to Customers.Address1
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string Address1
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.Address1);
			}
			set
			{
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.Address1].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.Address1, Meta.Columns[CustomersMetadata.ColumnNames.Address1].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.Address1, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.Address1);
			}
		}
		
		/// <summary>
		/// Maps to Customers.Address2
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string Address2
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.Address2);
			}
			set
			{
				// Same guard and conditional notification as the other string columns.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.Address2].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.Address2, Meta.Columns[CustomersMetadata.ColumnNames.Address2].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.Address2, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.Address2);
			}
		}
		
		/// <summary>
		/// Maps to Customers.Address3
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string Address3
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.Address3);
			}
			set
			{
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.Address3].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.Address3, Meta.Columns[CustomersMetadata.ColumnNames.Address3].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.Address3, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.Address3);
			}
		}
		
		  /// <summary>
		/// Maps to Customers.City
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string City
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.City);
			}
			set
			{
				// Same pattern; an over-long city throws before SetSystemString runs, so the
				// stored value is unchanged.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.City].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.City, Meta.Columns[CustomersMetadata.ColumnNames.City].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.City, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.City);
			}
		}
		
		/// <summary>
		/// Maps to Customers.State
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string State
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.State);
			}
			set
			{
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.State].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.State, Meta.Columns[CustomersMetadata.ColumnNames.State].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.State, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.State);
			}
		}
		
		/// <summary>
		/// Maps to Customers.Country
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string Country
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.Country);
			}
			set
			{
				// Same length rule, using the Country column's metadata limit.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.Country].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.Country, Meta.Columns[CustomersMetadata.ColumnNames.Country].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.Country, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.Country);
			}
		}
		
		/// <summary>
		/// Maps to Customers.Zip
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual string Zip
		{
			get
			{
				return this.GetSystemString(CustomersMetadata.ColumnNames.Zip);
			}
			set
			{
				// Same pattern for the last string column; the esStrings view and SetProperty both
				// reach this setter, so the limit applies on those paths too.
				if(value != null && value.Length > Meta.Columns[CustomersMetadata.ColumnNames.Zip].CharacterMaxLength)
				{
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", CustomersMetadata.PropertyNames.Zip, Meta.Columns[CustomersMetadata.ColumnNames.Zip].CharacterMaxLength));
				}
				if(SetSystemString(CustomersMetadata.ColumnNames.Zip, value))
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.Zip);
			}
		}
		
		
		/// <summary>
		/// Assigns values to one or more properties in this instance,
		/// in this case using a generic generated IDictionary object, to
		/// set properties such as c["CustomerID"] = "ALFKI".
		/// </summary>
		/// <param name="values">IDictionary object</param>
		///	<seealso cref="IDataReader.GetValues"/>
		///	<seealso cref="DataTable.LoadDataRow"/>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// The foreach casts each key to string, so a dictionary with a non-string key throws
			// InvalidCastException. Keys are applied one at a time in the dictionary's enumeration
			// order, so an exception part way through leaves the earlier properties already
			// assigned.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Assigns a value to a single column. This implementation
		/// differentiates from the <code>SetColumn</code> method by checking whether name
		/// is equal to a property first and then a column name or alias rather
		/// than the other way around.
		/// </summary>
		/// <param name="name">PropertyName to set</param>
		/// <param name="value">Value to assign</param>
		public override void SetProperty(string name, object value)
		{
			// Property names are tried before column names. A name found in the metadata's
			// property list is handled by the branches below; only names that are not properties
			// fall through to the column lookup at the end.
			if(CustomersMetadata.Meta().Columns.FindByPropertyName(name) != null)
			{
				// Null or string input is routed through str(), so text is converted by the
				// esStrings setters. Example: SetProperty("Zip", "") stores null, and
				// SetProperty("City", "Madrid") ends up in the City setter with its length check.
				if(value == null || value is string)
				{
					switch(name)
					{
						// For Id, the text is parsed into a Guid by esStrings, so
						// SetProperty("Id", "abc") throws a FormatException from the Guid
						// constructor.
						case "Id": this.str().Id = (string)value; break;
						case "CustomerName": this.str().CustomerName = (string)value; break;
						case "CustomerFirstName": this.str().CustomerFirstName = (string)value; break;
						case "CustomerLastName": this.str().CustomerLastName = (string)value; break;
						case "PhoneOffice": this.str().PhoneOffice = (string)value; break;
						case "PhoneCell": this.str().PhoneCell = (string)value; break;
						case "PhoneHome": this.str().PhoneHome = (string)value; break;
						case "EmailWork": this.str().EmailWork = (string)value; break;
						case "EmailHome": this.str().EmailHome = (string)value; break;
						case "Address1": this.str().Address1 = (string)value; break;
						case "Address2": this.str().Address2 = (string)value; break;
						case "Address3": this.str().Address3 = (string)value; break;
						case "City": this.str().City = (string)value; break;
						case "State": this.str().State = (string)value; break;
						case "Country": this.str().Country = (string)value; break;
						case "Zip": this.str().Zip = (string)value; break;
					}
				}
				else if(name == CustomersMetadata.PropertyNames.Id)
				{
					// A boxed Guid or null is unboxed into the nullable Id property, which goes
					// through SetSystemGuid like a direct assignment.
					if(value == null || value is System.Guid)
						this.Id = (System.Nullable<System.Guid>)value;
					this.OnPropertyChanged(CustomersMetadata.PropertyNames.Id);
				}
			}
			else
			{
				// Names that are not properties may still be column names or aliases known to the
				// base class. Any name that matches neither raises an Exception whose message
				// quotes the name.
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Marked NonSerialized, so after binary deserialization the field is null and str()
		/// creates a new view on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Includes the columns as strings when you get or set properties
		/// such as c.CustomerID = "ALFKI", c.City = "Madrid".
		/// </summary>
		public esStrings str()
		{
			// The view is created once per entity and then reused; it holds no state except the
			// entity reference.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		/// <summary>
		/// Used internally for retrieving AggregateClauses off of the Parent Collection.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				// Every read returns the shared metadata from CustomersMetadata.Meta(); the string
				// setters use it for their CharacterMaxLength limits.
				return CustomersMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Excluded from data contract serialization, so a serialized entity does not carry its
		/// cached query.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		private CustomersQuery query;

		public CustomersQuery Query
		{
			get
			{
				// The query is created and initialized only on first access; Load(query) can later
				// replace it.
				if (query == null)
				{
					query = new CustomersQuery();
					InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(CustomersQuery query)
		{
			// The order matters: the field is set first, then initialized, and then Query returns
			// that same non-null field. No second query is created, and the result of its Load is
			// returned.
			this.query = query;
			InitQuery(this.query);
			return Query.Load();
		}
		
		protected void InitQuery(CustomersQuery query)
		{
			// Overwrites any load callback already on the query, so results loaded by it are
			// delivered to this entity's OnQueryLoaded.
			query.OnLoadDelegate = new esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			
			// The connection is filled in only when the query has none, so a connection set on a
			// query before Load is kept.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}	
		
		#region esStrings Class (Public)
	
		/// <summary>
		/// Used internally by the method 'str()'.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="esCustomers.esStrings"/> class.
			/// </summary>		
			/// <param name="entity">Associated entity instance.</param>
			public esStrings(esCustomers entity)
			{
				// Reads and writes go through the entity's typed properties, so length checks and
				// change notifications still apply when values are set as text.
				this.entity = entity;
			}
	  
			/// <summary>
			/// Maps to Customers.ID
			/// </summary>
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					// A missing Id reads as an empty string; otherwise the Guid is turned into its
					// default text form by Convert.ToString.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				// Null and the empty string both clear Id. Any other text is parsed by the Guid
				// constructor, which throws FormatException if the text is not a valid Guid.
				set {if (value == null || value == String.Empty) {entity.Id = null;} else {entity.Id = new System.Guid(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.CustomerName
			/// </summary>
			public System.String CustomerName
			{
				get
				{
					System.String data = entity.CustomerName;
					// Convert.ToString on a string returns it as is; only null is mapped, to the
					// empty string.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				// Because "" and null both store null, this view cannot tell them apart. Example:
				// setting str().CustomerName to "" stores null on the entity, and reading it back
				// through str() gives "".
				set {if (value == null || value == String.Empty) {entity.CustomerName = null;} else {entity.CustomerName = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.CustomerFirstName
			/// </summary>
			public System.String CustomerFirstName
			{
				get
				{
					System.String data = entity.CustomerFirstName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.CustomerFirstName = null;} else {entity.CustomerFirstName = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.CustomerLastName
			/// </summary>
			public System.String CustomerLastName
			{
				get
				{
					System.String data = entity.CustomerLastName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.CustomerLastName = null;} else {entity.CustomerLastName = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.PhoneOffice
			/// </summary>
			public System.String PhoneOffice
			{
				get
				{
					System.String data = entity.PhoneOffice;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.PhoneOffice = null;} else {entity.PhoneOffice = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.PhoneCell
			/// </summary>
			public System.String PhoneCell
			{
				get
				{
					System.String data = entity.PhoneCell;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.PhoneCell = null;} else {entity.PhoneCell = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.PhoneHome
			/// </summary>
			public System.String PhoneHome
			{
				get
				{
					System.String data = entity.PhoneHome;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.PhoneHome = null;} else {entity.PhoneHome = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.EmailWork
			/// </summary>
			public System.String EmailWork
			{
				get
				{
					System.String data = entity.EmailWork;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.EmailWork = null;} else {entity.EmailWork = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.EmailHome
			/// </summary>
			public System.String EmailHome
			{
				get
				{
					System.String data = entity.EmailHome;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.EmailHome = null;} else {entity.EmailHome = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.Address1
			/// </summary>
			public System.String Address1
			{
				get
				{
					System.String data = entity.Address1;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.Address1 = null;} else {entity.Address1 = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.Address2
			/// </summary>
			public System.String Address2
			{
				get
				{
					System.String data = entity.Address2;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.Address2 = null;} else {entity.Address2 = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.Address3
			/// </summary>
			public System.String Address3
			{
				get
				{
					System.String data = entity.Address3;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.Address3 = null;} else {entity.Address3 = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.City
			/// </summary>
			public System.String City
			{
				get
				{
					System.String data = entity.City;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.City = null;} else {entity.City = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.State
			/// </summary>
			public System.String State
			{
				get
				{
					System.String data = entity.State;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.State = null;} else {entity.State = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.Country
			/// </summary>
			public System.String Country
			{
				get
				{
					System.String data = entity.Country;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.Country = null;} else {entity.Country = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Maps to Customers.Zip
			/// </summary>
			public System.String Zip
			{
				get
				{
					System.String data = entity.Zip;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set {if (value == null || value == String.Empty) {entity.Zip = null;} else {entity.Zip = System.Convert.ToString(value);}}
			}
			
			/// <summary>
			/// Set once by the constructor, and used by every property of this view.
			/// </summary>
			private esCustomers entity;
		}
		#endregion
	}
}
