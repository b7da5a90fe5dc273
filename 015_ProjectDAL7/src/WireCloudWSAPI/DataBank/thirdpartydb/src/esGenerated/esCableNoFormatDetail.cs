/*
 * Maps one row of the CableNoFormatDetail table onto an EntitySpaces entity and provides a
 * matching collection base class. Each typed property reads and writes a named column through the
 * EntityBase getters and setters, and raises a change notification only when the base setter
 * reports a change. String columns are first checked against the metadata maximum length.
 * SetProperty and the nested esStrings class let callers set columns by name or from text,
 * converting strings to the column types before they reach the typed setters. Loading runs through
 * a CableNoFormatDetailQuery that InitQuery must wire to this object's load callback and
 * connection before it runs, either by primary key or from a query the caller builds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL

{
	/// <summary>
	/// Encapsulates the 'CableNoFormatDetail' table
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esCableNoFormatDetail : EntityBase
	{
		/// <summary>
		/// Cached related master row for FKCableFormatMaster. The FKCableFormatMaster setter resets
		/// it to null whenever the key value changes, so a cached master does not outlive a key
		/// change made through that setter.
		/// </summary>
		[CLSCompliant(false)]
		protected internal CableNoFormatMaster _UpToCableNoFormatMasterByFKCableFormatMaster;
		
		/// <summary>
		/// Created lazily by str() and excluded from serialization. After deserialization it is
		/// null, and str() builds a new one on the next call.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		public esCableNoFormatDetail()
		{}
		
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity instance from the datasource using the provided FormatDetailGUID
		/// </remarks>
		/// <param name="formatDetailGUID">PRIMARY KEY: FormatDetailGUID.</param>
		/// <returns>Returns true if the entity is successfuly loaded from the datasource, otherwise false.</returns>
		public virtual bool LoadByPrimaryKey(Guid formatDetailGUID)
		{
			// Chooses the load path from the connection's configured access type. DynamicSQL
			// builds a filtered query; any other value calls the stored procedure named by
			// es.spLoadByPrimaryKey.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatDetailGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatDetailGUID);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads an entity instance from the datasource using the provided FormatDetailGUID
		/// </remarks>
		/// <param name="sqlAccessType">The EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL can be used to load without using Stored Procedures.</param>
		/// <param name="formatDetailGUID">PRIMARY KEY: FormatDetailGUID.</param>
		/// <returns>Returns true if the entity is successfuly loaded from the datasource, otherwise false.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid formatDetailGUID)
		{
			// Makes the same choice as the overload above, but the caller's sqlAccessType decides
			// for this one call and the connection setting is left untouched.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(formatDetailGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(formatDetailGUID);
		}
		
		/// <summary>
		/// Loads an entity by primary key using dynamic SQL.
		/// </summary>
		/// <remarks>
		/// Loads an entity instance from the datasource using the provided FormatDetailGUID
		/// </remarks>
		/// <param name="formatDetailGUID">PRIMARY KEY: FormatDetailGUID.</param>
		/// <returns>Returns true if the entity is successfuly loaded from the datasource, otherwise false.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Guid formatDetailGUID)
		{
			CableNoFormatDetailQuery query = new CableNoFormatDetailQuery();
			// Filters on the key column alone. Load(query) then stores this query as the entity's
			// current query and wires it to this object before running it.
			query.Where(query.FormatDetailGUID == formatDetailGUID);
			return Load(query);
		}
		
		/// <summary>
		/// Loads an entity by primary key using a stored procedure
		/// </summary>
		/// <remarks>
		/// Loads an entity instance from the datasource using the provided FormatDetailGUID
		/// </remarks>
		/// <param name="formatDetailGUID">PRIMARY KEY: FormatDetailGUID.</param>
		/// <returns>Returns true if the entity is successfuly loaded from the datasource, otherwise false.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid formatDetailGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter name; the Guid is
			// passed unchanged.
			parms.Add("FormatDetailGUID",formatDetailGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? FormatDetailGUID
		{
			get
			{
				// Reads the column by its database name; a column with no value comes back as
				// null.
				return base.GetSystemGuid("FormatDetailGUID");
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid reports a change, so assigning
				// the value already held raises no notification.
				if(base.SetSystemGuid("FormatDetailGUID", value))
					this.OnPropertyChanged("FormatDetailGUID");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.ID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? Id
		{
			get
			{
				// The base is given the column name "ID", while OnPropertyChanged is given the
				// property name "Id". Keep the two kinds of name apart when editing these
				// accessors.
				return base.GetSystemInt32("ID");
			}
			
			set
			{
				if(base.SetSystemInt32("ID", value))
					this.OnPropertyChanged("Id");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.CableFormat
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String CableFormat
		{
			get
			{
				return base.GetSystemString("CableFormat");
			}
			
			set
			{
				// Validates before storing. A non-null string longer than the column's
				// CharacterMaxLength throws ArgumentOutOfRangeException and leaves the old value
				// in place. For example, with a maximum of 50, a 51-character value throws, while
				// a 50-character value or null passes.
				if (value != null && value.Length > this.Meta.Columns["CableFormat"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "CableFormat", this.Meta.Columns["CableFormat"].CharacterMaxLength));
				if(base.SetSystemString("CableFormat", value))
					this.OnPropertyChanged("CableFormat");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.Field
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Field
		{
			get
			{
				return base.GetSystemString("Field");
			}
			
			set
			{
				if (value != null && value.Length > this.Meta.Columns["Field"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Field", this.Meta.Columns["Field"].CharacterMaxLength));
				if(base.SetSystemString("Field", value))
					this.OnPropertyChanged("Field");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.Sequential
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? Sequential
		{
			get
			{
				return base.GetSystemBoolean("Sequential");
			}
			
			set
			{
				if(base.SetSystemBoolean("Sequential", value))
					this.OnPropertyChanged("Sequential");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.SeqOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SeqOn
		{
			get
			{
				return base.GetSystemString("SeqOn");
			}
			
			set
			{
				if (value != null && value.Length > this.Meta.Columns["SeqOn"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "SeqOn", this.Meta.Columns["SeqOn"].CharacterMaxLength));
				if(base.SetSystemString("SeqOn", value))
					this.OnPropertyChanged("SeqOn");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.Format
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Format
		{
			get
			{
				return base.GetSystemString("Format");
			}
			
			set
			{
				if (value != null && value.Length > this.Meta.Columns["Format"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Format", this.Meta.Columns["Format"].CharacterMaxLength));
				if(base.SetSystemString("Format", value))
					this.OnPropertyChanged("Format");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.AllowNull
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? AllowNull
		{
			get
			{
				return base.GetSystemBoolean("AllowNull");
			}
			
			set
			{
				if(base.SetSystemBoolean("AllowNull", value))
					this.OnPropertyChanged("AllowNull");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.UserEdit
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? UserEdit
		{
			get
			{
				return base.GetSystemBoolean("UserEdit");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserEdit", value))
					this.OnPropertyChanged("UserEdit");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.AlwaysDisplay
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Boolean? AlwaysDisplay
		{
			get
			{
				return base.GetSystemBoolean("AlwaysDisplay");
			}
			
			set
			{
				if(base.SetSystemBoolean("AlwaysDisplay", value))
					this.OnPropertyChanged("AlwaysDisplay");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.Order
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Int32? Order
		{
			get
			{
				return base.GetSystemInt32("Order");
			}
			
			set
			{
				if(base.SetSystemInt32("Order", value))
					this.OnPropertyChanged("Order");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.SSMA_TimeStamp
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Byte[] SSMATimeStamp
		{
			get
			{
				return base.GetSystemByteArray("SSMA_TimeStamp");
			}
			
			set
			{
				if(base.SetSystemByteArray("SSMA_TimeStamp", value))
					this.OnPropertyChanged("SSMATimeStamp");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.CreatedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? CreatedOn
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
		/// Maps to CableNoFormatDetail.ModifiedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.DateTime? ModifiedOn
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
		/// Maps to CableNoFormatDetail.RepGUID
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					this.OnPropertyChanged("RepGUID");
			}
		}		
		
		/// <summary>
		/// Maps to CableNoFormatDetail.FK_CableFormatMaster
		/// </summary>
		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? FKCableFormatMaster
		{
			get
			{
				return base.GetSystemGuid("FK_CableFormatMaster");
			}
			
			set
			{
				// Only a real change of the key clears the cached master. It then raises
				// notifications for both the navigation property and the key, so anything bound to
				// the related master is told as well as anything bound to the key.
				if(base.SetSystemGuid("FK_CableFormatMaster", value))
				{
					this._UpToCableNoFormatMasterByFKCableFormatMaster = null;
					this.OnPropertyChanged("UpToCableNoFormatMasterByFKCableFormatMaster");
					this.OnPropertyChanged("FKCableFormatMaster");
				}
			}
		}		
		
		#region IDynamicProperties Members
		
		/// <summary>
		/// Applies each dictionary key through SetProperty in the dictionary's enumeration order.
		/// An unknown key throws partway through, and keys applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		public override void SetProperty(string name, object value)
		{
			// Matches on property names through the metadata, so callers pass
			// "FKCableFormatMaster" rather than the column name "FK_CableFormatMaster".
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take the text route through esStrings, which parses the text
				// into the column's type and turns null or "" into a null column. For example,
				// SetProperty("Order", "7") stores 7, and SetProperty("Order", "") stores null.
				if (value == null || value is string)
				{
					switch (name)
					{
						// Each case forwards to the matching esStrings property; malformed text
						// throws from that property's parse, for example FormatException for a bad
						// Guid.
						case "FormatDetailGUID": this.str().FormatDetailGUID = (string)value; break;
						case "Id": this.str().Id = (string)value; break;
						case "CableFormat": this.str().CableFormat = (string)value; break;
						case "Field": this.str().Field = (string)value; break;
						case "Sequential": this.str().Sequential = (string)value; break;
						case "SeqOn": this.str().SeqOn = (string)value; break;
						case "Format": this.str().Format = (string)value; break;
						case "AllowNull": this.str().AllowNull = (string)value; break;
						case "UserEdit": this.str().UserEdit = (string)value; break;
						case "AlwaysDisplay": this.str().AlwaysDisplay = (string)value; break;
						case "Order": this.str().Order = (string)value; break;
						case "CreatedOn": this.str().CreatedOn = (string)value; break;
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
						case "RepGUID": this.str().RepGUID = (string)value; break;
						case "FKCableFormatMaster": this.str().FKCableFormatMaster = (string)value; break;
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type matches the column
					// type. A mismatch, such as a long given for Order, is skipped without error,
					// and the OnPropertyChanged line after the check runs in both cases. The
					// string-typed properties CableFormat, Field, SeqOn and Format have no case
					// here, so a non-string value for them falls to default and is ignored.
					switch (name)
					{
						case "FormatDetailGUID":
						
							if (value == null || value is System.Guid)
								this.FormatDetailGUID = (System.Guid?)value;
							this.OnPropertyChanged("FormatDetailGUID");
							break;
						case "Id":
						
							if (value == null || value is System.Int32)
								this.Id = (System.Int32?)value;
							this.OnPropertyChanged("Id");
							break;
						case "Sequential":
						
							if (value == null || value is System.Boolean)
								this.Sequential = (System.Boolean?)value;
							this.OnPropertyChanged("Sequential");
							break;
						case "AllowNull":
						
							if (value == null || value is System.Boolean)
								this.AllowNull = (System.Boolean?)value;
							this.OnPropertyChanged("AllowNull");
							break;
						case "UserEdit":
						
							if (value == null || value is System.Boolean)
								this.UserEdit = (System.Boolean?)value;
							this.OnPropertyChanged("UserEdit");
							break;
						case "AlwaysDisplay":
						
							if (value == null || value is System.Boolean)
								this.AlwaysDisplay = (System.Boolean?)value;
							this.OnPropertyChanged("AlwaysDisplay");
							break;
						case "Order":
						
							if (value == null || value is System.Int32)
								this.Order = (System.Int32?)value;
							this.OnPropertyChanged("Order");
							break;
						case "SSMATimeStamp":
						
							// SSMATimeStamp is set only through this typed branch, and only from a
							// byte array, because the string switch above has no case for it.
							if (value == null || value is System.Byte[])
								this.SSMATimeStamp = (System.Byte[])value;
							this.OnPropertyChanged("SSMATimeStamp");
							break;
						case "CreatedOn":
						
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							this.OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
						
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							this.OnPropertyChanged("ModifiedOn");
							break;
						case "RepGUID":
						
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							this.OnPropertyChanged("RepGUID");
							break;
						case "FKCableFormatMaster":
						
							if (value == null || value is System.Guid)
								this.FKCableFormatMaster = (System.Guid?)value;
							this.OnPropertyChanged("FKCableFormatMaster");
							break;
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				// Any other name throws, and the message includes the name that was not found.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Access to the Property setter methods that return strings
		/// </summary>
		public esStrings str()
		{
			// Created on first use and reused afterwards, so every call on the same entity returns
			// the same wrapper bound to it.
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		#region esStrings Inner Class
		
		/// <summary>
		/// Encapsulates the 'CableNoFormatDetail' table string type properties
		/// </summary>
		public sealed class esStrings
		{
			#region Constructors
			
			/// <summary>
			/// Initializes the instance using the parent esCableNoFormatDetail
			/// </summary>
			/// <param name="entity">Instance of the parent</param>
			public esStrings(esCableNoFormatDetail entity)
			{
				// The wrapper keeps only this reference and holds no values of its own, so every
				// read and write goes through the entity's typed properties.
				this.entity = entity;
			}
			
			#endregion
		
		
			#region Properties
		
			public System.String FormatDetailGUID
			{
				get
				{
					System.Guid? data = entity.FormatDetailGUID;
					// Null becomes an empty string, so text consumers get "" instead of null. A
					// Guid is formatted by Convert.ToString in the default hyphenated form.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null and "" both clear the column. Any other text must parse with new Guid,
					// which throws FormatException for text that is not a Guid, and the stored
					// value stays unchanged.
					if (value == null || value == String.Empty)
						entity.FormatDetailGUID = null;
					else
						entity.FormatDetailGUID = new Guid(value);
				}
			}
				
			public System.String Id
			{
				get
				{
					System.Int32? data = entity.Id;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.Id = null;
					else
						entity.Id = Convert.ToInt32(value);
				}
			}
				
			public System.String CableFormat
			{
				get
				{
					System.String data = entity.CableFormat;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The text goes through the entity's CableFormat setter, so the metadata
					// length check still applies. Because "" maps to null, an empty string can
					// never be stored through this wrapper.
					if (value == null || value == String.Empty)
						entity.CableFormat = null;
					else
						entity.CableFormat = Convert.ToString(value);
				}
			}
				
			public System.String Field
			{
				get
				{
					System.String data = entity.Field;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.Field = null;
					else
						entity.Field = Convert.ToString(value);
				}
			}
				
			public System.String Sequential
			{
				get
				{
					System.Boolean? data = entity.Sequential;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "false" in any letter case and throws
					// FormatException for text such as "1" or "yes".
					if (value == null || value == String.Empty)
						entity.Sequential = null;
					else
						entity.Sequential = Convert.ToBoolean(value);
				}
			}
				
			public System.String SeqOn
			{
				get
				{
					System.String data = entity.SeqOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.SeqOn = null;
					else
						entity.SeqOn = Convert.ToString(value);
				}
			}
				
			public System.String Format
			{
				get
				{
					System.String data = entity.Format;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.Format = null;
					else
						entity.Format = Convert.ToString(value);
				}
			}
				
			public System.String AllowNull
			{
				get
				{
					System.Boolean? data = entity.AllowNull;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.AllowNull = null;
					else
						entity.AllowNull = Convert.ToBoolean(value);
				}
			}
				
			public System.String UserEdit
			{
				get
				{
					System.Boolean? data = entity.UserEdit;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.UserEdit = null;
					else
						entity.UserEdit = Convert.ToBoolean(value);
				}
			}
				
			public System.String AlwaysDisplay
			{
				get
				{
					System.Boolean? data = entity.AlwaysDisplay;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.AlwaysDisplay = null;
					else
						entity.AlwaysDisplay = Convert.ToBoolean(value);
				}
			}
				
			public System.String Order
			{
				get
				{
					System.Int32? data = entity.Order;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.Order = null;
					else
						entity.Order = Convert.ToInt32(value);
				}
			}
				
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert formats and parses dates with the current culture. Text written
					// under one culture can fail to parse, or parse differently, under another,
					// for example when day and month appear in the opposite order.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = Convert.ToDateTime(value);
				}
			}
				
			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value == String.Empty)
						entity.RepGUID = null;
					else
						entity.RepGUID = new Guid(value);
				}
			}
				
			public System.String FKCableFormatMaster
			{
				get
				{
					System.Guid? data = entity.FKCableFormatMaster;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// New key text goes through the FKCableFormatMaster setter, so a changed value
					// also drops the cached master row.
					if (value == null || value == String.Empty)
						entity.FKCableFormatMaster = null;
					else
						entity.FKCableFormatMaster = new Guid(value);
				}
			}
			

			#endregion
			
			#region Private Methods, Members, and Constructors

			/// <summary>
			/// Set only in the constructor; the wrapper stays bound to that one entity.
			/// </summary>
			private esCableNoFormatDetail entity;	
			#endregion
		}	
		#endregion
		
		#region IDynamicProperties Metadata
		
		override protected IMetadata Meta 
		{
			get
			{
				// Column metadata that drives SetProperty's name lookup and the CharacterMaxLength
				// checks in the string setters.
				return CableNoFormatDetailMetadata.Meta();
			}
		}
		#endregion 
		
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Marked IgnoreDataMember, so the query is not part of the data contract. After
		/// deserialization it is null, and Query builds a new one on demand.
		/// </summary>
		[IgnoreDataMember]
		CableNoFormatDetailQuery query;
		
		public CableNoFormatDetailQuery Query
		{
			get
			{
				// Creates and wires the query once; later calls return the same object, together
				// with any conditions already added to it.
				if (query == null)
				{
					query = new CableNoFormatDetailQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		public bool Load(CableNoFormatDetailQuery query)
		{
			// The caller's query replaces any stored one, so conditions built earlier through
			// Query are discarded. It is wired before this.Query returns this same object and runs
			// Load.
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// Used internally. For advanced users only.
		/// </summary>
		protected void InitQuery(CableNoFormatDetailQuery query)
		{
			// The load callback must point at this entity so loaded rows fill it. The connection
			// is copied only when the query has none, so a query given its own connection keeps
			// it.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion
	}

	/// <summary>
	/// Collection counterpart over CableNoFormatDetail entities. It uses the same metadata and
	/// query wiring as the single entity, but takes its connection from the IEntityCollection
	/// interface.
	/// </summary>
	[Serializable]
	abstract public class esCableNoFormatDetailCollection : CollectionBase<CableNoFormatDetail>
	{
		/// <summary>
		/// Shared by Query, Load and GetDynamicQuery, so all three work on the same query object
		/// once it exists.
		/// </summary>
		CableNoFormatDetailQuery query;

		protected esCableNoFormatDetailCollection()
		{
		}

		#region IDynamicProperties Metadata
		
		override protected IMetadata Meta 
		{
			get
			{
				return CableNoFormatDetailMetadata.Meta();
			}
		}
		#endregion 
		
		override protected string GetCollectionName()
		{
			return "CableNoFormatDetailCollection";
		}
		
		#region Query Logic
		
		[Browsable(false)]
		public CableNoFormatDetailQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new CableNoFormatDetailQuery();
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		public bool Load(CableNoFormatDetailQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// Follows the same replace, wire, then load order as the entity's Load. The result is
			// the query's Load result for the whole collection.
			return this.Query.Load();
		}
		
		/// <summary>
		/// Hands the base class the current query, creating and wiring one first when none exists,
		/// with the same lazy logic as Query.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (query == null)
			{
				query = new CableNoFormatDetailQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		/// <summary>
		/// Used internally. For advanced users only.
		/// </summary>
		protected void InitQuery(CableNoFormatDetailQuery query)
		{
			// Routes query results to this collection's OnQueryLoaded. The connection is taken
			// from the collection only when the query has none of its own.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
			
		}
		
		override protected void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base passes any other query type, so
			// only a CableNoFormatDetailQuery can be hooked here.
			this.InitQuery((CableNoFormatDetailQuery)query);
		}
		#endregion
	}
}
