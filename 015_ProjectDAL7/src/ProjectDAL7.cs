/*
 * Wraps ProjectEquipment entities from the EntitySpaces library in plain classes that
 * XmlSerializer and binary serialization can carry, and turns them back into entities afterwards.
 * Each single stub forwards every property to one wrapped entity. Getters first ask IncludeColumn,
 * so a stub can send only modified columns, or blank out a deleted row except its key. Row state
 * travels as a string and is reapplied through TheRowState, and extra columns travel as a
 * DictionaryEntry array. The collection stub picks rows by state when it is built, and
 * GetCollection reattaches them once into a cached ProjectEquipmentCollection.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region ProjectEquipmentProxyStub
	/// <summary>
	/// One serializable wrapper around a single ProjectEquipment. Setters always write through to
	/// the entity, while getters may hide a value depending on dirtyColumnsOnly and the entity's
	/// deleted state.
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "ProjectEquipmentProxyStub")]
	public class ProjectEquipmentProxyStub
	{
		#region Fields

		/// <summary>
		/// Public handle on the wrapped entity. Every assignment in this class sets it together
		/// with theEntity, so the two always refer to the same object here.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public ProjectEquipment entity;

		/// <summary>
		/// The same object as entity, typed as the esEntity base. TheRowState and IncludeColumn
		/// read row state and modified columns through it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Selects which rule IncludeColumn applies. It is neither binary- nor XML-serialized, so a
		/// deserialized stub always has it false and hides columns only when the entity is deleted.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Parameterless constructor that a deserializer can use: it gives the stub a fresh entity
		/// for the incoming property values to be written into.
		/// </summary>
		public ProjectEquipmentProxyStub() 
		{
			this.theEntity = this.entity = new ProjectEquipment();
		}
		
		/// <summary>
		/// Wraps an existing entity with dirtyColumnsOnly false, so every column is exposed unless
		/// the entity is deleted.
		/// </summary>
		public ProjectEquipmentProxyStub(ProjectEquipment obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// With dirtyColumnsOnly true, getters return only columns listed in the entity's
		/// ModifiedColumns. Other columns read as null and are left out of the payload.
		/// </summary>
		public ProjectEquipmentProxyStub(ProjectEquipment obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
			
		#endregion	

		#region Implicit Conversions from ProjectEquipmentProxyStub to ProjectEquipment
		
		/// <summary>
		/// Lets a stub be used wherever a ProjectEquipment is expected by returning the wrapped
		/// entity through Entity, which creates one if none is set. A null stub throws
		/// NullReferenceException here.
		/// </summary>
		public static implicit operator ProjectEquipment(ProjectEquipmentProxyStub entity)
		{
			return entity.Entity;
		}
		
		#endregion
		
		#region GetEntityType
		
		/// <summary>
		/// Always reports ProjectEquipment, whichever constructor was used.
		/// </summary>
		public Type GetEntityType()
		{
			return typeof(ProjectEquipment);
		} 
		
		#endregion
		
		#region Properties		
		#region EquipmentGUID
		
		public System.Nullable<System.Guid> EquipmentGUID
		{
			get
			{
				// The key skips IncludeColumn. For a deleted entity it reads the original column
				// value, so a deleted row still carries its GUID even though the other getters
				// blank it out.
				if(this.Entity.es.IsDeleted)
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("EquipmentGUID");
				else
					return this.Entity.EquipmentGUID;
			}
			
			set
			{
				this.Entity.EquipmentGUID = value;
			}
		}
		#endregion		

		#region FKManufacturer
		
		public System.Nullable<System.Guid> FKManufacturer
		{
			get
			{
				// IncludeColumn is given the database column name, which differs from the property
				// name here, so it must match the strings held in ModifiedColumns.
				if(this.IncludeColumn("FK_Manufacturer"))
				{
					return this.Entity.FKManufacturer;
				}
				else
				{
					// An excluded nullable column reads as an empty Nullable with HasValue false.
					// That looks the same as a stored null, so a receiver cannot tell a missing
					// column from a null value.
					return new System.Nullable<System.Guid>();
				}
			}
			
			set
			{
				this.Entity.FKManufacturer = value;
			}
		}
		#endregion	
		
		#region EquipmentName
		
		public System.String EquipmentName
		{
			get
			{	
				if(this.IncludeColumn("EquipmentName"))
				{
					return this.Entity.EquipmentName;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentName = value;
			}
		}
		#endregion		

		#region Abbreviation
		
		public System.String Abbreviation
		{
			get
			{	
				if(this.IncludeColumn("Abbreviation"))
				{
					return this.Entity.Abbreviation;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.Abbreviation = value;
			}
		}
		#endregion		

		#region AccessoryOf
		
		public System.String AccessoryOf
		{
			get
			{	
				if(this.IncludeColumn("AccessoryOf"))
				{
					return this.Entity.AccessoryOf;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.AccessoryOf = value;
			}
		}
		#endregion		

		#region EquipmentDescription
		
		public System.String EquipmentDescription
		{
			get
			{	
				if(this.IncludeColumn("EquipmentDescription"))
				{
					return this.Entity.EquipmentDescription;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentDescription = value;
			}
		}
		#endregion		

		#region ManufacturerID
		
		public System.String ManufacturerID
		{
			get
			{	
				if(this.IncludeColumn("ManufacturerID"))
				{
					return this.Entity.ManufacturerID;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.ManufacturerID = value;
			}
		}
		#endregion		

		#region EquipmentID
		
		public System.Nullable<System.Int32> EquipmentID
		{
			get
			{
				if(this.IncludeColumn("EquipmentID"))
				{
					return this.Entity.EquipmentID;
				}
				else
				{
					return new System.Nullable<System.Int32>();
				}
			}
			
			set
			{
				this.Entity.EquipmentID = value;
			}
		}
		#endregion	
		
		#region EquipmentType
		
		public System.String EquipmentType
		{
			get
			{	
				if(this.IncludeColumn("EquipmentType"))
				{
					return this.Entity.EquipmentType;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentType = value;
			}
		}
		#endregion		

		#region EquipmentWeight
		
		public System.Nullable<System.Double> EquipmentWeight
		{
			get
			{
				if(this.IncludeColumn("EquipmentWeight"))
				{
					return this.Entity.EquipmentWeight;
				}
				else
				{
					return new System.Nullable<System.Double>();
				}
			}
			
			set
			{
				this.Entity.EquipmentWeight = value;
			}
		}
		#endregion	
		
		#region EquipmentWeightValue
		
		public System.String EquipmentWeightValue
		{
			get
			{	
				if(this.IncludeColumn("EquipmentWeightValue"))
				{
					return this.Entity.EquipmentWeightValue;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentWeightValue = value;
			}
		}
		#endregion		

		#region EquipmentHeight
		
		public System.Nullable<System.Double> EquipmentHeight
		{
			get
			{
				if(this.IncludeColumn("EquipmentHeight"))
				{
					return this.Entity.EquipmentHeight;
				}
				else
				{
					return new System.Nullable<System.Double>();
				}
			}
			
			set
			{
				this.Entity.EquipmentHeight = value;
			}
		}
		#endregion	
		
		#region EquipmentHValue
		
		public System.String EquipmentHValue
		{
			get
			{	
				if(this.IncludeColumn("EquipmentHValue"))
				{
					return this.Entity.EquipmentHValue;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentHValue = value;
			}
		}
		#endregion		

		#region EquipmentWidth
		
		public System.Nullable<System.Double> EquipmentWidth
		{
			get
			{
				if(this.IncludeColumn("EquipmentWidth"))
				{
					return this.Entity.EquipmentWidth;
				}
				else
				{
					return new System.Nullable<System.Double>();
				}
			}
			
			set
			{
				this.Entity.EquipmentWidth = value;
			}
		}
		#endregion	
		
		#region EquipmentWValue
		
		public System.String EquipmentWValue
		{
			get
			{	
				if(this.IncludeColumn("EquipmentWValue"))
				{
					return this.Entity.EquipmentWValue;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentWValue = value;
			}
		}
		#endregion		

		#region EquipmentDepth
		
		public System.Nullable<System.Double> EquipmentDepth
		{
			get
			{
				if(this.IncludeColumn("EquipmentDepth"))
				{
					return this.Entity.EquipmentDepth;
				}
				else
				{
					return new System.Nullable<System.Double>();
				}
			}
			
			set
			{
				this.Entity.EquipmentDepth = value;
			}
		}
		#endregion	
		
		#region EquipmentDValue
		
		public System.String EquipmentDValue
		{
			get
			{	
				if(this.IncludeColumn("EquipmentDValue"))
				{
					return this.Entity.EquipmentDValue;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentDValue = value;
			}
		}
		#endregion		

		#region EquipmentPower
		
		public System.Nullable<System.Double> EquipmentPower
		{
			get
			{
				if(this.IncludeColumn("EquipmentPower"))
				{
					return this.Entity.EquipmentPower;
				}
				else
				{
					return new System.Nullable<System.Double>();
				}
			}
			
			set
			{
				this.Entity.EquipmentPower = value;
			}
		}
		#endregion	
		
		#region EquipmentPValue
		
		public System.String EquipmentPValue
		{
			get
			{	
				if(this.IncludeColumn("EquipmentPValue"))
				{
					return this.Entity.EquipmentPValue;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentPValue = value;
			}
		}
		#endregion		

		#region EquipmentVoltage
		
		public System.String EquipmentVoltage
		{
			get
			{	
				if(this.IncludeColumn("EquipmentVoltage"))
				{
					return this.Entity.EquipmentVoltage;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentVoltage = value;
			}
		}
		#endregion		

		#region EquipmentVValue
		
		public System.String EquipmentVValue
		{
			get
			{	
				if(this.IncludeColumn("EquipmentVValue"))
				{
					return this.Entity.EquipmentVValue;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentVValue = value;
			}
		}
		#endregion		

		#region DisplayAsDA
		
		public System.Nullable<System.Boolean> DisplayAsDA
		{
			get
			{
				if(this.IncludeColumn("DisplayAsDA"))
				{
					return this.Entity.DisplayAsDA;
				}
				else
				{
					return new System.Nullable<System.Boolean>();
				}
			}
			
			set
			{
				this.Entity.DisplayAsDA = value;
			}
		}
		#endregion	
		
		#region BlockRef
		
		public System.String BlockRef
		{
			get
			{	
				if(this.IncludeColumn("BlockRef"))
				{
					return this.Entity.BlockRef;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.BlockRef = value;
			}
		}
		#endregion		

		#region EquipmentVendor1
		
		public System.String EquipmentVendor1
		{
			get
			{	
				if(this.IncludeColumn("EquipmentVendor1"))
				{
					return this.Entity.EquipmentVendor1;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentVendor1 = value;
			}
		}
		#endregion		

		#region EquipmentVendor2
		
		public System.String EquipmentVendor2
		{
			get
			{	
				if(this.IncludeColumn("EquipmentVendor2"))
				{
					return this.Entity.EquipmentVendor2;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.EquipmentVendor2 = value;
			}
		}
		#endregion		

		#region EquipmentCost1
		
		public System.Nullable<System.Decimal> EquipmentCost1
		{
			get
			{
				if(this.IncludeColumn("EquipmentCost1"))
				{
					return this.Entity.EquipmentCost1;
				}
				else
				{
					return new System.Nullable<System.Decimal>();
				}
			}
			
			set
			{
				this.Entity.EquipmentCost1 = value;
			}
		}
		#endregion	
		
		#region EquipmentCost2
		
		public System.Nullable<System.Decimal> EquipmentCost2
		{
			get
			{
				if(this.IncludeColumn("EquipmentCost2"))
				{
					return this.Entity.EquipmentCost2;
				}
				else
				{
					return new System.Nullable<System.Decimal>();
				}
			}
			
			set
			{
				this.Entity.EquipmentCost2 = value;
			}
		}
		#endregion	
		
		#region Image
		
		/// <summary>
		/// The byte array is returned by reference from the entity, so changes made through the
		/// returned array affect the entity's data.
		/// </summary>
		public System.Byte[] Image
		{
			get
			{	
				if(this.IncludeColumn("Image"))
				{
					return this.Entity.Image;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.Image = value;
			}
		}
		#endregion		

		#region ImagePath
		
		public System.String ImagePath
		{
			get
			{	
				if(this.IncludeColumn("ImagePath"))
				{
					return this.Entity.ImagePath;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.ImagePath = value;
			}
		}
		#endregion		

		#region DocumentPath
		
		public System.String DocumentPath
		{
			get
			{	
				if(this.IncludeColumn("DocumentPath"))
				{
					return this.Entity.DocumentPath;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.DocumentPath = value;
			}
		}
		#endregion		

		#region DWGIconPath
		
		public System.String DWGIconPath
		{
			get
			{	
				if(this.IncludeColumn("DWGIconPath"))
				{
					return this.Entity.DWGIconPath;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.DWGIconPath = value;
			}
		}
		#endregion		

		#region Sku
		
		public System.String Sku
		{
			get
			{	
				// Checked under the column name "SKU", not the property name; "BTU" for Btu works
				// the same way.
				if(this.IncludeColumn("SKU"))
				{
					return this.Entity.Sku;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.Sku = value;
			}
		}
		#endregion		

		#region Approved
		
		public System.Nullable<System.Boolean> Approved
		{
			get
			{
				if(this.IncludeColumn("Approved"))
				{
					return this.Entity.Approved;
				}
				else
				{
					return new System.Nullable<System.Boolean>();
				}
			}
			
			set
			{
				this.Entity.Approved = value;
			}
		}
		#endregion	
		
		#region Category
		
		public System.String Category
		{
			get
			{	
				if(this.IncludeColumn("Category"))
				{
					return this.Entity.Category;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.Category = value;
			}
		}
		#endregion		

		#region IndustrySectors
		
		public System.String IndustrySectors
		{
			get
			{	
				if(this.IncludeColumn("IndustrySectors"))
				{
					return this.Entity.IndustrySectors;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.IndustrySectors = value;
			}
		}
		#endregion		

		#region Synonyms
		
		public System.String Synonyms
		{
			get
			{	
				if(this.IncludeColumn("Synonyms"))
				{
					return this.Entity.Synonyms;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.Synonyms = value;
			}
		}
		#endregion		

		#region DisplayParams
		
		public System.String DisplayParams
		{
			get
			{	
				if(this.IncludeColumn("DisplayParams"))
				{
					return this.Entity.DisplayParams;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.DisplayParams = value;
			}
		}
		#endregion		

		#region User1
		
		public System.String User1
		{
			get
			{	
				if(this.IncludeColumn("User1"))
				{
					return this.Entity.User1;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.User1 = value;
			}
		}
		#endregion		

		#region User2
		
		public System.String User2
		{
			get
			{	
				if(this.IncludeColumn("User2"))
				{
					return this.Entity.User2;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.User2 = value;
			}
		}
		#endregion		

		#region User3
		
		public System.String User3
		{
			get
			{	
				if(this.IncludeColumn("User3"))
				{
					return this.Entity.User3;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.User3 = value;
			}
		}
		#endregion		

		#region User4
		
		public System.String User4
		{
			get
			{	
				if(this.IncludeColumn("User4"))
				{
					return this.Entity.User4;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.User4 = value;
			}
		}
		#endregion		

		#region ModifiedBy
		
		public System.Nullable<System.Int32> ModifiedBy
		{
			get
			{
				if(this.IncludeColumn("ModifiedBy"))
				{
					return this.Entity.ModifiedBy;
				}
				else
				{
					return new System.Nullable<System.Int32>();
				}
			}
			
			set
			{
				this.Entity.ModifiedBy = value;
			}
		}
		#endregion	
		
		#region ModifiedOn
		
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
				{
					return this.Entity.ModifiedOn;
				}
				else
				{
					return new System.Nullable<System.DateTime>();
				}
			}
			
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}
		#endregion	
		
		#region CreatedOn
		
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
				{
					return this.Entity.CreatedOn;
				}
				else
				{
					return new System.Nullable<System.DateTime>();
				}
			}
			
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		#endregion	
		
		#region IsManufacturerApproved
		
		public System.Nullable<System.Boolean> IsManufacturerApproved
		{
			get
			{
				if(this.IncludeColumn("IsManufacturerApproved"))
				{
					return this.Entity.IsManufacturerApproved;
				}
				else
				{
					return new System.Nullable<System.Boolean>();
				}
			}
			
			set
			{
				this.Entity.IsManufacturerApproved = value;
			}
		}
		#endregion	
		
		#region IsManufacturerCreated
		
		public System.Nullable<System.Boolean> IsManufacturerCreated
		{
			get
			{
				if(this.IncludeColumn("IsManufacturerCreated"))
				{
					return this.Entity.IsManufacturerCreated;
				}
				else
				{
					return new System.Nullable<System.Boolean>();
				}
			}
			
			set
			{
				this.Entity.IsManufacturerCreated = value;
			}
		}
		#endregion	
		
		#region PlanViewFile
		
		public System.String PlanViewFile
		{
			get
			{	
				if(this.IncludeColumn("PlanViewFile"))
				{
					return this.Entity.PlanViewFile;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.PlanViewFile = value;
			}
		}
		#endregion		

		#region Btu
		
		public System.Nullable<System.Decimal> Btu
		{
			get
			{
				if(this.IncludeColumn("BTU"))
				{
					return this.Entity.Btu;
				}
				else
				{
					return new System.Nullable<System.Decimal>();
				}
			}
			
			set
			{
				this.Entity.Btu = value;
			}
		}
		#endregion	
		
		#region Narrative
		
		public System.String Narrative
		{
			get
			{	
				if(this.IncludeColumn("Narrative"))
				{
					return this.Entity.Narrative;
				}
				else
				{
					return null;
				}
			}
			
			set
			{
				this.Entity.Narrative = value;
			}
		}
		#endregion		
		
		#endregion

		#region EntitySpaces
		
		/// <summary>
		/// The row state as a string, such as "Modified", so it can travel in XML. Setting it goes
		/// through TheRowState, which handles only four names.
		/// </summary>
		public string esRowState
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

		/// <summary>
		/// Reads the entity's live list of modified column names. The setter appends to that list
		/// instead of replacing it, so names already there stay and duplicates are not filtered. A
		/// null value makes AddRange throw ArgumentNullException.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}
			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		
		/// <summary>
		/// XmlSerializer cannot serialize a Dictionary, so this is hidden from XML. The extra
		/// columns travel instead through _x_ExtraColumns, which carries the same data.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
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
		/// Array form of the entity's extra columns for XML. Reading it copies the dictionary, and
		/// writing it rebuilds a dictionary and hands it to SetExtraColumns.
		/// </summary>
		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> list = this.Entity.GetExtraColumns();

				// Sized from the dictionary count and filled in enumeration order. An entity with
				// no extra columns gives an empty array, for example, and three extra columns give
				// an array of length 3.
				DictionaryEntry[] array = new DictionaryEntry[list.Count];

				int i = 0;

				foreach (var pair in list)
				{
					DictionaryEntry entry = new DictionaryEntry();

					entry.Key = pair.Key;
					entry.Value = pair.Value;

					array[i++] = entry;
				}

				return array;
			}

			set
			{
				// Builds a new dictionary rather than merging into the entity's current one, so
				// SetExtraColumns receives exactly the incoming entries.
				var list = new Dictionary<string, object>();

				for (int i = 0; i < value.Length; i++)
				{
					// Keys must be strings. A duplicate key makes Dictionary.Add throw
					// ArgumentException, and a null key throws ArgumentNullException, so the whole
					// set fails.
					list.Add((string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(list);
			}
		}
		
		/// <summary>
		/// Main access path to the wrapped entity, used by every property and by the collection
		/// stub. It is hidden from XML because the entity's data already travels through the column
		/// properties.
		/// </summary>
		[XmlIgnore()]
		public ProjectEquipment Entity
		{
			get
			{
				// Added so the API can serialize this object, not normally needed or used
				if (this.entity == null)
				{
					// Binary deserialization runs no constructor and skips NonSerialized fields,
					// so entity can be null here. Creating the entity lazily and setting both
					// fields keeps entity and theEntity in step.
					this.theEntity = this.entity = new ProjectEquipment();
				}

				return this.entity;
			}

			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		#endregion
		
		#region Protected Properties		
		
		/// <summary>
		/// Maps EntitySpaces row state to and from its string name. The getter returns the enum's
		/// ToString text, and the setter rebuilds that state on the entity.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
		
			set
			{
				// Any string other than the four names below leaves the entity untouched.
				switch (value)
				{
					case "Unchanged":
					 	// Each case calls AcceptChanges first and then forces the named state. The
					 	// entity therefore ends in the state given in the string, rather than one
					 	// built up from the property sets that came before.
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
						
					// A row cannot simply be given the Deleted state. It is accepted first and
					// then MarkAsDeleted is called on it.
					case "Deleted":
					 	this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
				}
			}
		}
		
		#endregion
		
		#region Protected Methods	
		
		/// <summary>
		/// Decides whether a getter exposes a column. With dirtyColumnsOnly true, the column is
		/// shown only if its name is in ModifiedColumns. Otherwise every column is shown unless the
		/// entity is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;

			// Example: ModifiedColumns is ["EquipmentName"]. EquipmentName then returns its value
			// and Abbreviation returns null. A null ModifiedColumns list excludes every column.
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					includeColumn = true;
				}
			}
			else
			{
				// In this branch, a deleted entity yields false for every column, so only
				// EquipmentGUID keeps a value.
				if (!this.theEntity.es.IsDeleted)
				{
					includeColumn = true;
				}
			}

			return includeColumn;
		}

		#endregion
	}
	#endregion
	
	#region ProjectEquipmentCollectionProxyStub
	
	/// <summary>
	/// Serializable list of single stubs, built from an esEntityCollection and turned back into a
	/// ProjectEquipmentCollection through GetCollection or the implicit conversion.
	/// </summary>
	[Serializable]
	[ XmlType("ProjectEquipmentCollectionProxyStub") ]
	public class ProjectEquipmentCollectionProxyStub
    {
		#region Constructors
		
		/// <summary>
		/// Protected constructor for deserialization. It leaves Collection empty, and the
		/// deserializer fills it.
		/// </summary>
		protected ProjectEquipmentCollectionProxyStub() {}
		
		/// <summary>
		/// Includes every unchanged, added, modified and deleted row, with all columns.
		/// </summary>
		public ProjectEquipmentCollectionProxyStub(esEntityCollection<ProjectEquipment> coll)
			: this(coll, false, false)
		{
		}

		public ProjectEquipmentCollectionProxyStub(esEntityCollection<ProjectEquipment> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		#endregion	
		
		#region Implicit Conversions from ProjectEquipmentCollectionProxyStub to ProjectEquipmentCollection
		
		public static implicit operator ProjectEquipmentCollection(ProjectEquipmentCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		#endregion
		
		#region GetEntityType
		
		public Type GetEntityType()
		{
			return typeof(ProjectEquipment);
		}
		#endregion	

		#region PublicConstructor
		
		/// <summary>
		/// Stubs go into Collection in collection order first, then the deleted entities. Example:
		/// 3 unchanged rows, 1 modified row and 1 deleted row with dirtyRowsOnly true give 2 stubs,
		/// and with it false they give 5.
		/// </summary>
		public ProjectEquipmentCollectionProxyStub(esEntityCollection<ProjectEquipment> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(ProjectEquipment entity in coll)
			{
				// Only the states named below are copied in this loop. An entity in any other
				// state is skipped here, and deleted rows are gathered from DeletedEntities
				// afterwards.
				switch(entity.RowState)
				{
					case esDataRowState.Unchanged:
						
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new ProjectEquipmentProxyStub(entity, dirtyColumnsOnly));
						}
						
						break;
					// Added and modified rows are always sent, whatever dirtyRowsOnly is.
					case esDataRowState.Added:
					case esDataRowState.Modified:
					
						this.Collection.Add(new ProjectEquipmentProxyStub(entity, dirtyColumnsOnly));
						break;
				}
				
			}
			
			// Get any deleted rows
			
			if( ((esEntityCollectionBase)coll).es.DeletedEntities != null )
			{
				// Deleted entities are kept in a separate list on the collection. They are added
				// whatever dirtyRowsOnly is, so deletions are never dropped when only changed rows
				// are sent.
				foreach(ProjectEquipment entity in ((esEntityCollectionBase)coll).es.DeletedEntities)
				{
					this.Collection.Add(new ProjectEquipmentProxyStub(entity, dirtyColumnsOnly));
				}			
			}
		}		
		
		#endregion

		#region Collection
		
		/// <summary>
		/// Serialized list of row stubs. The deserializer fills it, and GetCollection reads it.
		/// </summary>
		public List<ProjectEquipmentProxyStub> Collection = new List<ProjectEquipmentProxyStub>();
		#endregion
		
		#region GetCollection
		
		/// <summary>
		/// Builds the ProjectEquipmentCollection on the first call by attaching each stub's entity,
		/// then returns that same instance every time after.
		/// </summary>
		public ProjectEquipmentCollection GetCollection()
		{
			// The cached collection is built only once. Stubs added to Collection after the first
			// call do not appear in it.
			if (this._coll == null)
			{
				this._coll = new ProjectEquipmentCollection();
			
				foreach (ProjectEquipmentProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}

			return this._coll;
		}		
		
		/// <summary>
		/// Not serialized, so after deserialization it is null and the first GetCollection call
		/// rebuilds it from Collection.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private ProjectEquipmentCollection _coll;
		
		#endregion
		
	}	
	
	#endregion
}
