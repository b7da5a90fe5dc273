/*
 * Wraps EntitySpaces Systems entities and their collections in plain classes that XmlSerializer
 * can round-trip. SystemsProxyStub exposes each column as a property that reads through to the
 * wrapped entity. Each read is filtered by IncludeColumn, which looks at the entity's deleted
 * state and the dirtyColumnsOnly flag. The stub also carries the row state, the modified-column
 * list and the extra columns as serializable members. When the XML is read back, the setters write
 * into the entity and the esRowState setter restores the EntitySpaces row state.
 * SystemsCollectionProxyStub chooses which rows of a collection to wrap by their row state, and
 * rebuilds a SystemsCollection from its stubs when asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{	
		/// <summary>
	/// Encapsulates the 'Systems' data to make it XML Serializeable
	/// </summary>

    [XmlType("SystemsProxyStub")]
    [Serializable]
    public class SystemsProxyStub		{
		
		/// <summary>
		/// The wrapped entity; the constructors and the lazy Entity getter assign it together with
		/// theEntity, so both refer to the same object.
		/// </summary>
		[NonSerialized]
        [CLSCompliant(false)]
		[XmlIgnore]
		public Systems entity;
		
		/// <summary>
		/// Base-typed reference that TheRowState and IncludeColumn use to reach the EntitySpaces
		/// row state, deleted flag and modified-column list.
		/// </summary>
		[NonSerialized]
        [CLSCompliant(false)]
        [XmlIgnore]
        protected esEntity theEntity = null;
		
		/// <summary>
		/// When true, getters return only the columns listed in the entity's ModifiedColumns and
		/// null for the rest. When false, every column of a non-deleted entity is exposed.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		/// <summary>
		/// Creates a fresh empty Systems so the serializer can fill it through the property
		/// setters.
		/// </summary>
		public SystemsProxyStub() 
		{
			this.theEntity = this.entity = new Systems();
		}

		/// <summary>
		/// Leaves dirtyColumnsOnly false, so all columns are exposed unless the entity is deleted.
		/// </summary>
		public SystemsProxyStub(Systems obj) 
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// SystemsCollectionProxyStub uses this overload to pass its column filter down to each
		/// row.
		/// </summary>
		public SystemsProxyStub(Systems obj, bool dirtyColumnsOnly) 
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;			
		}

		/// <summary>
		/// Unwraps through Entity, which creates an empty Systems if none is held; a null stub
		/// throws NullReferenceException here.
		/// </summary>
		public static implicit operator Systems(SystemsProxyStub entity)
		{
			return entity.Entity;
		}

        public System.Type GetEntityType()
        {
            return typeof(Systems);
        }
		

		/// <summary>
		/// Unlike the other columns, this one bypasses IncludeColumn, so the dirty-column filter
		/// never nulls it. For a deleted entity it reads the original column value, so a serialized
		/// deletion still carries this value while the other columns come out null.
		/// </summary>
		public System.Nullable<System.Guid> SysNameGUID
		{
			get 
			{
				if (this.Entity.es.IsDeleted) 
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("SysNameGUID");
				else
					return Entity.SysNameGUID;
            }
			
			set { Entity.SysNameGUID = value; }
		}
		
		/// <summary>
		/// Every property below follows this pattern. The getter returns the entity's value only
		/// when IncludeColumn accepts the column name, and null otherwise, so a null in the XML can
		/// mean either a null value or a filtered-out column. The setter always writes straight
		/// through to the entity.
		/// </summary>
		public System.String Sysname
		{
			get 
			{ 
				if(this.IncludeColumn("Sysname"))
					return Entity.Sysname;
				else
					return null;
			}
			
			set { Entity.Sysname = value; }
		}
		
		public System.String SysNameMask
		{
			get 
			{ 
				if(this.IncludeColumn("SysNameMask"))
					return Entity.SysNameMask;
				else
					return null;
			}
			
			set { Entity.SysNameMask = value; }
		}
		
		public System.Nullable<System.Boolean> Available
		{
			get 
			{ 
				if(this.IncludeColumn("Available"))
					return Entity.Available;
				else
					return null;
			}
			
			set { Entity.Available = value; }
		}
		
		public System.Nullable<System.Int32> EquipID
		{
			get 
			{ 
				if(this.IncludeColumn("EquipID"))
					return Entity.EquipID;
				else
					return null;
			}
			
			set { Entity.EquipID = value; }
		}
		
		public System.String Location
		{
			get 
			{ 
				if(this.IncludeColumn("Location"))
					return Entity.Location;
				else
					return null;
			}
			
			set { Entity.Location = value; }
		}
		
		public System.String Elevation
		{
			get 
			{ 
				if(this.IncludeColumn("Elevation"))
					return Entity.Elevation;
				else
					return null;
			}
			
			set { Entity.Elevation = value; }
		}
		
		public System.String Alias
		{
			get 
			{ 
				if(this.IncludeColumn("Alias"))
					return Entity.Alias;
				else
					return null;
			}
			
			set { Entity.Alias = value; }
		}
		
		/// <summary>
		/// The column name checked here is lowercase "ag". ModifiedColumns is a List&lt;string&gt;,
		/// whose Contains compares exactly, so this string must match the spelling the entity
		/// records.
		/// </summary>
		public System.String Ag
		{
			get 
			{ 
				if(this.IncludeColumn("ag"))
					return Entity.Ag;
				else
					return null;
			}
			
			set { Entity.Ag = value; }
		}
		
		public System.String Manufacturer
		{
			get 
			{ 
				if(this.IncludeColumn("Manufacturer"))
					return Entity.Manufacturer;
				else
					return null;
			}
			
			set { Entity.Manufacturer = value; }
		}
		
		public System.String EquipmentName
		{
			get 
			{ 
				if(this.IncludeColumn("EquipmentName"))
					return Entity.EquipmentName;
				else
					return null;
			}
			
			set { Entity.EquipmentName = value; }
		}
		
		public System.String Flags
		{
			get 
			{ 
				if(this.IncludeColumn("Flags"))
					return Entity.Flags;
				else
					return null;
			}
			
			set { Entity.Flags = value; }
		}
		
		public System.String IsSequencial
		{
			get 
			{ 
				if(this.IncludeColumn("IsSequencial"))
					return Entity.IsSequencial;
				else
					return null;
			}
			
			set { Entity.IsSequencial = value; }
		}
		
		public System.String Conflict
		{
			get 
			{ 
				if(this.IncludeColumn("Conflict"))
					return Entity.Conflict;
				else
					return null;
			}
			
			set { Entity.Conflict = value; }
		}
		
		public System.Nullable<System.DateTime> DateAdded
		{
			get 
			{ 
				if(this.IncludeColumn("DateAdded"))
					return Entity.DateAdded;
				else
					return null;
			}
			
			set { Entity.DateAdded = value; }
		}
		
		public System.Nullable<System.DateTime> DateModified
		{
			get 
			{ 
				if(this.IncludeColumn("DateModified"))
					return Entity.DateModified;
				else
					return null;
			}
			
			set { Entity.DateModified = value; }
		}
		
		public System.String CurrentProjectRevision
		{
			get 
			{ 
				if(this.IncludeColumn("CurrentProjectRevision"))
					return Entity.CurrentProjectRevision;
				else
					return null;
			}
			
			set { Entity.CurrentProjectRevision = value; }
		}
		
		public System.String User1
		{
			get 
			{ 
				if(this.IncludeColumn("User1"))
					return Entity.User1;
				else
					return null;
			}
			
			set { Entity.User1 = value; }
		}
		
		public System.String User2
		{
			get 
			{ 
				if(this.IncludeColumn("User2"))
					return Entity.User2;
				else
					return null;
			}
			
			set { Entity.User2 = value; }
		}
		
		public System.String User3
		{
			get 
			{ 
				if(this.IncludeColumn("User3"))
					return Entity.User3;
				else
					return null;
			}
			
			set { Entity.User3 = value; }
		}
		
		public System.String User4
		{
			get 
			{ 
				if(this.IncludeColumn("User4"))
					return Entity.User4;
				else
					return null;
			}
			
			set { Entity.User4 = value; }
		}
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get 
			{ 
				if(this.IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return null;
			}
			
			set { Entity.CreatedOn = value; }
		}
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get 
			{ 
				if(this.IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				else
					return null;
			}
			
			set { Entity.ModifiedOn = value; }
		}
		
		public System.Nullable<System.Guid> RepGUID
		{
			get 
			{ 
				if(this.IncludeColumn("RepGUID"))
					return Entity.RepGUID;
				else
					return null;
			}
			
			set { Entity.RepGUID = value; }
		}
		
		public System.String IPAddress
		{
			get 
			{ 
				if(this.IncludeColumn("IPAddress"))
					return Entity.IPAddress;
				else
					return null;
			}
			
			set { Entity.IPAddress = value; }
		}
		
		public System.String SubnetMask
		{
			get 
			{ 
				if(this.IncludeColumn("SubnetMask"))
					return Entity.SubnetMask;
				else
					return null;
			}
			
			set { Entity.SubnetMask = value; }
		}
		
		public System.String PowerConsumption
		{
			get 
			{ 
				if(this.IncludeColumn("PowerConsumption"))
					return Entity.PowerConsumption;
				else
					return null;
			}
			
			set { Entity.PowerConsumption = value; }
		}
		
		public System.String PowerConsumptionUnit
		{
			get 
			{ 
				if(this.IncludeColumn("PowerConsumptionUnit"))
					return Entity.PowerConsumptionUnit;
				else
					return null;
			}
			
			set { Entity.PowerConsumptionUnit = value; }
		}
		
		public System.String Weight
		{
			get 
			{ 
				if(this.IncludeColumn("Weight"))
					return Entity.Weight;
				else
					return null;
			}
			
			set { Entity.Weight = value; }
		}
		
		public System.String WeightUnit
		{
			get 
			{ 
				if(this.IncludeColumn("WeightUnit"))
					return Entity.WeightUnit;
				else
					return null;
			}
			
			set { Entity.WeightUnit = value; }
		}
		
		public System.String User5
		{
			get 
			{ 
				if(this.IncludeColumn("User5"))
					return Entity.User5;
				else
					return null;
			}
			
			set { Entity.User5 = value; }
		}
		
		public System.String User6
		{
			get 
			{ 
				if(this.IncludeColumn("User6"))
					return Entity.User6;
				else
					return null;
			}
			
			set { Entity.User6 = value; }
		}
		
		public System.String User7
		{
			get 
			{ 
				if(this.IncludeColumn("User7"))
					return Entity.User7;
				else
					return null;
			}
			
			set { Entity.User7 = value; }
		}
		
		public System.String User8
		{
			get 
			{ 
				if(this.IncludeColumn("User8"))
					return Entity.User8;
				else
					return null;
			}
			
			set { Entity.User8 = value; }
		}
		
		public System.String User9
		{
			get 
			{ 
				if(this.IncludeColumn("User9"))
					return Entity.User9;
				else
					return null;
			}
			
			set { Entity.User9 = value; }
		}
		
		public System.String User10
		{
			get 
			{ 
				if(this.IncludeColumn("User10"))
					return Entity.User10;
				else
					return null;
			}
			
			set { Entity.User10 = value; }
		}
		
		public System.String User11
		{
			get 
			{ 
				if(this.IncludeColumn("User11"))
					return Entity.User11;
				else
					return null;
			}
			
			set { Entity.User11 = value; }
		}
		
		public System.String User12
		{
			get 
			{ 
				if(this.IncludeColumn("User12"))
					return Entity.User12;
				else
					return null;
			}
			
			set { Entity.User12 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt1
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt1"))
					return Entity.UserInt1;
				else
					return null;
			}
			
			set { Entity.UserInt1 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt2
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt2"))
					return Entity.UserInt2;
				else
					return null;
			}
			
			set { Entity.UserInt2 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt3
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt3"))
					return Entity.UserInt3;
				else
					return null;
			}
			
			set { Entity.UserInt3 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt4
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt4"))
					return Entity.UserInt4;
				else
					return null;
			}
			
			set { Entity.UserInt4 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt5
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt5"))
					return Entity.UserInt5;
				else
					return null;
			}
			
			set { Entity.UserInt5 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt6
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt6"))
					return Entity.UserInt6;
				else
					return null;
			}
			
			set { Entity.UserInt6 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt7
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt7"))
					return Entity.UserInt7;
				else
					return null;
			}
			
			set { Entity.UserInt7 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt8
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt8"))
					return Entity.UserInt8;
				else
					return null;
			}
			
			set { Entity.UserInt8 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt9
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt9"))
					return Entity.UserInt9;
				else
					return null;
			}
			
			set { Entity.UserInt9 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt10
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt10"))
					return Entity.UserInt10;
				else
					return null;
			}
			
			set { Entity.UserInt10 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt11
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt11"))
					return Entity.UserInt11;
				else
					return null;
			}
			
			set { Entity.UserInt11 = value; }
		}
		
		public System.Nullable<System.Int32> UserInt12
		{
			get 
			{ 
				if(this.IncludeColumn("UserInt12"))
					return Entity.UserInt12;
				else
					return null;
			}
			
			set { Entity.UserInt12 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool1
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool1"))
					return Entity.UserBool1;
				else
					return null;
			}
			
			set { Entity.UserBool1 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool2
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool2"))
					return Entity.UserBool2;
				else
					return null;
			}
			
			set { Entity.UserBool2 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool3
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool3"))
					return Entity.UserBool3;
				else
					return null;
			}
			
			set { Entity.UserBool3 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool4
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool4"))
					return Entity.UserBool4;
				else
					return null;
			}
			
			set { Entity.UserBool4 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool5
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool5"))
					return Entity.UserBool5;
				else
					return null;
			}
			
			set { Entity.UserBool5 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool6
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool6"))
					return Entity.UserBool6;
				else
					return null;
			}
			
			set { Entity.UserBool6 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool7
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool7"))
					return Entity.UserBool7;
				else
					return null;
			}
			
			set { Entity.UserBool7 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool8
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool8"))
					return Entity.UserBool8;
				else
					return null;
			}
			
			set { Entity.UserBool8 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool9
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool9"))
					return Entity.UserBool9;
				else
					return null;
			}
			
			set { Entity.UserBool9 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool10
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool10"))
					return Entity.UserBool10;
				else
					return null;
			}
			
			set { Entity.UserBool10 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool11
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool11"))
					return Entity.UserBool11;
				else
					return null;
			}
			
			set { Entity.UserBool11 = value; }
		}
		
		public System.Nullable<System.Boolean> UserBool12
		{
			get 
			{ 
				if(this.IncludeColumn("UserBool12"))
					return Entity.UserBool12;
				else
					return null;
			}
			
			set { Entity.UserBool12 = value; }
		}
		
		public System.Nullable<System.Decimal> GPSLat
		{
			get 
			{ 
				if(this.IncludeColumn("GPSLat"))
					return Entity.GPSLat;
				else
					return null;
			}
			
			set { Entity.GPSLat = value; }
		}
		
		public System.Nullable<System.Decimal> GPSLon
		{
			get 
			{ 
				if(this.IncludeColumn("GPSLon"))
					return Entity.GPSLon;
				else
					return null;
			}
			
			set { Entity.GPSLon = value; }
		}
		
		public System.Nullable<System.Decimal> GPSElevation
		{
			get 
			{ 
				if(this.IncludeColumn("GPSElevation"))
					return Entity.GPSElevation;
				else
					return null;
			}
			
			set { Entity.GPSElevation = value; }
		}
		
		public System.String GPSLocation
		{
			get 
			{ 
				if(this.IncludeColumn("GPSLocation"))
					return Entity.GPSLocation;
				else
					return null;
			}
			
			set { Entity.GPSLocation = value; }
		}
		
		/// <summary>
		/// Checked under the uppercase column name "BTU", which differs from the property name; the
		/// same exact-match rule applies as for Ag.
		/// </summary>
		public System.Nullable<System.Decimal> Btu
		{
			get 
			{ 
				if(this.IncludeColumn("BTU"))
					return Entity.Btu;
				else
					return null;
			}
			
			set { Entity.Btu = value; }
		}
		
		/// <summary>
		/// An ordinary column value, separate from the EntitySpaces deleted row state that
		/// IncludeColumn and SysNameGUID test.
		/// </summary>
		public System.Nullable<System.Boolean> Deleted
		{
			get 
			{ 
				if(this.IncludeColumn("Deleted"))
					return Entity.Deleted;
				else
					return null;
			}
			
			set { Entity.Deleted = value; }
		}
		
		public System.String ModifiedBy
		{
			get 
			{ 
				if(this.IncludeColumn("ModifiedBy"))
					return Entity.ModifiedBy;
				else
					return null;
			}
			
			set { Entity.ModifiedBy = value; }
		}
		
		public System.String CreatedBy
		{
			get 
			{ 
				if(this.IncludeColumn("CreatedBy"))
					return Entity.CreatedBy;
				else
					return null;
			}
			
			set { Entity.CreatedBy = value; }
		}
		
		public System.Nullable<System.Boolean> EndOfLife
		{
			get 
			{ 
				if(this.IncludeColumn("EndOfLife"))
					return Entity.EndOfLife;
				else
					return null;
			}
			
			set { Entity.EndOfLife = value; }
		}
		
		public System.String Narrative
		{
			get 
			{ 
				if(this.IncludeColumn("Narrative"))
					return Entity.Narrative;
				else
					return null;
			}
			
			set { Entity.Narrative = value; }
		}
		
		public System.String Vendor1
		{
			get 
			{ 
				if(this.IncludeColumn("Vendor1"))
					return Entity.Vendor1;
				else
					return null;
			}
			
			set { Entity.Vendor1 = value; }
		}
		
		public System.String Vendor2
		{
			get 
			{ 
				if(this.IncludeColumn("Vendor2"))
					return Entity.Vendor2;
				else
					return null;
			}
			
			set { Entity.Vendor2 = value; }
		}
		
		public System.String Status
		{
			get 
			{ 
				if(this.IncludeColumn("Status"))
					return Entity.Status;
				else
					return null;
			}
			
			set { Entity.Status = value; }
		}		

	
		/// <summary>
		/// Carries the row state as the name of an esDataRowState value. It goes through
		/// TheRowState, whose setter re-applies that state to the entity on deserialization.
		/// </summary>
		public string esRowState
        {
            get
            {
                return TheRowState;
            }
            set
            {
                TheRowState = value;
            }
        }

        
	///
	/// Used internally by the Architecture
	///			
	///************************************************************
	/// <summary>
	/// Maintains a list of modified columns.
	/// Internal use only
	/// </summary>
    public List<string> ModifiedColumns
    {
       get
       {
            // Returns the entity's own list, so the names serialized are the columns EntitySpaces
            // currently tracks as changed.
            return Entity.es.ModifiedColumns;
       }
       set
       {
           // Appends rather than replaces: names already in the list stay, and duplicates are not
           // removed. These names are what IncludeColumn checks when dirtyColumnsOnly is set.
           Entity.es.ModifiedColumns.AddRange(value);
       }
    }
	
	///************************************************************
	/// <summary>
	/// Used internally by the Serialization framework.
	/// </summary>
	[XmlIgnore]
    public System.Collections.Generic.Dictionary<string, object> esExtraColumns
    {
		// The entity holds extra columns as a dictionary, which XmlSerializer cannot write. That
		// is why this property is XmlIgnore and the XML uses the array form in _x_ExtraColumns
		// instead.
		get
		{ 
			return Entity.GetExtraColumns(); 
		}
		set 
		{ 
			Entity.SetExtraColumns(value); 
		}		
    }
	
	/// <summary>
	/// The XML form of the extra columns, as DictionaryEntry items converted to and from the
	/// entity's dictionary on each get and set.
	/// </summary>
	[XmlArray("_x_ExtraColumns")]
    [XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
	public System.Collections.DictionaryEntry[] _x_ExtraColumns
	{
		get
		{
			System.Collections.Generic.Dictionary<string, object> extraColumns = Entity.GetExtraColumns();
			// The array is sized to the dictionary count, so an entity with no extra columns
			// yields an empty array, not null.
			System.Collections.DictionaryEntry[] array = new System.Collections.DictionaryEntry[extraColumns.Count];

			int i = 0;
			// Copies the pairs in dictionary enumeration order. For example, two extra columns
			// land at indexes 0 and 1, with i ending at 2, equal to the array length.
			foreach (KeyValuePair<string, object> pair in extraColumns)
			{
				System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
				de.Key = pair.Key;
				de.Value = pair.Value;
				array.SetValue(de, i);
				i++;
			}
			
			return array;
		}
		
		set
		{
			// Builds a fresh dictionary from the incoming array alone and hands it to
			// SetExtraColumns.
			System.Collections.Generic.Dictionary<string, object> extraColumns = new System.Collections.Generic.Dictionary<string, object>();

			for (int i = 0; i < value.Length; i++)
			{
				// Each key must be a string, or the cast throws InvalidCastException. A null key
				// makes Add throw ArgumentNullException, a repeated key makes it throw
				// ArgumentException, and a null array throws NullReferenceException at
				// value.Length.
				extraColumns.Add((string)value[i].Key, value[i].Value);
			}
		
			Entity.SetExtraColumns(extraColumns);
		}
	}

	[XmlIgnore]
		public Systems Entity
		{
			get
			{
				// Lazily creates an empty Systems and assigns it to both fields, so reads through
				// a stub that holds no entity never hit null.
				if (entity == null)
				{
					this.theEntity = this.entity = new Systems();
				}
				return entity;
			}
			// Assigns entity only; theEntity, which TheRowState and IncludeColumn read, keeps
			// whatever object it held before.
			set { entity = (Systems)value; }
		}

		#region Entity Methods
		protected string TheRowState
        {
            get
            {
                // Yields the esDataRowState name, for example "Modified", which the setter below
                // maps back to a state.
                return this.theEntity.es.RowState.ToString();
            }
            
            set
            {
				// Each case first calls AcceptChanges, so the values already on the entity become
				// its unchanged baseline, and then applies the requested state; for "Unchanged",
				// AcceptChanges alone is enough. The string switch is case-sensitive, so any other
				// string or casing matches no case and leaves the state untouched.
				switch(value)
				{
					case "Unchanged":
                        this.theEntity.AcceptChanges();
						break;
					case "Added":
                        this.theEntity.AcceptChanges();
                        this.theEntity.es.RowState = esDataRowState.Added;
						break;
					case "Modified":
                        this.theEntity.AcceptChanges();
                        this.theEntity.es.RowState = esDataRowState.Modified;
						break;
					case "Deleted":
                        this.theEntity.AcceptChanges();
                        // Deleted goes through MarkAsDeleted instead of assigning RowState. From
                        // then on, IsDeleted makes IncludeColumn drop columns and makes
                        // SysNameGUID read its original value.
                        this.theEntity.MarkAsDeleted();
						break;	
				}
            }
        }

		///////////////////////////////////////////////////////////
		/// <summary>
		/// Used internally by the Architecture
		/// </summary>
		protected bool IncludeColumn(string columnName)
        {
            // Worked cases: with dirtyColumnsOnly false and the entity not deleted, every name
            // gives true. With dirtyColumnsOnly false and the entity deleted, every name gives
            // false. With dirtyColumnsOnly true, the result is true only when ModifiedColumns
            // exists and contains the name, whether or not the entity is deleted.
            bool include = false;
            
            if (dirtyColumnsOnly)
            {
                // A null ModifiedColumns list means no column is included.
                if (this.theEntity.es.ModifiedColumns != null)
                {
                    if (this.theEntity.es.ModifiedColumns.Contains(columnName))
                    {
                        include = true;
                    }
                }
            }
            else
            {
                if (!this.theEntity.es.IsDeleted)
                {
                    include = true;
                }
            }
            
            return include;
        }
		#endregion		
	}
	
	/// <summary>
	/// Encapsulates a collection of 'Systems' data to make it XML Serializeable
	/// </summary>
    [XmlType("SystemsCollectionProxyStub")]
    [Serializable]
    public class SystemsCollectionProxyStub
	{
		/// <summary>
		/// Cache for GetCollection. It is built on the first call and not rebuilt, so stubs added
		/// to Collection after that call are not reflected.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private SystemsCollection _coll;

		/// <summary>
		/// The serialized payload: one stub per included row, with live rows in collection order
		/// followed by deleted ones.
		/// </summary>
		public List<SystemsProxyStub> Collection = new List<SystemsProxyStub>();
		
		/// <summary>
		/// May be used to marshal persisted collections
		/// </summary>
		protected SystemsCollectionProxyStub() { }
		
		/// <summary>
		/// Takes every live row and every deleted row, with all columns of live rows exposed.
		/// </summary>
		public SystemsCollectionProxyStub(esEntityCollection<Systems> coll) : this(coll, false, false) { } 
		
		public SystemsCollectionProxyStub(esEntityCollection<Systems> coll,
					bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }
		
		public static implicit operator SystemsCollection(SystemsCollectionProxyStub proxyStubCollection)
        {
            // Goes through GetCollection, so repeated conversions of the same stub return the same
            // cached SystemsCollection.
            return proxyStubCollection.GetCollection();  
        }

        public System.Type GetEntityType()
        {
            return typeof(Systems);
        }
	
		/// <summary>
		/// Worked case: a collection holds A Unchanged, B Modified and C Added, and D has been
		/// removed into DeletedEntities. With dirtyRowsOnly false the result is [A, B, C, D]; with
		/// it true the result is [B, C, D].
		/// </summary>
		public SystemsCollectionProxyStub(esEntityCollection<Systems> coll,
					bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (Systems entity in coll)
			{
				// This loop takes only Added, Unchanged and Modified rows; rows in any other state
				// are skipped here.
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
						Collection.Add(new SystemsProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
							Collection.Add(new SystemsProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						Collection.Add(new SystemsProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}

            // Deleted entities are kept apart from the main enumeration and are appended even when
            // dirtyRowsOnly is set. Each stub reports its entity's own row state through
            // esRowState.
            if (coll.es.DeletedEntities != null)
            {
                foreach (Systems entity in coll.es.DeletedEntities)
                {
                    Collection.Add(new SystemsProxyStub(entity, dirtyColumnsOnly));
                }
            }
		}
		
		/// <summary>
		/// Returns an ordinary collection of EntitySpaces entities
		/// </summary>
		public SystemsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new SystemsCollection();
				
				// AttachEntity adds each stub's entity to the new collection; for a stub that
				// holds no entity, Entity supplies an empty Systems.
				foreach (SystemsProxyStub item in Collection)
				{
					this._coll.AttachEntity(item.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
