/*
 * Base entity for one DrawingStatesEnum row: a Guid key stored in column ID, a length-limited
 * string Value, two timestamps and RepGUID. LoadByPrimaryKey chooses dynamic SQL or a stored
 * procedure. On the dynamic path it builds a DrawingStatesEnumQuery and passes it to Load, which
 * makes it the entity's held query and wires it through InitQuery. Typed properties read and write
 * named columns on the base and raise change notification only when the base setter reports true.
 * The nested esStrings view converts each column to and from text and is used by SetProperty for
 * string or null input.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;



/// ********************** Class esDrawingStatesEnum ********************* /// 

namespace AldaVio.ProjectFile.DAL
{
[Serializable, DataContract]
public abstract class esDrawingStatesEnum : EntityBase
{
	[NonSerialized]
	private esStrings esstrings;

	[IgnoreDataMember]
	private DrawingStatesEnumQuery query;

	 
	public esDrawingStatesEnum()
	{
	}


	#region LoadByPrimaryKey
 	
	/// <summary>
	/// Every access type other than DynamicSQL on the entity's connection falls through to the
	/// stored-procedure path.
	/// </summary>
	public virtual bool LoadByPrimaryKey(System.Guid id)
	{
		
		if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		{
			return LoadByPrimaryKeyDynamic(id);
		}
		else
		{
			return LoadByPrimaryKeyStoredProcedure(id);
		}
	}

	
	/// <summary>
	/// Same dispatch, but the caller chooses the access type instead of the connection setting.
	/// </summary>
	public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
	{
	
		if(sqlAccessType == esSqlAccessType.DynamicSQL)
		{
			return LoadByPrimaryKeyDynamic(id);
		}
		else
		{
			return LoadByPrimaryKeyStoredProcedure(id);
		}
	}

	private bool LoadByPrimaryKeyDynamic(System.Guid id)
	{
	
		DrawingStatesEnumQuery query = new DrawingStatesEnumQuery();
		// Filters on column ID; Load then adopts this query as the entity's own and returns its
		// result.
		query.Where(query.Id == id);
        return Load(query);
	}

	private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
	{	
		esParameters parms = new esParameters();
		
		// The key is passed under the parameter name "Id" to the procedure named by
		// es.spLoadByPrimaryKey.
		parms.Add("Id", id);
		
		return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}

	#endregion
	
	#region Properties


	[DataMember(EmitDefaultValue=false)]		
	public virtual System.Guid? Id
	{
		get
		{
			return base.GetSystemGuid("ID");
		}
		
		set
		{
            // OnPropertyChanged is raised only when SetSystemGuid returns true.
            if (base.SetSystemGuid("ID", value)) OnPropertyChanged("Id");
		}
	}

	[DataMember(EmitDefaultValue=false)]		
	public virtual String Value
	{
		get
		{
			return base.GetSystemString("Value");
		}
		
		set
		{
            // Validate the value
            if (value != null)
            {
                // The limit comes from column metadata: with a limit of 50, a 51-character string
                // throws before the column is written. A null value skips the check and is stored
                // as null.
                if (value.Length > this.Meta.Columns["Value"].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[Value] data exceeds {0} characters", this.Meta.Columns["Value"].CharacterMaxLength));
				}
			}

            if (base.SetSystemString("Value", value)) OnPropertyChanged("Value");
		}
	}

	[DataMember(EmitDefaultValue=false)]		
	public virtual DateTime? CreatedOn
	{
		get
		{
			return base.GetSystemDateTime("CreatedOn");
		}
		
		set
		{
            if (base.SetSystemDateTime("CreatedOn", value)) OnPropertyChanged("CreatedOn");
		}
	}

	[DataMember(EmitDefaultValue=false)]		
	public virtual DateTime? ModifiedOn
	{
		get
		{
			return base.GetSystemDateTime("ModifiedOn");
		}
		
		set
		{
            if (base.SetSystemDateTime("ModifiedOn", value)) OnPropertyChanged("ModifiedOn");
		}
	}

	[DataMember(EmitDefaultValue=false)]		
	public virtual System.Guid? RepGUID
	{
		get
		{
			return base.GetSystemGuid("RepGUID");
		}
		
		set
		{
            if (base.SetSystemGuid("RepGUID", value)) OnPropertyChanged("RepGUID");
		}
	}

	#endregion
	
	#region String Properties

	
	public override void SetProperties(IDictionary values)
	{
		// Keys are applied in the dictionary's enumeration order. An unknown key throws from
		// SetProperty and stops the loop, leaving earlier keys already applied.
		foreach (string propertyName in values.Keys)
		{
			this.SetProperty(propertyName, values[propertyName]);
		}
	}

	public override void SetProperty(string name, object value)
	{
		// Use the Metadata to make sure the column exists
		if (this.Meta.Columns.FindByPropertyName(name) != null)
		{
			// Null and strings take this branch, so the typed branch below only sees non-null,
			// non-string values.
			if (value == null || value is string)
			{
				// Each case hands the text to esStrings, which parses it into the typed column; a
				// metadata name not listed here is ignored.
				switch (name)
				{
					case "Id": this.str().Id = (string)value; break;							
					case "Value": this.str().Value = (string)value; break;							
					case "CreatedOn": this.str().CreatedOn = (string)value; break;							
					case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
					case "RepGUID": this.str().RepGUID = (string)value; break;	
				}
			}
			else
			{
				// There is no case for Value, so a non-string value for it reaches default and is
				// ignored. For the other four, a value of another type is not assigned, yet the
				// change event is still raised.
				switch (name)
				{
					case "Id":
                        
						if (value == null || value is System.Guid)
                            this.Id = (System.Guid?)value;

                        OnPropertyChanged("Id");
						break;
						
					case "CreatedOn":
                        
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
				
					default:
						break;
				}
			}
		}
		else if (this.ContainsColumn(name))
		{
			// A name unknown to the metadata can still be set if the base holds a column by that
			// name.
			this.SetColumn(name, value);
		}
		else
		{
			throw new Exception("SetProperty Error: '" + name + "' not found");
		}
	}

	public esStrings str()
	{
		// The wrapper is created on first use and cached; because the field is NonSerialized, it
		// is rebuilt on the next call after deserialization.
		if (esstrings == null)
		{
			esstrings = new esStrings(this);
		}

		return esstrings;
	}
	#endregion

	#region IEsEntity Members

	protected override IMetadata Meta
	{
		get { return DrawingStatesEnumMetadata.Meta(); }
	}
	
    #endregion

	#region Query Logic

	public DrawingStatesEnumQuery Query
	{
		get
		{
			if (this.query == null)
			{
				this.query = new DrawingStatesEnumQuery();
				this.InitQuery(query);
			}

			return this.query;
		}
	}

	public bool Load(DrawingStatesEnumQuery query)
	{
	    this.query = query;

		this.InitQuery(this.query);
		// Query returns the field set above, so the load runs through the caller's query.
		return this.Query.Load();
	}	

	protected void InitQuery(DrawingStatesEnumQuery query)
	{
		query.OnLoadDelegate = this.OnQueryLoaded;
		
		// A connection already on the query is kept; only a query without one receives the
		// entity's connection.
		if(!query.es2.HasConnection)
		{
            query.es2.Connection = ((IEntity)this).Connection;
		}
	}
	

	#endregion
	
	#region EsStrings
	
	/// <summary>
	/// Text view over one entity: each getter returns an empty string for null. Each setter stores
	/// null for null or empty text and otherwise converts the text to the column's type.
	/// </summary>
	public sealed class esStrings
	{
		private esDrawingStatesEnum entity;

		public esStrings(esDrawingStatesEnum entity)
		{
			this.entity = entity;
		}

		public System.String Id
		{
			get
			{
				System.Guid? data = entity.Id;
				// A null Id reads as ""; otherwise Convert.ToString renders the Guid in its
				// default hyphenated form.
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
		
			set
			{
				if(value == null || value.Length == 0)
					entity.Id = null;
				else
					entity.Id = new System.Guid(value);
			}
		}

		public System.String Value
		{
			get
			{
				string data = entity.Value;
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
		
			set
			{
                if(value == null || value.Length == 0) 
                    entity.Value = null;
                else
                    entity.Value = System.Convert.ToString(value);
			}
		}

		public System.String CreatedOn
		{
			get
			{
				System.DateTime? data = entity.CreatedOn;
				// Convert.ToString formats the date with the current culture, the same culture the
				// setter uses to parse it back.
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
		
			set
			{
				if(value == null || value.Length == 0)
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
				return data == null ? System.String.Empty : System.Convert.ToString(data);
			}
		
			set
			{
				if(value == null || value.Length == 0)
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
	}
	
	#endregion
}
}
