/*
 * Maps one equipment row onto typed, nullable properties, each reading and writing a named column
 * through the EntityBase getters and setters and raising a change notification only when the
 * setter reports a change. Loading by primary key uses one of two paths, chosen by the SQL access
 * type: a dynamic query filtered on EquipmentGUID, or the stored procedure named by
 * es.spLoadByPrimaryKey. SetProperty and SetProperties take untyped input by property name. A null
 * or string value is parsed through the nested esStrings adapter, a typed value goes straight to
 * the property, and a name outside the metadata falls back to raw column access. String setters
 * enforce each column's length from the metadata returned by Meta, and changing FKManufacturer
 * drops the cached manufacturer reference. The query object is created lazily and borrows this
 * entity's connection and load callback.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using AldaVio.ES.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Collections;
using System.Runtime.Serialization;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// The class is abstract and serializable by both the runtime formatter and data contracts.
	/// esstrings is marked NonSerialized and query IgnoreDataMember, so after deserialization by
	/// the matching serializer either field can come back null, and str() or Query rebuilds it on
	/// first use.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esProjectEquipment : EntityBase
	{
		#region Foreign Key References
		
        /// <summary>
        /// Cached manufacturer row reached through the FK_Manufacturer column. The FKManufacturer
        /// setter sets this field to null whenever the key changes, so a row held for the old key
        /// does not stay attached after reassignment.
        /// </summary>
        [System.CLSCompliant(false)]
		protected internal ProjectManufacturers _UpToProjectManufacturersByFKManufacturer;
		
		#endregion
		
		/// <summary>
		/// Does nothing beyond the EntityBase constructor. The row is filled later by a Load call
		/// or by property setters.
		/// </summary>
		public esProjectEquipment()
		{

		}
	
		/// <summary>
		/// Chooses the load path from the SQL access type of this entity's own connection.
		/// DynamicSQL builds a query, and any other access type calls the stored procedure. The
		/// method returns whatever result that load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid equipmentGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(equipmentGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(equipmentGUID);
		}
		
		/// <summary>
		/// Uses the same dispatch as the overload above, but the caller supplies the access type
		/// for this one call instead of reading it from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid equipmentGUID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(equipmentGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(equipmentGUID);
		}

		/// <summary>
		/// Builds a fresh query filtered on EquipmentGUID equal to the key and passes it to Load.
		/// Load stores it as this entity's query, so afterwards the Query property returns this
		/// filtered query and not any earlier one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid equipmentGUID)
		{
			ProjectEquipmentQuery query = new ProjectEquipmentQuery();
			query.Where(query.EquipmentGUID == equipmentGUID);
			return Load(query);
		}
		
		/// <summary>
		/// Passes the key as a named parameter, EquipmentGUID, to the procedure whose name
		/// es.spLoadByPrimaryKey supplies. The name given here has to match the procedure's
		/// parameter for the value to bind.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid equipmentGUID)
		{
			esParameters parms = new esParameters();
			parms.Add("EquipmentGUID",equipmentGUID);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties
		
		/// <summary>
		/// Primary key column and the value both LoadByPrimaryKey paths search on.
		/// EmitDefaultValue=false here and on every other DataMember in this class means a null
		/// value is left out of serialized data-contract output instead of being written as null.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> EquipmentGUID
		{
			get
			{
				return this.GetSystemGuid("EquipmentGUID");
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true. The notification
				// therefore follows the base class's report of a change rather than every
				// assignment, and the same pattern is used by every typed setter below.
				if(base.SetSystemGuid("EquipmentGUID", value))
					this.OnPropertyChanged("EquipmentGUID");
			}
		}
		
		/// <summary>
		/// The property maps to the column FK_Manufacturer, whose name differs from the property
		/// name. SetProperty resolves names by property, so callers must pass FKManufacturer there,
		/// not the column name.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Guid> FKManufacturer
		{
			get
			{
				return this.GetSystemGuid("FK_Manufacturer");
			}
			
			set
			{
			    if(base.SetSystemGuid("FK_Manufacturer", value))
			    {
					// Clears the cached manufacturer so no row loaded for the previous key remains
					// attached once the key differs.
					this._UpToProjectManufacturersByFKManufacturer = null;
					// Listeners on the reference property are told first, then listeners on the
					// key. Both notifications fire only inside the changed branch, so assigning
					// the same key again clears nothing and raises nothing.
					this.OnPropertyChanged("UpToProjectManufacturersByFKManufacturer");
					this.OnPropertyChanged("FKManufacturer");
				}
			}
		}
		
		/// <summary>
		/// Every string property in this class uses the same pattern. Null skips the length check
		/// and is passed on to clear the column. Any other value longer than the column's
		/// CharacterMaxLength from the metadata throws ArgumentOutOfRangeException before anything
		/// is stored.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentName
		{
			get
			{
				return this.GetSystemString("EquipmentName");
			}
			
			set
			{
				if ( value != null )
				{
					// For example, with a CharacterMaxLength of 50, a 50-character name is stored
					// and a 51-character one throws, leaving the previous value in place.
					if ( value.Length > Meta.Columns["EquipmentName"].CharacterMaxLength )
					{
						// The single string argument goes to the ArgumentOutOfRangeException
						// constructor that takes a parameter name. The formatted text, such as
						// "[EquipmentName] data exceeds 50 characters", therefore ends up in
						// ParamName.
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentName", Meta.Columns["EquipmentName"].CharacterMaxLength));
					}
				}
				
				// An empty string passes the length check and is stored as given. This differs
				// from esStrings, which turns empty input into null before it reaches this setter.
				if ( base.SetSystemString("EquipmentName", value) )
					this.OnPropertyChanged("EquipmentName");
			}
		}
		
		/// <summary>
		/// Free-text column with the same null-skip and length rule as EquipmentName, checked
		/// against its own entry in Meta.Columns.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Abbreviation
		{
			get
			{
				return this.GetSystemString("Abbreviation");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["Abbreviation"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"Abbreviation", Meta.Columns["Abbreviation"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("Abbreviation", value) )
					this.OnPropertyChanged("Abbreviation");
			}
		}
		
		/// <summary>
		/// Held as plain text, not as a key. Nothing in this class links it to another equipment
		/// row or checks that the referenced value exists.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String AccessoryOf
		{
			get
			{
				return this.GetSystemString("AccessoryOf");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["AccessoryOf"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"AccessoryOf", Meta.Columns["AccessoryOf"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("AccessoryOf", value) )
					this.OnPropertyChanged("AccessoryOf");
			}
		}
		
		/// <summary>
		/// Same length rule as the other text columns. A long description is rejected outright
		/// rather than truncated.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentDescription
		{
			get
			{
				return this.GetSystemString("EquipmentDescription");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentDescription"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentDescription", Meta.Columns["EquipmentDescription"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentDescription", value) )
					this.OnPropertyChanged("EquipmentDescription");
			}
		}
		
		/// <summary>
		/// A text column separate from FKManufacturer. Setting one leaves the other unchanged, and
		/// only FKManufacturer clears the cached manufacturer.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String ManufacturerID
		{
			get
			{
				return this.GetSystemString("ManufacturerID");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["ManufacturerID"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"ManufacturerID", Meta.Columns["ManufacturerID"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("ManufacturerID", value) )
					this.OnPropertyChanged("ManufacturerID");
			}
		}
		
		/// <summary>
		/// Integer column distinct from the EquipmentGUID key. LoadByPrimaryKey searches on the
		/// GUID, never on this value.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> EquipmentID
		{
			get
			{
				return base.GetSystemInt32("EquipmentID");
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentID", value))
					this.OnPropertyChanged("EquipmentID");
			}
		}
		
		/// <summary>
		/// Text column with the standard length check. No list of allowed values is enforced here.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentType
		{
			get
			{
				return this.GetSystemString("EquipmentType");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentType"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentType", Meta.Columns["EquipmentType"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentType", value) )
					this.OnPropertyChanged("EquipmentType");
			}
		}
		
		/// <summary>
		/// Numeric setters such as this one have no range check. Any double, including negative
		/// values or NaN, reaches SetSystemDouble unchanged.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Double> EquipmentWeight
		{
			get
			{
				return base.GetSystemDouble("EquipmentWeight");
			}
			
			set
			{
				if(base.SetSystemDouble("EquipmentWeight", value))
					this.OnPropertyChanged("EquipmentWeight");
			}
		}
		
		/// <summary>
		/// Text column stored apart from EquipmentWeight. Nothing in this class keeps the two
		/// consistent or derives one from the other.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentWeightValue
		{
			get
			{
				return this.GetSystemString("EquipmentWeightValue");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentWeightValue"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentWeightValue", Meta.Columns["EquipmentWeightValue"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentWeightValue", value) )
					this.OnPropertyChanged("EquipmentWeightValue");
			}
		}
		
		/// <summary>
		/// Double column with no range check, paired by name with the text column EquipmentHValue
		/// but independent of it.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Double> EquipmentHeight
		{
			get
			{
				return base.GetSystemDouble("EquipmentHeight");
			}
			
			set
			{
				if(base.SetSystemDouble("EquipmentHeight", value))
					this.OnPropertyChanged("EquipmentHeight");
			}
		}
		
		/// <summary>
		/// Text companion to EquipmentHeight. It is length-checked like the other strings and not
		/// validated against the numeric value.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentHValue
		{
			get
			{
				return this.GetSystemString("EquipmentHValue");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentHValue"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentHValue", Meta.Columns["EquipmentHValue"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentHValue", value) )
					this.OnPropertyChanged("EquipmentHValue");
			}
		}
		
		/// <summary>
		/// Double column, set and notified like EquipmentHeight.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Double> EquipmentWidth
		{
			get
			{
				return base.GetSystemDouble("EquipmentWidth");
			}
			
			set
			{
				if(base.SetSystemDouble("EquipmentWidth", value))
					this.OnPropertyChanged("EquipmentWidth");
			}
		}
		
		/// <summary>
		/// Text companion to EquipmentWidth, with the standard length check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentWValue
		{
			get
			{
				return this.GetSystemString("EquipmentWValue");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentWValue"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentWValue", Meta.Columns["EquipmentWValue"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentWValue", value) )
					this.OnPropertyChanged("EquipmentWValue");
			}
		}
		
		/// <summary>
		/// Double column, set and notified like the other dimensions.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Double> EquipmentDepth
		{
			get
			{
				return base.GetSystemDouble("EquipmentDepth");
			}
			
			set
			{
				if(base.SetSystemDouble("EquipmentDepth", value))
					this.OnPropertyChanged("EquipmentDepth");
			}
		}
		
		/// <summary>
		/// Text companion to EquipmentDepth, with the standard length check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentDValue
		{
			get
			{
				return this.GetSystemString("EquipmentDValue");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentDValue"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentDValue", Meta.Columns["EquipmentDValue"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentDValue", value) )
					this.OnPropertyChanged("EquipmentDValue");
			}
		}
		
		/// <summary>
		/// Double column with no range check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Double> EquipmentPower
		{
			get
			{
				return base.GetSystemDouble("EquipmentPower");
			}
			
			set
			{
				if(base.SetSystemDouble("EquipmentPower", value))
					this.OnPropertyChanged("EquipmentPower");
			}
		}
		
		/// <summary>
		/// Text companion to EquipmentPower. Nothing here converts or compares it with the numeric
		/// power.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentPValue
		{
			get
			{
				return this.GetSystemString("EquipmentPValue");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentPValue"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentPValue", Meta.Columns["EquipmentPValue"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentPValue", value) )
					this.OnPropertyChanged("EquipmentPValue");
			}
		}
		
		/// <summary>
		/// Unlike EquipmentPower, voltage is held as text, so values are stored as typed and are
		/// not parsed as numbers.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentVoltage
		{
			get
			{
				return this.GetSystemString("EquipmentVoltage");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentVoltage"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentVoltage", Meta.Columns["EquipmentVoltage"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentVoltage", value) )
					this.OnPropertyChanged("EquipmentVoltage");
			}
		}
		
		/// <summary>
		/// Text column paired by name with EquipmentVoltage and checked only for length.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentVValue
		{
			get
			{
				return this.GetSystemString("EquipmentVValue");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentVValue"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentVValue", Meta.Columns["EquipmentVValue"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentVValue", value) )
					this.OnPropertyChanged("EquipmentVValue");
			}
		}
		
		/// <summary>
		/// Three states are possible: true, false, or null for no value. Through esStrings, null
		/// comes back as an empty string.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> DisplayAsDA
		{
			get
			{
				return base.GetSystemBoolean("DisplayAsDA");
			}
			
			set
			{
				if(base.SetSystemBoolean("DisplayAsDA", value))
					this.OnPropertyChanged("DisplayAsDA");
			}
		}
		
		/// <summary>
		/// Text column with the standard length check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String BlockRef
		{
			get
			{
				return this.GetSystemString("BlockRef");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["BlockRef"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"BlockRef", Meta.Columns["BlockRef"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("BlockRef", value) )
					this.OnPropertyChanged("BlockRef");
			}
		}
		
		/// <summary>
		/// Vendors use two fixed columns rather than a list. Each column has its own length limit
		/// from the metadata.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentVendor1
		{
			get
			{
				return this.GetSystemString("EquipmentVendor1");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentVendor1"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentVendor1", Meta.Columns["EquipmentVendor1"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentVendor1", value) )
					this.OnPropertyChanged("EquipmentVendor1");
			}
		}
		
		/// <summary>
		/// Second vendor slot, independent of EquipmentVendor1.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String EquipmentVendor2
		{
			get
			{
				return this.GetSystemString("EquipmentVendor2");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["EquipmentVendor2"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"EquipmentVendor2", Meta.Columns["EquipmentVendor2"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("EquipmentVendor2", value) )
					this.OnPropertyChanged("EquipmentVendor2");
			}
		}
		
		/// <summary>
		/// Decimal keeps exact base-10 digits, so an amount such as 19.99 is stored without binary
		/// rounding. There is no range or sign check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Decimal> EquipmentCost1
		{
			get
			{
				return base.GetSystemDecimal("EquipmentCost1");
			}
			
			set
			{
				if(base.SetSystemDecimal("EquipmentCost1", value))
					this.OnPropertyChanged("EquipmentCost1");
			}
		}
		
		/// <summary>
		/// Second cost column, independent of EquipmentCost1.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Decimal> EquipmentCost2
		{
			get
			{
				return base.GetSystemDecimal("EquipmentCost2");
			}
			
			set
			{
				if(base.SetSystemDecimal("EquipmentCost2", value))
					this.OnPropertyChanged("EquipmentCost2");
			}
		}
		
		/// <summary>
		/// Raw bytes with no length check in this setter. This is the one column with no string
		/// form, since esStrings has no member for it, so SetProperty reaches this setter only when
		/// given an actual byte array.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Byte[] Image
		{
			get
			{
				return base.GetSystemByteArray("Image");
			}
			
			set
			{
				if(base.SetSystemByteArray("Image", value))
					this.OnPropertyChanged("Image");
			}
		}
		
		/// <summary>
		/// Path text with the standard length check. Nothing here checks that the path exists.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String ImagePath
		{
			get
			{
				return this.GetSystemString("ImagePath");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["ImagePath"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"ImagePath", Meta.Columns["ImagePath"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("ImagePath", value) )
					this.OnPropertyChanged("ImagePath");
			}
		}
		
		/// <summary>
		/// Path text, length-checked like ImagePath.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DocumentPath
		{
			get
			{
				return this.GetSystemString("DocumentPath");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["DocumentPath"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"DocumentPath", Meta.Columns["DocumentPath"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("DocumentPath", value) )
					this.OnPropertyChanged("DocumentPath");
			}
		}
		
		/// <summary>
		/// Path text, length-checked like ImagePath.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DWGIconPath
		{
			get
			{
				return this.GetSystemString("DWGIconPath");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["DWGIconPath"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"DWGIconPath", Meta.Columns["DWGIconPath"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("DWGIconPath", value) )
					this.OnPropertyChanged("DWGIconPath");
			}
		}
		
		/// <summary>
		/// The column is named SKU, while the property and its change notification use Sku.
		/// SetProperty therefore expects Sku.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Sku
		{
			get
			{
				return this.GetSystemString("SKU");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["SKU"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"SKU", Meta.Columns["SKU"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("SKU", value) )
					this.OnPropertyChanged("Sku");
			}
		}
		
		/// <summary>
		/// Nullable flag independent of IsManufacturerApproved. Setting one does not change the
		/// other.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> Approved
		{
			get
			{
				return base.GetSystemBoolean("Approved");
			}
			
			set
			{
				if(base.SetSystemBoolean("Approved", value))
					this.OnPropertyChanged("Approved");
			}
		}
		
		/// <summary>
		/// Text column with the standard length check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Category
		{
			get
			{
				return this.GetSystemString("Category");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["Category"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"Category", Meta.Columns["Category"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("Category", value) )
					this.OnPropertyChanged("Category");
			}
		}
		
		/// <summary>
		/// Held as one string. This class does no splitting or parsing of its contents.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String IndustrySectors
		{
			get
			{
				return this.GetSystemString("IndustrySectors");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["IndustrySectors"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"IndustrySectors", Meta.Columns["IndustrySectors"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("IndustrySectors", value) )
					this.OnPropertyChanged("IndustrySectors");
			}
		}
		
		/// <summary>
		/// Held as one string with the standard length check. Nothing here interprets separators
		/// within it.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Synonyms
		{
			get
			{
				return this.GetSystemString("Synonyms");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["Synonyms"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"Synonyms", Meta.Columns["Synonyms"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("Synonyms", value) )
					this.OnPropertyChanged("Synonyms");
			}
		}
		
		/// <summary>
		/// Held as one string. Its contents are stored and returned without interpretation.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String DisplayParams
		{
			get
			{
				return this.GetSystemString("DisplayParams");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["DisplayParams"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"DisplayParams", Meta.Columns["DisplayParams"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("DisplayParams", value) )
					this.OnPropertyChanged("DisplayParams");
			}
		}
		
		/// <summary>
		/// General-purpose text slots User1 through User4 share the same length rule, each against
		/// its own column.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User1
		{
			get
			{
				return this.GetSystemString("User1");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["User1"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"User1", Meta.Columns["User1"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("User1", value) )
					this.OnPropertyChanged("User1");
			}
		}
		
		/// <summary>
		/// Same rule as User1, against its own column limit.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User2
		{
			get
			{
				return this.GetSystemString("User2");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["User2"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"User2", Meta.Columns["User2"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("User2", value) )
					this.OnPropertyChanged("User2");
			}
		}
		
		/// <summary>
		/// Same rule as User1, against its own column limit.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User3
		{
			get
			{
				return this.GetSystemString("User3");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["User3"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"User3", Meta.Columns["User3"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("User3", value) )
					this.OnPropertyChanged("User3");
			}
		}
		
		/// <summary>
		/// Same rule as User1, against its own column limit.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String User4
		{
			get
			{
				return this.GetSystemString("User4");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["User4"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"User4", Meta.Columns["User4"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("User4", value) )
					this.OnPropertyChanged("User4");
			}
		}
		
		/// <summary>
		/// Integer column. Nothing in this class fills ModifiedBy, ModifiedOn or CreatedOn
		/// automatically; they hold whatever callers or loads put there.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Int32> ModifiedBy
		{
			get
			{
				return base.GetSystemInt32("ModifiedBy");
			}
			
			set
			{
				if(base.SetSystemInt32("ModifiedBy", value))
					this.OnPropertyChanged("ModifiedBy");
			}
		}
		
		/// <summary>
		/// Nullable date and time, stored as given with no time-zone conversion in this class.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Nullable date and time, stored as given like ModifiedOn.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Flag separate from Approved and IsManufacturerCreated.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> IsManufacturerApproved
		{
			get
			{
				return base.GetSystemBoolean("IsManufacturerApproved");
			}
			
			set
			{
				if(base.SetSystemBoolean("IsManufacturerApproved", value))
					this.OnPropertyChanged("IsManufacturerApproved");
			}
		}
		
		/// <summary>
		/// Flag separate from IsManufacturerApproved.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Boolean> IsManufacturerCreated
		{
			get
			{
				return base.GetSystemBoolean("IsManufacturerCreated");
			}
			
			set
			{
				if(base.SetSystemBoolean("IsManufacturerCreated", value))
					this.OnPropertyChanged("IsManufacturerCreated");
			}
		}
		
		/// <summary>
		/// File text with the standard length check.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String PlanViewFile
		{
			get
			{
				return this.GetSystemString("PlanViewFile");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["PlanViewFile"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"PlanViewFile", Meta.Columns["PlanViewFile"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("PlanViewFile", value) )
					this.OnPropertyChanged("PlanViewFile");
			}
		}
		
		/// <summary>
		/// The column is named BTU, while the property and notification use Btu, so SetProperty
		/// expects Btu.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Nullable<System.Decimal> Btu
		{
			get
			{
				return base.GetSystemDecimal("BTU");
			}
			
			set
			{
				if(base.SetSystemDecimal("BTU", value))
					this.OnPropertyChanged("Btu");
			}
		}
		
		/// <summary>
		/// Long-form text, still subject to the column's CharacterMaxLength.
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Narrative
		{
			get
			{
				return this.GetSystemString("Narrative");
			}
			
			set
			{
				if ( value != null )
				{
					if ( value.Length > Meta.Columns["Narrative"].CharacterMaxLength )
					{
						throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", 
							"Narrative", Meta.Columns["Narrative"].CharacterMaxLength));
					}
				}
				
				if ( base.SetSystemString("Narrative", value) )
					this.OnPropertyChanged("Narrative");
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order. A non-string
		/// key makes the foreach cast throw InvalidCastException. An unknown name throws partway
		/// through, and keys already applied stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Dispatches by property name. Names found in the metadata go through esStrings when the
		/// value is null or a string, and to the typed property otherwise. Names missing from the
		/// metadata but present as row columns are written raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes the string branch, where esStrings clears the column.
				// SetProperty("EquipmentWeight", null) and SetProperty("EquipmentWeight", "")
				// therefore both store null.
				if (value == null || value is string)
				{
					switch (name)
					{
                        // GUID text goes through new Guid, which throws FormatException for text
                        // not in a recognised GUID layout.
                        case "EquipmentGUID": this.str().EquipmentGUID = (string)value; break;
                        case "FKManufacturer": this.str().FKManufacturer = (string)value; break;                                                    
						case "EquipmentName": this.str().EquipmentName = (string)value; break;                                                    
						case "Abbreviation": this.str().Abbreviation = (string)value; break;                                                    
						case "AccessoryOf": this.str().AccessoryOf = (string)value; break;                                                    
						case "EquipmentDescription": this.str().EquipmentDescription = (string)value; break;                                                    
						case "ManufacturerID": this.str().ManufacturerID = (string)value; break;                                                    
						// Parsed with Convert.ToInt32, so "7" stores 7 and "7.0" throws
						// FormatException.
						case "EquipmentID": this.str().EquipmentID = (string)value; break;                                                    
						case "EquipmentType": this.str().EquipmentType = (string)value; break;                                                    
						case "EquipmentWeight": this.str().EquipmentWeight = (string)value; break;                                                    
						case "EquipmentWeightValue": this.str().EquipmentWeightValue = (string)value; break;                                                    
						case "EquipmentHeight": this.str().EquipmentHeight = (string)value; break;                                                    
						case "EquipmentHValue": this.str().EquipmentHValue = (string)value; break;                                                    
						case "EquipmentWidth": this.str().EquipmentWidth = (string)value; break;                                                    
						case "EquipmentWValue": this.str().EquipmentWValue = (string)value; break;                                                    
						case "EquipmentDepth": this.str().EquipmentDepth = (string)value; break;                                                    
						case "EquipmentDValue": this.str().EquipmentDValue = (string)value; break;                                                    
						case "EquipmentPower": this.str().EquipmentPower = (string)value; break;                                                    
						case "EquipmentPValue": this.str().EquipmentPValue = (string)value; break;                                                    
						case "EquipmentVoltage": this.str().EquipmentVoltage = (string)value; break;                                                    
						case "EquipmentVValue": this.str().EquipmentVValue = (string)value; break;                                                    
						// Convert.ToBoolean accepts only "true" or "false" in any letter case,
						// with surrounding whitespace allowed. Inputs such as "1" or "yes" throw
						// FormatException.
						case "DisplayAsDA": this.str().DisplayAsDA = (string)value; break;                                                    
						case "BlockRef": this.str().BlockRef = (string)value; break;                                                    
						case "EquipmentVendor1": this.str().EquipmentVendor1 = (string)value; break;                                                    
						case "EquipmentVendor2": this.str().EquipmentVendor2 = (string)value; break;                                                    
						// Parsed with Convert.ToDecimal, which rejects exponent notation.
						case "EquipmentCost1": this.str().EquipmentCost1 = (string)value; break;                                                    
						case "EquipmentCost2": this.str().EquipmentCost2 = (string)value; break;                                                    
						case "ImagePath": this.str().ImagePath = (string)value; break;                                                    
						case "DocumentPath": this.str().DocumentPath = (string)value; break;                                                    
						case "DWGIconPath": this.str().DWGIconPath = (string)value; break;                                                    
						case "Sku": this.str().Sku = (string)value; break;                                                    
						case "Approved": this.str().Approved = (string)value; break;                                                    
						case "Category": this.str().Category = (string)value; break;                                                    
						case "IndustrySectors": this.str().IndustrySectors = (string)value; break;                                                    
						case "Synonyms": this.str().Synonyms = (string)value; break;                                                    
						case "DisplayParams": this.str().DisplayParams = (string)value; break;                                                    
						case "User1": this.str().User1 = (string)value; break;                                                    
						case "User2": this.str().User2 = (string)value; break;                                                    
						case "User3": this.str().User3 = (string)value; break;                                                    
						case "User4": this.str().User4 = (string)value; break;                                                    
						case "ModifiedBy": this.str().ModifiedBy = (string)value; break;                                                    
						// Convert.ToDateTime parses with the current culture, so the same text can
						// give different dates on machines with different regional settings.
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;                                                    
						case "CreatedOn": this.str().CreatedOn = (string)value; break;                                                    
						case "IsManufacturerApproved": this.str().IsManufacturerApproved = (string)value; break;                                                    
						case "IsManufacturerCreated": this.str().IsManufacturerCreated = (string)value; break;                                                    
						case "PlanViewFile": this.str().PlanViewFile = (string)value; break;                                                    
						case "Btu": this.str().Btu = (string)value; break;                                                    
						case "Narrative": this.str().Narrative = (string)value; break;                                                    
                    }
				}
				else
				{
					// A non-string value must already be the column's exact CLR type. For example,
					// a boxed int sent for EquipmentWeight fails the double test and is not
					// assigned, and no error is raised.
					switch (name)
					{
                            
                        case "EquipmentGUID":
                        
                            // The type test comes first because unboxing a value of another type
                            // to Guid? would throw InvalidCastException.
                            if (value == null || value is System.Guid)
									this.EquipmentGUID = (System.Guid?)value;
                        // This notification is raised whether or not the assignment above ran, in
                        // addition to any notification the setter itself raised.
                        this.OnPropertyChanged("EquipmentGUID");
                        break; 
                        
                        case "FKManufacturer":
                        
                            if (value == null || value is System.Guid)
									this.FKManufacturer = (System.Guid?)value;
                        this.OnPropertyChanged("FKManufacturer");
                        break; 
                                                        
						case "EquipmentID":
						
							if (value == null || value is System.Int32)
									this.EquipmentID = (System.Int32?)value;
							this.OnPropertyChanged("EquipmentID");
							break;
						
						case "EquipmentWeight":
						
							if (value == null || value is System.Double)
									this.EquipmentWeight = (System.Double?)value;
							this.OnPropertyChanged("EquipmentWeight");
							break;
						
						case "EquipmentHeight":
						
							if (value == null || value is System.Double)
									this.EquipmentHeight = (System.Double?)value;
							this.OnPropertyChanged("EquipmentHeight");
							break;
						
						case "EquipmentWidth":
						
							if (value == null || value is System.Double)
									this.EquipmentWidth = (System.Double?)value;
							this.OnPropertyChanged("EquipmentWidth");
							break;
						
						case "EquipmentDepth":
						
							if (value == null || value is System.Double)
									this.EquipmentDepth = (System.Double?)value;
							this.OnPropertyChanged("EquipmentDepth");
							break;
						
						case "EquipmentPower":
						
							if (value == null || value is System.Double)
									this.EquipmentPower = (System.Double?)value;
							this.OnPropertyChanged("EquipmentPower");
							break;
						
						case "DisplayAsDA":
						
							if (value == null || value is System.Boolean)
									this.DisplayAsDA = (System.Boolean?)value;
							this.OnPropertyChanged("DisplayAsDA");
							break;
						
						case "EquipmentCost1":
						
							if (value == null || value is System.Decimal)
									this.EquipmentCost1 = (System.Decimal?)value;
							this.OnPropertyChanged("EquipmentCost1");
							break;
						
						case "EquipmentCost2":
						
							if (value == null || value is System.Decimal)
									this.EquipmentCost2 = (System.Decimal?)value;
							this.OnPropertyChanged("EquipmentCost2");
							break;
						
						// Only a byte array reaches this assignment. Image has no case in the
						// string branch, so a string sent for it has no effect.
						case "Image":
						
							if (value == null || value is System.Byte[])
									this.Image = (System.Byte[])value;
							this.OnPropertyChanged("Image");
							break;
						
						case "Approved":
						
							if (value == null || value is System.Boolean)
									this.Approved = (System.Boolean?)value;
							this.OnPropertyChanged("Approved");
							break;
						
						case "ModifiedBy":
						
							if (value == null || value is System.Int32)
									this.ModifiedBy = (System.Int32?)value;
							this.OnPropertyChanged("ModifiedBy");
							break;
						
						case "ModifiedOn":
						
							if (value == null || value is System.DateTime)
									this.ModifiedOn = (System.DateTime?)value;
							this.OnPropertyChanged("ModifiedOn");
							break;
						
						case "CreatedOn":
						
							if (value == null || value is System.DateTime)
									this.CreatedOn = (System.DateTime?)value;
							this.OnPropertyChanged("CreatedOn");
							break;
						
						case "IsManufacturerApproved":
						
							if (value == null || value is System.Boolean)
									this.IsManufacturerApproved = (System.Boolean?)value;
							this.OnPropertyChanged("IsManufacturerApproved");
							break;
						
						case "IsManufacturerCreated":
						
							if (value == null || value is System.Boolean)
									this.IsManufacturerCreated = (System.Boolean?)value;
							this.OnPropertyChanged("IsManufacturerCreated");
							break;
						
						case "Btu":
						
							if (value == null || value is System.Decimal)
									this.Btu = (System.Decimal?)value;
							this.OnPropertyChanged("Btu");
							break;
						// Text columns such as EquipmentName end up here when given a non-string
						// value. The value is ignored rather than converted.
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Handles columns that exist on the underlying row but are not described by the
				// metadata. The value is written as given, with no type conversion and no
				// notification from this class.
				base.SetColumn(name, value);
			}
			else
			{
				// The message carries the name exactly as passed. A column name given instead of a
				// property name, such as FK_Manufacturer, ends up here unless the row holds it as
				// a raw column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		

		/// <summary>
		/// Creates the adapter on first use and reuses it for this instance. esstrings is
		/// NonSerialized, so a deserialized entity starts with null and gets a new adapter here.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}

			return esstrings;
		}

		/// <summary>
		/// String view over the entity. Every getter turns null into an empty string, and every
		/// setter turns null or empty into null. Text callers such as SetProperty never receive
		/// null, and blank input clears the column.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps only a reference to the entity and no values of its own, so every read
			/// reflects the entity's current row.
			/// </summary>
			public esStrings(esProjectEquipment entity)
			{
				this.entity = entity;
			}
			
		
			public System.String EquipmentGUID
			{
				get
				{
					System.Guid? data = entity.EquipmentGUID;
					// Convert.ToString on the boxed GUID gives the hyphenated form, 32 hex digits
					// grouped 8-4-4-4-12, which the setter's new Guid call reads back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text maps to null. Any other text must parse, or new Guid throws
					// FormatException and the entity keeps its previous key.
					if(value == null || value.Length == 0)
						entity.EquipmentGUID = null;
					else
						entity.EquipmentGUID = new System.Guid(value);
				}
			}
				
			public System.String FKManufacturer
			{
				get
				{
					System.Guid? data = entity.FKManufacturer;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Assigning through here reaches the typed FKManufacturer setter, so the
					// cached manufacturer is dropped exactly as with a direct assignment.
					if(value == null || value.Length == 0)
						entity.FKManufacturer = null;
					else
						entity.FKManufacturer = new System.Guid(value);
				}
			}
			
			public System.String EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					// Convert.ToString on a string returns the string itself. This getter differs
					// from the property only in returning empty for null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Whitespace-only text is not empty, so it is passed on and stored, subject to
					// the column's length check.
					if(value == null || value.Length == 0)
						entity.EquipmentName = null;
					else
						entity.EquipmentName = System.Convert.ToString(value);
				}
			}
				
			public System.String Abbreviation
			{
				get
				{
					System.String data = entity.Abbreviation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Abbreviation = null;
					else
						entity.Abbreviation = System.Convert.ToString(value);
				}
			}
				
			public System.String AccessoryOf
			{
				get
				{
					System.String data = entity.AccessoryOf;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AccessoryOf = null;
					else
						entity.AccessoryOf = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentDescription
			{
				get
				{
					System.String data = entity.EquipmentDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentDescription = null;
					else
						entity.EquipmentDescription = System.Convert.ToString(value);
				}
			}
				
			public System.String ManufacturerID
			{
				get
				{
					System.String data = entity.ManufacturerID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManufacturerID = null;
					else
						entity.ManufacturerID = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentID
			{
				get
				{
					System.Int32? data = entity.EquipmentID;
					// An integer formats without group separators, so 1234 gives "1234", which
					// Convert.ToInt32 reads back unchanged.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for "abc" or "12.0", and
					// OverflowException for values above 2147483647.
					if(value == null || value.Length == 0)
						entity.EquipmentID = null;
					else
						entity.EquipmentID = Convert.ToInt32(value);
				}
			}
				
			public System.String EquipmentType
			{
				get
				{
					System.String data = entity.EquipmentType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentType = null;
					else
						entity.EquipmentType = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentWeight
			{
				get
				{
					System.Double? data = entity.EquipmentWeight;
					// Doubles are formatted with the current culture, so 12.5 can come out as
					// "12,5" where the comma is the decimal separator. Such text may not read back
					// as the same value under another culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentWeight = null;
					else
						entity.EquipmentWeight = Convert.ToDouble(value);
				}
			}
				
			public System.String EquipmentWeightValue
			{
				get
				{
					System.String data = entity.EquipmentWeightValue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentWeightValue = null;
					else
						entity.EquipmentWeightValue = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentHeight
			{
				get
				{
					System.Double? data = entity.EquipmentHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as EquipmentWeight, with the same culture dependence.
					if(value == null || value.Length == 0)
						entity.EquipmentHeight = null;
					else
						entity.EquipmentHeight = Convert.ToDouble(value);
				}
			}
				
			public System.String EquipmentHValue
			{
				get
				{
					System.String data = entity.EquipmentHValue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentHValue = null;
					else
						entity.EquipmentHValue = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentWidth
			{
				get
				{
					System.Double? data = entity.EquipmentWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as EquipmentWeight.
					if(value == null || value.Length == 0)
						entity.EquipmentWidth = null;
					else
						entity.EquipmentWidth = Convert.ToDouble(value);
				}
			}
				
			public System.String EquipmentWValue
			{
				get
				{
					System.String data = entity.EquipmentWValue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentWValue = null;
					else
						entity.EquipmentWValue = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentDepth
			{
				get
				{
					System.Double? data = entity.EquipmentDepth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as EquipmentWeight.
					if(value == null || value.Length == 0)
						entity.EquipmentDepth = null;
					else
						entity.EquipmentDepth = Convert.ToDouble(value);
				}
			}
				
			public System.String EquipmentDValue
			{
				get
				{
					System.String data = entity.EquipmentDValue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentDValue = null;
					else
						entity.EquipmentDValue = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentPower
			{
				get
				{
					System.Double? data = entity.EquipmentPower;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as EquipmentWeight.
					if(value == null || value.Length == 0)
						entity.EquipmentPower = null;
					else
						entity.EquipmentPower = Convert.ToDouble(value);
				}
			}
				
			public System.String EquipmentPValue
			{
				get
				{
					System.String data = entity.EquipmentPValue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentPValue = null;
					else
						entity.EquipmentPValue = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentVoltage
			{
				get
				{
					System.String data = entity.EquipmentVoltage;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentVoltage = null;
					else
						entity.EquipmentVoltage = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentVValue
			{
				get
				{
					System.String data = entity.EquipmentVValue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentVValue = null;
					else
						entity.EquipmentVValue = System.Convert.ToString(value);
				}
			}
				
			public System.String DisplayAsDA
			{
				get
				{
					System.Boolean? data = entity.DisplayAsDA;
					// Convert.ToString on a bool gives "True" or "False", which the setter's
					// Convert.ToBoolean reads back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Anything other than the two boolean words, such as "1", throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.DisplayAsDA = null;
					else
						entity.DisplayAsDA = Convert.ToBoolean(value);
				}
			}
				
			public System.String BlockRef
			{
				get
				{
					System.String data = entity.BlockRef;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.BlockRef = null;
					else
						entity.BlockRef = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentVendor1
			{
				get
				{
					System.String data = entity.EquipmentVendor1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentVendor1 = null;
					else
						entity.EquipmentVendor1 = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentVendor2
			{
				get
				{
					System.String data = entity.EquipmentVendor2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentVendor2 = null;
					else
						entity.EquipmentVendor2 = System.Convert.ToString(value);
				}
			}
				
			public System.String EquipmentCost1
			{
				get
				{
					System.Decimal? data = entity.EquipmentCost1;
					// Decimal text keeps trailing zeros, so 5.50m prints as "5.50".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Unlike the double columns, Convert.ToDecimal rejects exponent notation, so
					// "1e3" throws FormatException while "1,000.50" parses under a culture that
					// uses those separators.
					if(value == null || value.Length == 0)
						entity.EquipmentCost1 = null;
					else
						entity.EquipmentCost1 = Convert.ToDecimal(value);
				}
			}
				
			public System.String EquipmentCost2
			{
				get
				{
					System.Decimal? data = entity.EquipmentCost2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as EquipmentCost1.
					if(value == null || value.Length == 0)
						entity.EquipmentCost2 = null;
					else
						entity.EquipmentCost2 = Convert.ToDecimal(value);
				}
			}
				
			public System.String ImagePath
			{
				get
				{
					System.String data = entity.ImagePath;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ImagePath = null;
					else
						entity.ImagePath = System.Convert.ToString(value);
				}
			}
				
			public System.String DocumentPath
			{
				get
				{
					System.String data = entity.DocumentPath;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DocumentPath = null;
					else
						entity.DocumentPath = System.Convert.ToString(value);
				}
			}
				
			public System.String DWGIconPath
			{
				get
				{
					System.String data = entity.DWGIconPath;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DWGIconPath = null;
					else
						entity.DWGIconPath = System.Convert.ToString(value);
				}
			}
				
			public System.String Sku
			{
				get
				{
					System.String data = entity.Sku;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Sku = null;
					else
						entity.Sku = System.Convert.ToString(value);
				}
			}
				
			public System.String Approved
			{
				get
				{
					System.Boolean? data = entity.Approved;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Accepts the same words as DisplayAsDA.
					if(value == null || value.Length == 0)
						entity.Approved = null;
					else
						entity.Approved = Convert.ToBoolean(value);
				}
			}
				
			public System.String Category
			{
				get
				{
					System.String data = entity.Category;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Category = null;
					else
						entity.Category = System.Convert.ToString(value);
				}
			}
				
			public System.String IndustrySectors
			{
				get
				{
					System.String data = entity.IndustrySectors;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IndustrySectors = null;
					else
						entity.IndustrySectors = System.Convert.ToString(value);
				}
			}
				
			public System.String Synonyms
			{
				get
				{
					System.String data = entity.Synonyms;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Synonyms = null;
					else
						entity.Synonyms = System.Convert.ToString(value);
				}
			}
				
			public System.String DisplayParams
			{
				get
				{
					System.String data = entity.DisplayParams;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DisplayParams = null;
					else
						entity.DisplayParams = System.Convert.ToString(value);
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
				
			public System.String ModifiedBy
			{
				get
				{
					System.Int32? data = entity.ModifiedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as EquipmentID, with the same overflow limit.
					if(value == null || value.Length == 0)
						entity.ModifiedBy = null;
					else
						entity.ModifiedBy = Convert.ToInt32(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					// Uses the current culture's general date and time format. The text includes
					// the time of day but drops fractions of a second, so a round trip through
					// this adapter can lose milliseconds.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with the current culture. Text produced under a different culture can
					// be misread or rejected.
					if(value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as ModifiedOn.
					if(value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String IsManufacturerApproved
			{
				get
				{
					System.Boolean? data = entity.IsManufacturerApproved;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Accepts the same words as DisplayAsDA.
					if(value == null || value.Length == 0)
						entity.IsManufacturerApproved = null;
					else
						entity.IsManufacturerApproved = Convert.ToBoolean(value);
				}
			}
				
			public System.String IsManufacturerCreated
			{
				get
				{
					System.Boolean? data = entity.IsManufacturerCreated;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IsManufacturerCreated = null;
					else
						entity.IsManufacturerCreated = Convert.ToBoolean(value);
				}
			}
				
			public System.String PlanViewFile
			{
				get
				{
					System.String data = entity.PlanViewFile;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PlanViewFile = null;
					else
						entity.PlanViewFile = System.Convert.ToString(value);
				}
			}
				
			public System.String Btu
			{
				get
				{
					System.Decimal? data = entity.Btu;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed the same way as EquipmentCost1, so exponent notation is rejected.
					if(value == null || value.Length == 0)
						entity.Btu = null;
					else
						entity.Btu = Convert.ToDecimal(value);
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
			

			/// <summary>
			/// Set once by the constructor. Every property reads and writes through it.
			/// </summary>
			private esProjectEquipment entity;
		}

		#endregion

		/// <summary>
		/// Each access calls ProjectEquipmentMetadata.Meta(). The string setters read
		/// CharacterMaxLength through it, and SetProperty resolves property names with it.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ProjectEquipmentMetadata.Meta(); }
		}
		
		#region Query Logic

		/// <summary>
		/// Built and wired by InitQuery on first read. After Load(query), it returns the query last
		/// passed in instead of building a new one.
		/// </summary>
		public ProjectEquipmentQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ProjectEquipmentQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any earlier query with the one given, wires it, then loads through the Query
		/// getter. Because the field is already set, the getter returns that same object and does
		/// not wire it a second time. A query object passed to several entities ends up delivering
		/// to whichever entity loaded it last.
		/// </summary>
		public bool Load(ProjectEquipmentQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected void InitQuery(ProjectEquipmentQuery query)
		{
			// Points the query's load callback at this entity, so the rows it loads are delivered
			// to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// Keeps any connection already set on the query. Only a query with no connection
			// borrows this entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Excluded from data-contract serialization. The Query getter builds a new query whenever
		/// this field is null.
		/// </summary>
		[IgnoreDataMember]
		private ProjectEquipmentQuery query;	

		#endregion
			
		/// <summary>
		/// Not serialized by the runtime formatter. str() recreates the adapter when this field is
		/// null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

	}
}
