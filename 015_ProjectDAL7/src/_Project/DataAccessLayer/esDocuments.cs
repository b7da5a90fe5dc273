/*
 * Maps one row of the Documents table onto an abstract EntitySpaces entity. Its columns are typed,
 * nullable properties stored in the EntityBase row, and changes are announced through
 * OnPropertyChanged. LoadByPrimaryKey fills the entity either from a dynamic DocumentsQuery or
 * from a stored procedure, and every dynamic load in this class passes through InitQuery. That
 * step gives the query the OnQueryLoaded callback and the entity's connection. Each foreign-key
 * property has a cached related entity in an UpTo field, which is cleared whenever the key
 * changes. Text input comes in through SetProperty and the esStrings wrapper, which convert
 * strings to Guid and DateTime values before the typed setters see them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{	
	/// <summary>
	/// Encapsulates the 'Documents' table
	/// </summary>

	[Serializable]
	[System.Runtime.Serialization.DataContract]
	public abstract class esDocuments : EntityBase
	{
		#region UpTo Methods

		/// <summary>
		/// Cached related entities, one per foreign-key column. Each one is set back to null by the
		/// setter of its matching FK property whenever that setter reports a change. Visible
		/// members whose names begin with an underscore are not CLS-compliant, and the attribute on
		/// each field declares this.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal BOMMaster _UpToBOMMasterByFKBOMMaster;
		[System.CLSCompliant(false)]
		protected internal Cables _UpToCablesByFKCables;
		[System.CLSCompliant(false)]
		protected internal Circuits _UpToCircuitsByFKCircuits;
		[System.CLSCompliant(false)]
		protected internal Customers _UpToCustomersByFKCustomers;
		[System.CLSCompliant(false)]
		protected internal NamedPaths _UpToNamedPathsByFKNamedPaths;
		[System.CLSCompliant(false)]
		protected internal SalesMasterData _UpToSalesMasterDataByFKSalesMasterData;
		[System.CLSCompliant(false)]
		protected internal Systems _UpToSystemsByFKSystems;
		[System.CLSCompliant(false)]
		protected internal WorkOrder _UpToWorkOrderByFKWorkOrder;

		#endregion

		public esDocuments()
		{
		}
		
		#region Static Quick Access Methods
		
		/// <summary>
		/// Chooses how to load from the SqlAccessType of the entity's own connection. DynamicSQL
		/// builds a query, and any other value uses the stored procedure. The result is whatever
		/// Load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid pKDoc)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pKDoc);
			else
				return LoadByPrimaryKeyStoredProcedure(pKDoc);
		}

		/// <summary>
		/// Uses the same branching, but the caller picks the access type and the connection's
		/// setting is ignored. For example, passing DynamicSQL forces a query even when the
		/// connection is set up for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid pKDoc)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(pKDoc);
			else
				return LoadByPrimaryKeyStoredProcedure(pKDoc);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid pKDoc)
		{
			// A new query is built on each call, so an earlier query held by the entity is
			// replaced once Load stores this one.
			DocumentsQuery query = new DocumentsQuery();
			// Filters on PKDoc equal to the key and hands the query to Load(DocumentsQuery), which
			// stores it, wires it through InitQuery and runs it.
			query.Where(query.PKDoc == pKDoc);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid pKDoc)
		{
			esParameters parms = new esParameters();
			// The parameter name "PKDoc" goes unchanged to the procedure named by
			// es.spLoadByPrimaryKey, so it has to match that procedure's parameter name.
			parms.Add("PKDoc",pKDoc);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Maps to Documents.PK_Doc
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? PKDoc
		{
			get
			{
				// Reads the value from the row that EntityBase holds. The nullable type lets an
				// empty key come back as null instead of a default Guid.
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.PKDoc);
			}
			
			set
			{
				// The change event is raised only when SetSystemGuid returns true, so listeners
				// hear nothing when the base setter returns false.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.PKDoc, value))
					this.OnPropertyChanged("PKDoc");
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_Others
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKOthers
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKOthers);
			}
			
			set
			{
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKOthers, value))
					this.OnPropertyChanged("FKOthers");
			}
		}
		
		/// <summary>
		/// Maps to Documents.Name
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String Name
		{
			get
			{
				return base.GetSystemString(DocumentsMetadata.ColumnNames.Name);
			}
			
			set
			{
				// Null skips the check and clears the column. Otherwise the length is compared
				// with the column's CharacterMaxLength from the metadata: with a limit of 50, a
				// 51-character name throws before anything is stored, and the old value stays.
				if ( value != null && value.Length > Meta.Columns[DocumentsMetadata.ColumnNames.Name].CharacterMaxLength )
				{
					// The text is built from the property name and the limit, for example "[Name]
					// data exceeds 50 characters" for a limit of 50.
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Name", Meta.Columns[DocumentsMetadata.ColumnNames.Name].CharacterMaxLength));
				}
				if(base.SetSystemString(DocumentsMetadata.ColumnNames.Name, value))
					this.OnPropertyChanged("Name");
			}
		}
		
		/// <summary>
		/// Maps to Documents.Description
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString(DocumentsMetadata.ColumnNames.Description);
			}
			
			set
			{
				// Uses the same guard as Name, but against the Description column's own limit from
				// the metadata.
				if ( value != null && value.Length > Meta.Columns[DocumentsMetadata.ColumnNames.Description].CharacterMaxLength )
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Description", Meta.Columns[DocumentsMetadata.ColumnNames.Description].CharacterMaxLength));
				}
				if(base.SetSystemString(DocumentsMetadata.ColumnNames.Description, value))
					this.OnPropertyChanged("Description");
			}
		}
		
		/// <summary>
		/// Maps to Documents.Origin
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String Origin
		{
			get
			{
				return base.GetSystemString(DocumentsMetadata.ColumnNames.Origin);
			}
			
			set
			{
				// Uses the same length guard, read from the Origin column's metadata.
				if ( value != null && value.Length > Meta.Columns[DocumentsMetadata.ColumnNames.Origin].CharacterMaxLength )
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Origin", Meta.Columns[DocumentsMetadata.ColumnNames.Origin].CharacterMaxLength));
				}
				if(base.SetSystemString(DocumentsMetadata.ColumnNames.Origin, value))
					this.OnPropertyChanged("Origin");
			}
		}
		
		/// <summary>
		/// Maps to Documents.CreatedBy
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.String CreatedBy
		{
			get
			{
				return base.GetSystemString(DocumentsMetadata.ColumnNames.CreatedBy);
			}
			
			set
			{
				// Uses the same length guard, read from the CreatedBy column's metadata.
				if ( value != null && value.Length > Meta.Columns[DocumentsMetadata.ColumnNames.CreatedBy].CharacterMaxLength )
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "CreatedBy", Meta.Columns[DocumentsMetadata.ColumnNames.CreatedBy].CharacterMaxLength));
				}
				if(base.SetSystemString(DocumentsMetadata.ColumnNames.CreatedBy, value))
					this.OnPropertyChanged("CreatedBy");
			}
		}
		
		/// <summary>
		/// Maps to Documents.CreatedOn
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(DocumentsMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				// There is no range check here; any DateTime? value, including null, goes straight
				// to the base setter.
				if(base.SetSystemDateTime(DocumentsMetadata.ColumnNames.CreatedOn, value))
					this.OnPropertyChanged("CreatedOn");
			}
		}
		
		/// <summary>
		/// Maps to Documents.ModifiedOn
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(DocumentsMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(DocumentsMetadata.ColumnNames.ModifiedOn, value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Maps to Documents.DocumentBlob
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Byte[] DocumentBlob
		{
			get
			{
				return base.GetSystemByteArray(DocumentsMetadata.ColumnNames.DocumentBlob);
			}
			
			set
			{
				// Unlike the string columns, byte arrays have no length guard against the metadata
				// in this setter.
				if(base.SetSystemByteArray(DocumentsMetadata.ColumnNames.DocumentBlob, value))
					this.OnPropertyChanged("DocumentBlob");
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_Cables
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKCables
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKCables);
			}
			
			set
			{
				// On a real change the cached Cables entity is dropped, and both names are
				// announced, the UpTo property first and then the key. Listeners bound to the
				// related object are told it is stale along with the key. If the base setter
				// returns false, the cache is kept.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKCables, value))
				{
					this._UpToCablesByFKCables = null;
					this.OnPropertyChanged("UpToCablesByFKCables");
					this.OnPropertyChanged("FKCables");
				}
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_Circuits
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKCircuits
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKCircuits);
			}
			
			set
			{
				// Follows the same pattern as FKCables: the cached Circuits entity is cleared only
				// when the base setter reports a change, and then both names are raised.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKCircuits, value))
				{
					this._UpToCircuitsByFKCircuits = null;
					this.OnPropertyChanged("UpToCircuitsByFKCircuits");
					this.OnPropertyChanged("FKCircuits");
				}
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_Customers
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKCustomers
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKCustomers);
			}
			
			set
			{
				// Follows the same pattern, clearing the cached Customers entity before the two
				// notifications.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKCustomers, value))
				{
					this._UpToCustomersByFKCustomers = null;
					this.OnPropertyChanged("UpToCustomersByFKCustomers");
					this.OnPropertyChanged("FKCustomers");
				}
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_NamedPaths
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKNamedPaths
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKNamedPaths);
			}
			
			set
			{
				// Follows the same pattern, clearing the cached NamedPaths entity.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKNamedPaths, value))
				{
					this._UpToNamedPathsByFKNamedPaths = null;
					this.OnPropertyChanged("UpToNamedPathsByFKNamedPaths");
					this.OnPropertyChanged("FKNamedPaths");
				}
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_SalesMasterData
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKSalesMasterData
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKSalesMasterData);
			}
			
			set
			{
				// Follows the same pattern, clearing the cached SalesMasterData entity.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKSalesMasterData, value))
				{
					this._UpToSalesMasterDataByFKSalesMasterData = null;
					this.OnPropertyChanged("UpToSalesMasterDataByFKSalesMasterData");
					this.OnPropertyChanged("FKSalesMasterData");
				}
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_Systems
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKSystems
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKSystems);
			}
			
			set
			{
				// Follows the same pattern, clearing the cached Systems entity.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKSystems, value))
				{
					this._UpToSystemsByFKSystems = null;
					this.OnPropertyChanged("UpToSystemsByFKSystems");
					this.OnPropertyChanged("FKSystems");
				}
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_WorkOrder
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKWorkOrder
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKWorkOrder);
			}
			
			set
			{
				// Follows the same pattern, clearing the cached WorkOrder entity.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKWorkOrder, value))
				{
					this._UpToWorkOrderByFKWorkOrder = null;
					this.OnPropertyChanged("UpToWorkOrderByFKWorkOrder");
					this.OnPropertyChanged("FKWorkOrder");
				}
			}
		}
		
		/// <summary>
		/// Maps to Documents.FK_BOMMaster
		/// </summary>
		[System.Runtime.Serialization.DataMember(EmitDefaultValue=false)]
		virtual public System.Guid? FKBOMMaster
		{
			get
			{
				return base.GetSystemGuid(DocumentsMetadata.ColumnNames.FKBOMMaster);
			}
			
			set
			{
				// Follows the same pattern, clearing the cached BOMMaster entity.
				if(base.SetSystemGuid(DocumentsMetadata.ColumnNames.FKBOMMaster, value))
				{
					this._UpToBOMMasterByFKBOMMaster = null;
					this.OnPropertyChanged("UpToBOMMasterByFKBOMMaster");
					this.OnPropertyChanged("FKBOMMaster");
				}
			}
		}
		

		#endregion
		
		#region String Properties
		
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a dictionary with a non-string key throws
			// InvalidCastException. Values are applied one at a time in the dictionary's order, so
			// an exception from one SetProperty leaves the earlier ones already applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Dispatches in three ways. A name of a mapped property is converted and set here. A
			// name the entity knows only as a column goes to SetColumn. Any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings wrapper, which parses the text.
				// For example, "CreatedOn" with "" ends up as null, while "FKCables" with text
				// that is not a Guid throws from the Guid constructor.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "PKDoc": this.str().PKDoc = (string)value; break;
						case "FKOthers": this.str().FKOthers = (string)value; break;
						case "Name": this.str().Name = (string)value; break;
						case "Description": this.str().Description = (string)value; break;
						case "Origin": this.str().Origin = (string)value; break;
						case "CreatedBy": this.str().CreatedBy = (string)value; break;
						case "CreatedOn": this.str().CreatedOn = (string)value; break;
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;
						case "FKCables": this.str().FKCables = (string)value; break;
						case "FKCircuits": this.str().FKCircuits = (string)value; break;
						case "FKCustomers": this.str().FKCustomers = (string)value; break;
						case "FKNamedPaths": this.str().FKNamedPaths = (string)value; break;
						case "FKSalesMasterData": this.str().FKSalesMasterData = (string)value; break;
						case "FKSystems": this.str().FKSystems = (string)value; break;
						case "FKWorkOrder": this.str().FKWorkOrder = (string)value; break;
						case "FKBOMMaster": this.str().FKBOMMaster = (string)value; break;
					}
				}
				else
				{
					// Non-string values must already have the property's CLR type. A matching
					// value is assigned through the typed setter, so length guards and cache
					// clearing still run.
					switch (name)
					{
						case "PKDoc":
							// "is System.Guid" also matches a boxed Guid? that has a value,
							// because boxing a nullable with a value yields the underlying Guid.
							if (value == null || value is System.Guid)
							{
								this.PKDoc = (System.Guid?)value;
							}
							this.OnPropertyChanged("PKDoc");
							break;
						case "FKOthers":
							if (value == null || value is System.Guid)
							{
								this.FKOthers = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKOthers");
							break;
						case "CreatedOn":
							if (value == null || value is System.DateTime)
							{
								this.CreatedOn = (System.DateTime?)value;
							}
							this.OnPropertyChanged("CreatedOn");
							break;
						case "ModifiedOn":
							if (value == null || value is System.DateTime)
							{
								this.ModifiedOn = (System.DateTime?)value;
							}
							this.OnPropertyChanged("ModifiedOn");
							break;
						case "DocumentBlob":
							if (value == null || value is System.Byte[])
							{
								this.DocumentBlob = (System.Byte[])value;
							}
							this.OnPropertyChanged("DocumentBlob");
							break;
						case "FKCables":
							if (value == null || value is System.Guid)
							{
								this.FKCables = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKCables");
							break;
						case "FKCircuits":
							if (value == null || value is System.Guid)
							{
								this.FKCircuits = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKCircuits");
							break;
						case "FKCustomers":
							if (value == null || value is System.Guid)
							{
								this.FKCustomers = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKCustomers");
							break;
						case "FKNamedPaths":
							if (value == null || value is System.Guid)
							{
								this.FKNamedPaths = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKNamedPaths");
							break;
						case "FKSalesMasterData":
							if (value == null || value is System.Guid)
							{
								this.FKSalesMasterData = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKSalesMasterData");
							break;
						case "FKSystems":
							if (value == null || value is System.Guid)
							{
								this.FKSystems = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKSystems");
							break;
						case "FKWorkOrder":
							if (value == null || value is System.Guid)
							{
								this.FKWorkOrder = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKWorkOrder");
							break;
						case "FKBOMMaster":
							if (value == null || value is System.Guid)
							{
								this.FKBOMMaster = (System.Guid?)value;
							}
							this.OnPropertyChanged("FKBOMMaster");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// The value goes to SetColumn by name, without passing through the typed switches
				// above.
				this.SetColumn(name, value);
			}
			else
			{
				// Names that are neither a mapped property nor a column in the row are rejected
				// with a plain Exception that carries the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Creates one esStrings wrapper per entity the first time it is needed and returns the
		/// same instance on later calls.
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
		/// This field is excluded from binary serialization. A deserialized entity therefore starts
		/// with null here, and str() builds a new wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;		
	
		/// <summary>
		/// Provides a string view over the entity's typed properties. Getters turn null into an
		/// empty string and format values with Convert.ToString. Setters turn null or empty text
		/// into null and parse anything else. Every assignment goes through the entity's typed
		/// setter, so its checks and change events still apply.
		/// </summary>
		public sealed class esStrings
		{
			private esDocuments entity;
			public esStrings(esDocuments entity)
			{
				this.entity = entity;
			}
		
			public System.String PKDoc
			{
				get
				{
					System.Guid? data = entity.PKDoc;
					// Convert.ToString on a boxed Guid gives the hyphenated form, with 32 hex
					// digits grouped 8-4-4-4-12.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// new Guid throws FormatException for text that is not a recognised Guid
					// format. Whitespace-only text is not treated as empty, so it throws too.
					entity.PKDoc = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String FKOthers
			{
				get
				{
					System.Guid? data = entity.FKOthers;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKOthers = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String Name
			{
				get
				{
					System.String data = entity.Name;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, not as an empty string. After setting "", the
					// typed Name is null and this getter returns "" again.
					entity.Name = value == null || value.Length == 0 ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.Description = value == null || value.Length == 0 ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
			public System.String Origin
			{
				get
				{
					System.String data = entity.Origin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.Origin = value == null || value.Length == 0 ? (System.String)null : System.Convert.ToString(value);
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
					entity.CreatedBy = value == null || value.Length == 0 ? (System.String)null : System.Convert.ToString(value);
				}
			}
			
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Formatting uses the current culture, so the text for the same value can
					// differ between threads with different culture settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture. Text that reads
					// day-first under one culture can read month-first under another, or fail to
					// parse.
					entity.CreatedOn = value == null || value.Length == 0 ? (System.DateTime?)null : System.Convert.ToDateTime(value);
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
					// Has the same culture-dependent parsing as CreatedOn. Empty text clears the
					// value instead of throwing.
					entity.ModifiedOn = value == null || value.Length == 0 ? (System.DateTime?)null : System.Convert.ToDateTime(value);
				}
			}
			
			public System.String FKCables
			{
				get
				{
					System.Guid? data = entity.FKCables;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKCables = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String FKCircuits
			{
				get
				{
					System.Guid? data = entity.FKCircuits;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKCircuits = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String FKCustomers
			{
				get
				{
					System.Guid? data = entity.FKCustomers;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKCustomers = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String FKNamedPaths
			{
				get
				{
					System.Guid? data = entity.FKNamedPaths;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKNamedPaths = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String FKSalesMasterData
			{
				get
				{
					System.Guid? data = entity.FKSalesMasterData;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKSalesMasterData = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String FKSystems
			{
				get
				{
					System.Guid? data = entity.FKSystems;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKSystems = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String FKWorkOrder
			{
				get
				{
					System.Guid? data = entity.FKWorkOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKWorkOrder = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
			
			public System.String FKBOMMaster
			{
				get
				{
					System.Guid? data = entity.FKBOMMaster;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					entity.FKBOMMaster = value == null || value.Length == 0 ? (System.Guid?)null : new System.Guid(value);
				}
			}
		}
		#endregion
	
		#region Query Logic
		/// <summary>
		/// Metadata comes from DocumentsMetadata.Meta(). The length guards and the property-name
		/// lookup in SetProperty read through it.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return DocumentsMetadata.Meta();
			}
		}	

		/// <summary>
		/// Holds the query used for dynamic loads. IgnoreDataMember keeps it out of the data
		/// contract, so a deserialized entity builds a new one the next time Query is read.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		DocumentsQuery query;
		/// <summary>
		/// For the purposes of Dynamic Query based Load you can 
		/// access the query used to populate the current entity.
		/// </summary>
		public DocumentsQuery Query
		{
			get
			{
				// The query is created on first read and wired through InitQuery, so it already
				// carries the load callback and a connection.
				if(query == null)
				{
					query = new DocumentsQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Loads the current entity via a Dynamic Query API call
		/// as defined by the passed in DocumentsQuery instance.
		/// </summary>
		public bool Load(DocumentsQuery query)
		{
			// Order matters here. The field is set before Query is read, so the getter returns
			// this query instead of creating an empty one. InitQuery then wires it before Load
			// runs it.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		protected void InitQuery(DocumentsQuery query)
		{
			// Sets the query's load callback to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// A connection already set on the query is left alone, so a caller can point a query
			// at another connection before passing it to Load. Only a query without a connection
			// takes the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}			
		}
		#endregion
	}
}
