using EntitySpaces.Core;
using System;
using EntitySpaces.Interfaces;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using System.Linq;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// This class is essentially a strongly typed Proxy Stub.
	/// </summary>	
	[Serializable()]
	[XmlType("LocationsProxyStub")]
	public class LocationsProxyStub
	{
		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>
		public LocationsProxyStub()
		{
			this.theEntity = this.entity = new Locations();
		}
		
		/// <summary>
		/// Constructor that loads the entity passed with the IDs passed.
		/// </summary>
		public LocationsProxyStub(Locations obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Constructor that loads the entity passed with the IDs passed.
		/// The dirtyColumnsOnly indicates where only dirty columns should be serialized, this
		/// is a performance bonus and should only be used in WCF scenarios.
		/// </summary>			
		public LocationsProxyStub(Locations obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// You can cast on object of type LocationsProxyStub to an object of type Locations.
		/// </summary>			
		static public implicit operator Locations(LocationsProxyStub entity)
		{
			return entity.Entity;
		}
		
		/// <summary>
		/// Gets the esLocations type.
		/// </summary>
		public System.Type GetEntityType() 
		{
			return typeof(Locations);
		}
		
		/// <summary>
		/// Maps to Locations.LocationGuid
		/// </summary>
		public Guid? LocationGuid
		{
			get
			{
				if(this.Entity.es.IsDeleted) return (Guid?)this.Entity.GetOriginalColumnValue(LocationsMetadata.ColumnNames.LocationGuid);
				return this.Entity.LocationGuid;
			}
			set
			{
				this.Entity.LocationGuid = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.Campus
		/// </summary>
		public System.String Campus
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.Campus))
					return this.Entity.Campus;
				else
					return null;
			}
			set
			{
				this.Entity.Campus = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.Building
		/// </summary>
		public System.String Building
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.Building))
					return this.Entity.Building;
				else
					return null;
			}
			set
			{
				this.Entity.Building = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.Floor
		/// </summary>
		public System.String Floor
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.Floor))
					return this.Entity.Floor;
				else
					return null;
			}
			set
			{
				this.Entity.Floor = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.Room
		/// </summary>
		public System.String Room
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.Room))
					return this.Entity.Room;
				else
					return null;
			}
			set
			{
				this.Entity.Room = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.Rack
		/// </summary>
		public System.String Rack
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.Rack))
					return this.Entity.Rack;
				else
					return null;
			}
			set
			{
				this.Entity.Rack = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.Description
		/// </summary>
		public System.String Description
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.Description))
					return this.Entity.Description;
				else
					return null;
			}
			set
			{
				this.Entity.Description = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.CreatedOn
		/// </summary>
		public System.DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.CreatedOn))
					return this.Entity.CreatedOn;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.ModifiedOn
		/// </summary>
		public System.DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.ModifiedOn))
					return this.Entity.ModifiedOn;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.ModifiedBy
		/// </summary>
		public System.String ModifiedBy
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.ModifiedBy))
					return this.Entity.ModifiedBy;
				else
					return null;
			}
			set
			{
				this.Entity.ModifiedBy = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.CreatedBy
		/// </summary>
		public System.String CreatedBy
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.CreatedBy))
					return this.Entity.CreatedBy;
				else
					return null;
			}
			set
			{
				this.Entity.CreatedBy = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.GPSLat
		/// </summary>
		public System.Decimal? GPSLat
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.GPSLat))
					return this.Entity.GPSLat;
				else
					return null;
			}
			set
			{
				this.Entity.GPSLat = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.GPSLon
		/// </summary>
		public System.Decimal? GPSLon
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.GPSLon))
					return this.Entity.GPSLon;
				else
					return null;
			}
			set
			{
				this.Entity.GPSLon = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.GPSElevation
		/// </summary>
		public System.Decimal? GPSElevation
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.GPSElevation))
					return this.Entity.GPSElevation;
				else
					return null;
			}
			set
			{
				this.Entity.GPSElevation = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.GPSLocation
		/// </summary>
		public System.String GPSLocation
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.GPSLocation))
					return this.Entity.GPSLocation;
				else
					return null;
			}
			set
			{
				this.Entity.GPSLocation = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User1
		/// </summary>
		public System.String User1
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User1))
					return this.Entity.User1;
				else
					return null;
			}
			set
			{
				this.Entity.User1 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User2
		/// </summary>
		public System.String User2
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User2))
					return this.Entity.User2;
				else
					return null;
			}
			set
			{
				this.Entity.User2 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User3
		/// </summary>
		public System.String User3
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User3))
					return this.Entity.User3;
				else
					return null;
			}
			set
			{
				this.Entity.User3 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User4
		/// </summary>
		public System.String User4
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User4))
					return this.Entity.User4;
				else
					return null;
			}
			set
			{
				this.Entity.User4 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User5
		/// </summary>
		public System.String User5
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User5))
					return this.Entity.User5;
				else
					return null;
			}
			set
			{
				this.Entity.User5 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User6
		/// </summary>
		public System.String User6
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User6))
					return this.Entity.User6;
				else
					return null;
			}
			set
			{
				this.Entity.User6 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User7
		/// </summary>
		public System.String User7
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User7))
					return this.Entity.User7;
				else
					return null;
			}
			set
			{
				this.Entity.User7 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User8
		/// </summary>
		public System.String User8
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User8))
					return this.Entity.User8;
				else
					return null;
			}
			set
			{
				this.Entity.User8 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User9
		/// </summary>
		public System.String User9
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User9))
					return this.Entity.User9;
				else
					return null;
			}
			set
			{
				this.Entity.User9 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User10
		/// </summary>
		public System.String User10
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User10))
					return this.Entity.User10;
				else
					return null;
			}
			set
			{
				this.Entity.User10 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User11
		/// </summary>
		public System.String User11
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User11))
					return this.Entity.User11;
				else
					return null;
			}
			set
			{
				this.Entity.User11 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.User12
		/// </summary>
		public System.String User12
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.User12))
					return this.Entity.User12;
				else
					return null;
			}
			set
			{
				this.Entity.User12 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt1
		/// </summary>
		public System.Int32? UserInt1
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt1))
					return this.Entity.UserInt1;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt1 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt2
		/// </summary>
		public System.Int32? UserInt2
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt2))
					return this.Entity.UserInt2;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt2 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt3
		/// </summary>
		public System.Int32? UserInt3
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt3))
					return this.Entity.UserInt3;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt3 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt4
		/// </summary>
		public System.Int32? UserInt4
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt4))
					return this.Entity.UserInt4;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt4 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt5
		/// </summary>
		public System.Int32? UserInt5
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt5))
					return this.Entity.UserInt5;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt5 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt6
		/// </summary>
		public System.Int32? UserInt6
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt6))
					return this.Entity.UserInt6;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt6 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt7
		/// </summary>
		public System.Int32? UserInt7
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt7))
					return this.Entity.UserInt7;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt7 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt8
		/// </summary>
		public System.Int32? UserInt8
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt8))
					return this.Entity.UserInt8;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt8 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt9
		/// </summary>
		public System.Int32? UserInt9
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt9))
					return this.Entity.UserInt9;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt9 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt10
		/// </summary>
		public System.Int32? UserInt10
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt10))
					return this.Entity.UserInt10;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt10 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt11
		/// </summary>
		public System.Int32? UserInt11
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt11))
					return this.Entity.UserInt11;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt11 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserInt12
		/// </summary>
		public System.Int32? UserInt12
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserInt12))
					return this.Entity.UserInt12;
				else
					return null;
			}
			set
			{
				this.Entity.UserInt12 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool1
		/// </summary>
		public System.Boolean? UserBool1
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool1))
					return this.Entity.UserBool1;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool1 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool2
		/// </summary>
		public System.Boolean? UserBool2
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool2))
					return this.Entity.UserBool2;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool2 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool3
		/// </summary>
		public System.Boolean? UserBool3
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool3))
					return this.Entity.UserBool3;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool3 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool4
		/// </summary>
		public System.Boolean? UserBool4
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool4))
					return this.Entity.UserBool4;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool4 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool5
		/// </summary>
		public System.Boolean? UserBool5
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool5))
					return this.Entity.UserBool5;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool5 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool6
		/// </summary>
		public System.Boolean? UserBool6
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool6))
					return this.Entity.UserBool6;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool6 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool7
		/// </summary>
		public System.Boolean? UserBool7
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool7))
					return this.Entity.UserBool7;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool7 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool8
		/// </summary>
		public System.Boolean? UserBool8
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool8))
					return this.Entity.UserBool8;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool8 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool9
		/// </summary>
		public System.Boolean? UserBool9
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool9))
					return this.Entity.UserBool9;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool9 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool10
		/// </summary>
		public System.Boolean? UserBool10
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool10))
					return this.Entity.UserBool10;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool10 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool11
		/// </summary>
		public System.Boolean? UserBool11
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool11))
					return this.Entity.UserBool11;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool11 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.UserBool12
		/// </summary>
		public System.Boolean? UserBool12
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.UserBool12))
					return this.Entity.UserBool12;
				else
					return null;
			}
			set
			{
				this.Entity.UserBool12 = value;
			}
		}
		
		/// <summary>
		/// Maps to Locations.QualifiedLocation
		/// </summary>
		public System.String QualifiedLocation
		{
			get
			{
				if(this.IncludeColumn(LocationsMetadata.ColumnNames.QualifiedLocation))
					return this.Entity.QualifiedLocation;
				else
					return null;
			}
			set
			{
				this.Entity.QualifiedLocation = value;
			}
		}
		
		/// <summary>
		/// Returns the Row State as a string.
		/// </summary>			
		public System.String esRowState 
		{ 
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}

		public List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				this.Entity.es.ModifiedColumns.AddRange((List<string>)value);
			}
		}

		/// <summary>
		/// This property manages the serialization of the esExtraColumns collection.
		/// If there are extra columns (ad hoc columns not part of the database schema),
		/// this index will return the extra columns as a Dictionary collection keyed
		/// on column name. This property is used to serialize and deserialize the collection
		/// </summary>
		[XmlIgnore]
		public Dictionary<String, Object> esExtraColumns
		{
			get
			{
				return this.Entity.GetExtraColumns();
			}
			set
			{
				this.Entity.SetExtraColumns(value);
			}
		}

		
		/// <summary>
		/// This property serializes and deserializes the IDictionary that contains the entities extra columns.
		/// It gets and sets this es property through an Array of DictionaryEntry's.
		/// This indexer should only be used for serialization purposes.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				IDictionary<String, Object> dictionary = this.Entity.GetExtraColumns();
				DictionaryEntry[] array = new DictionaryEntry[dictionary.Count];

				int index = 0;
				foreach(KeyValuePair<String, Object> kvp in dictionary)
				{
					DictionaryEntry item = new DictionaryEntry();
					item.Key = kvp.Key;
					item.Value = kvp.Value;
					array[index] = item;
					index++;
				}

				return array;
			}
			set
			{
				Dictionary<String, Object> dictionary = new Dictionary<String, Object>();
				for (int index = 0; index < value.Length; index++)
				{
					dictionary.Add((String)value[index].Key, value[index].Value);
				}
				this.Entity.SetExtraColumns(dictionary);
			}
		}

		
		/// <summary>
		/// Intenal class access only. Used by the framework. Do not call this method yourself. Just don't.
		/// </summary>
		[XmlIgnore]		
		public Locations Entity
		{
			get
			{
				if (this.entity == null)
				{
					theEntity = this.entity = new Locations();
				}
				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		/// <summary>
		/// Handles the mapping from the Enumeration esDataRowState 
		/// to a string that will work with Web Services.
		/// </summary>			
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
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
					this.theEntity.MarkAsDeleted();
					break;
					default:
					break;
				}
			}
		}
		
		/// <summary>
		/// Method used to serialized only the columns that have been modified. Useful for passing back just the changes through WCF.
		/// </summary>
		/// <param name="columnName">The name of the column to check for modification on.</param>
		/// <returns>bool - true if it should be included.</returns>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if(!this.theEntity.es.IsDeleted)
				{
					include = true;
				}
			}
			return include;
		}
		
		/// <summary>
		/// The instance of the entity that is being Proxied.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		public Locations entity;

		/// <summary>
		/// Internal use only
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		protected esEntity theEntity;
		
		/// <summary>
		/// Internal use only
		/// Indicates how to serialize the object regarding columns.
		/// True, only serializes dirty columns
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
	}

	/// <summary>
	/// This class is essentially a strongly typed Proxy Stub. This class
	/// is used when you want a collection of type Locations.
	/// </summary>
	[Serializable()]
	[XmlType("LocationsCollectionProxyStub")]	
	public class LocationsCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]		
		private LocationsCollection _coll;

		/// <summary>
		/// This is the collection
		/// </summary>
		public List<LocationsProxyStub> Collection = new List<LocationsProxyStub>();

		/// <summary>
		/// Constructor that takes no arguments.
		/// </summary>		
		protected LocationsCollectionProxyStub()
		{
		}
		
		/// <summary>
		/// Constructor that builds a Proxy Stub from an esLocations.
		/// </summary>		
		public LocationsCollectionProxyStub(esEntityCollection<Locations> coll) : this(coll, false, false)
		{
		}

		/// <summary>
		/// Constructor that builds a Proxy Stub from an esLocations.
		/// dirtyRowsOnly indicates where only dirty rows should be serialized, this
		/// is a performance bonus and should only be used in WCF scenarios.
		/// </summary>			
		public LocationsCollectionProxyStub(esEntityCollection<Locations> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		/// <summary>
		/// You can cast on object of type LocationsCollectionProxyStub to an object of type LocationsCollection.
		/// </summary>			
		static public implicit operator LocationsCollection(LocationsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		/// <summary>
		/// Gets the esLocations type.
		/// </summary>
		public System.Type GetEntityType() 
		{
			return typeof(Locations);
		}

		/// <summary>
		/// Constructor that builds a Proxy Stub from an esLocations.
		/// dirtyRowsOnly indicates where only dirty rows should be serialized, this
		/// is a performance bonus and should only be used in WCF scenarios.
		/// dirtyColumnsOnly indicates where only dirty columns will be serialized. This
		/// is very valuable in WCF scenarios as can significantly reduce chatter.
		/// </summary>			
		public LocationsCollectionProxyStub(esEntityCollection<Locations> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (Locations entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
						if (!dirtyRowsOnly) this.Collection.Add(new LocationsProxyStub(entity, dirtyColumnsOnly));
						break;
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
						this.Collection.Add(new LocationsProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}

			if(coll.es.DeletedEntities != null)
			{
				foreach (Locations entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new LocationsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		/// <summary>
		/// Returns the collection, building if it it has not yet been built.
		/// </summary>
		/// <returns>LocationsCollection</returns>
		public LocationsCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new LocationsCollection();
				foreach(LocationsProxyStub ps in this.Collection)
				{
					this._coll.AttachEntity(ps.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
