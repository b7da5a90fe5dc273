/*
 * Entity layer over the Rules table, built on EntitySpaces. Typed properties read and write column
 * values through the EntityBase getters and setters, and raise a change notification only when the
 * base setter returns true. A row is loaded by key either through a dynamic RulesQuery or through
 * a stored procedure, and both paths reach Load, which stores the query in the shared field and
 * wires its load callback and connection through InitQuery. SetProperty accepts values by property
 * name: strings and nulls go through the esStrings view for parsing, and typed values go straight
 * to the properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	abstract public class esRules : EntityBase
	{
		/// <summary>
		/// Created on first call to str() and reused after that; NonSerialized, so binary
		/// serialization drops it and it is rebuilt on next use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Holds the query passed to the latest Load, or the one the Query property created if
		/// nothing was loaded.
		/// </summary>
		[IgnoreDataMember]
		private RulesQuery query;

		public esRules()
		{
		}
		
		#region Save
		/// <summary>
		/// Picks the load path from the connection's configured access type: DynamicSQL builds a
		/// WHERE on RuleGuid, and any other value calls the stored procedure named by
		/// es.spLoadByPrimaryKey; the result is whatever the chosen load returns.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Guid ruleGuid)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(	ruleGuid);
			else
				return LoadByPrimaryKeyStoredProcedure(	ruleGuid);

		}
		
		/// <summary>
		/// Same dispatch, but the caller supplies the access type for this one call instead of the
		/// connection setting.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid ruleGuid)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(	ruleGuid);
			else
				return LoadByPrimaryKeyStoredProcedure(	ruleGuid);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid ruleGuid)
		{
			// This local shadows the field; Load then stores it in the field, so Query afterwards
			// returns this key-filtered query.
			RulesQuery query = new RulesQuery();
			query.Where(query.RuleGuid == ruleGuid);
			return Load(query);
		}
	
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid ruleGuid)
		{
			esParameters parms = new esParameters();
			// The procedure receives the key under the parameter name RuleGuid.
			parms.Add("RuleGuid", ruleGuid);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region Properties	
	
		/// <summary> 
		/// Maps To Rules.RuleGuid
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Nullable<System.Guid> RuleGuid
		{
			get
			{
				return base.GetSystemGuid(RulesMetadata.ColumnNames.RuleGuid);
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemGuid returns true; a false result
				// raises nothing.
				if(base.SetSystemGuid(RulesMetadata.ColumnNames.RuleGuid, value))
					OnPropertyChanged(RulesMetadata.PropertyNames.RuleGuid);
			}
		}
	
		/// <summary> 
		/// Maps To Rules.Context
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String Context
		{
			get
			{
				return base.GetSystemString(RulesMetadata.ColumnNames.Context);
			}
			
			set
			{
				// Length is checked against the column's CharacterMaxLength from metadata before
				// anything is stored: a string one character over the limit throws
				// ArgumentOutOfRangeException and the column keeps its old value, a string at the
				// limit is stored, and null skips the check.
				if (value != null && value.Length > Meta.Columns[RulesMetadata.ColumnNames.Context].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RulesMetadata.ColumnNames.Context, Meta.Columns[RulesMetadata.ColumnNames.Context].CharacterMaxLength));
				if(base.SetSystemString(RulesMetadata.ColumnNames.Context, value))
					OnPropertyChanged(RulesMetadata.PropertyNames.Context);
			}
		}
	
		/// <summary> 
		/// Maps To Rules.ExecutionOrder
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.Nullable<System.Int16> ExecutionOrder
		{
			get
			{
				return base.GetSystemInt16(RulesMetadata.ColumnNames.ExecutionOrder);
			}
			
			set
			{
				if(base.SetSystemInt16(RulesMetadata.ColumnNames.ExecutionOrder, value))
					OnPropertyChanged(RulesMetadata.PropertyNames.ExecutionOrder);
			}
		}
	
		/// <summary> 
		/// Maps To Rules.Expression
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String Expression
		{
			get
			{
				return base.GetSystemString(RulesMetadata.ColumnNames.Expression);
			}
			
			set
			{
				// Same guard as Context, but against the Expression column's own limit.
				if (value != null && value.Length > Meta.Columns[RulesMetadata.ColumnNames.Expression].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RulesMetadata.ColumnNames.Expression, Meta.Columns[RulesMetadata.ColumnNames.Expression].CharacterMaxLength));
				if(base.SetSystemString(RulesMetadata.ColumnNames.Expression, value))
					OnPropertyChanged(RulesMetadata.PropertyNames.Expression);
			}
		}
	
		/// <summary> 
		/// Maps To Rules.Description
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.String Description
		{
			get
			{
				return base.GetSystemString(RulesMetadata.ColumnNames.Description);
			}
			
			set
			{
				if (value != null && value.Length > Meta.Columns[RulesMetadata.ColumnNames.Description].CharacterMaxLength)
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", RulesMetadata.ColumnNames.Description, Meta.Columns[RulesMetadata.ColumnNames.Description].CharacterMaxLength));
				if(base.SetSystemString(RulesMetadata.ColumnNames.Description, value))
					OnPropertyChanged(RulesMetadata.PropertyNames.Description);
			}
		}
	
		/// <summary> 
		/// Maps To Rules.CreatedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime(RulesMetadata.ColumnNames.CreatedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(RulesMetadata.ColumnNames.CreatedOn, value))
					OnPropertyChanged(RulesMetadata.PropertyNames.CreatedOn);
			}
		}
	
		/// <summary> 
		/// Maps To Rules.ModifiedOn
		/// </summary>
		[DataMember(EmitDefaultValue=false)]		
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime(RulesMetadata.ColumnNames.ModifiedOn);
			}
			
			set
			{
				if(base.SetSystemDateTime(RulesMetadata.ColumnNames.ModifiedOn, value))
					OnPropertyChanged(RulesMetadata.PropertyNames.ModifiedOn);
			}
		}
		#endregion

		/// <summary>
		/// Applies each pair in the dictionary's enumeration order through SetProperty; an unknown
		/// name throws partway through, leaving earlier pairs already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A name with no mapped property may still be an extra column held by the entity,
			// which is set directly; any other name throws.
			if(Meta.Columns.FindByPropertyName(name) == null)
			{
				if (base.ContainsColumn(name))
				{
					base.SetColumn(name, value);
					return;
				}

				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

			// Nulls and strings go through the esStrings view, which parses text into the column's
			// type: "5" for ExecutionOrder becomes 5, and null or "" stores null.
			if (value == null || value is System.String)
			{
				switch (name)
				{
						
					case "RuleGuid": this.str().RuleGuid = (string)value; break;							
						
					case "Context": this.str().Context = (string)value; break;							
						
					case "ExecutionOrder": this.str().ExecutionOrder = (string)value; break;							
						
					case "Expression": this.str().Expression = (string)value; break;							
						
					case "Description": this.str().Description = (string)value; break;							
						
					case "CreatedOn": this.str().CreatedOn = (string)value; break;							
						
					case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
						
					// A mapped property name missing from this list is ignored.
					default:
						break;
				}
			}
			else
			{
				// Typed values are assigned only when they match the column's CLR type exactly: an
				// int 5 for ExecutionOrder is not an Int16, so nothing is stored, yet the
				// notification below still fires.
				switch (name)
				{
					case "RuleGuid":
	
						if (value == null || value is System.Guid)
							this.RuleGuid = (System.Guid?)value;
						OnPropertyChanged(RulesMetadata.PropertyNames.RuleGuid);
						break;
					case "ExecutionOrder":
	
						if (value == null || value is System.Int16)
							this.ExecutionOrder = (System.Int16?)value;
						OnPropertyChanged(RulesMetadata.PropertyNames.ExecutionOrder);
						break;
					case "CreatedOn":
	
						if (value == null || value is System.DateTime)
							this.CreatedOn = (System.DateTime?)value;
						OnPropertyChanged(RulesMetadata.PropertyNames.CreatedOn);
						break;
					case "ModifiedOn":
	
						if (value == null || value is System.DateTime)
							this.ModifiedOn = (System.DateTime?)value;
						OnPropertyChanged(RulesMetadata.PropertyNames.ModifiedOn);
						break;
					// Context, Expression and Description accept only strings or null; values of
					// other types reach this branch and are ignored.
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// Creates the string view bound to this entity on first call and returns that same
		/// instance afterwards.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}

			return esstrings;
		}

		
		#region esStrings
		
		/// <summary>
		/// String-typed view over the entity's columns. Getters format with Convert.ToString and
		/// turn null into an empty string. Setters map null or empty text to null and otherwise
		/// parse into the column's type, so bad input surfaces as an exception from the conversion.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esRules entity)
			{
				this.entity = entity;
			}
			
	
			public System.String RuleGuid
			{
				get
				{
					System.Guid? data = entity.RuleGuid;

					if (data == null)
						return string.Empty;
					
					return System.Convert.ToString(data);
				}
				
				set
				{
					// The text must be a format the Guid constructor accepts; anything else throws
					// FormatException.
					if(string.IsNullOrEmpty(value))
						entity.RuleGuid = null;
					else
						entity.RuleGuid = new Guid(value);
				}
			}
	
			public System.String Context
			{
				get
				{
					System.String data = entity.Context;

					if (data == null)
						return string.Empty;
					
					return System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Context = null;
					else
						entity.Context = System.Convert.ToString(value);
				}
			}
	
			public System.String ExecutionOrder
			{
				get
				{
					System.Int16? data = entity.ExecutionOrder;

					if (data == null)
						return string.Empty;
					
					return System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt16 parses using the current culture and throws
					// OverflowException outside -32768 to 32767, so "40000" fails while "-5" is
					// stored as -5.
					if(string.IsNullOrEmpty(value))
						entity.ExecutionOrder = null;
					else
						entity.ExecutionOrder = System.Convert.ToInt16(value);
				}
			}
	
			public System.String Expression
			{
				get
				{
					System.String data = entity.Expression;

					if (data == null)
						return string.Empty;
					
					return System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Expression = null;
					else
						entity.Expression = System.Convert.ToString(value);
				}
			}
	
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;

					if (data == null)
						return string.Empty;
					
					return System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}
	
			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;

					if (data == null)
						return string.Empty;
					
					return System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so text produced by the
					// getter round-trips on the same culture but can fail or be read differently
					// on another.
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

					if (data == null)
						return string.Empty;
					
					return System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}
			

			/// <summary>
			/// The entity whose columns this view reads and writes, fixed at construction.
			/// </summary>
			private esRules entity;
		}
		#endregion
		
		/// <summary>
		/// Column metadata, including the CharacterMaxLength limits the string setters check, comes
		/// from RulesMetadata.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return RulesMetadata.Meta(); }
		}
		
		/// <summary>
		/// Creates a query when none exists. The field is assigned before InitQuery runs because
		/// InitQuery reads this property; with the field still null it would create another query
		/// and recurse without end.
		/// </summary>
		public RulesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new RulesQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Stores the query before initialising it, so InitQuery and the Query property both see
		/// this instance, then runs it and returns the bool from RulesQuery.Load.
		/// </summary>
		public bool Load(RulesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return (Query.Load());
		}
		
		protected void InitQuery(RulesQuery query)
		{
			// Routes the query's load callback to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Takes the entity's connection only when the query has none, so a connection already
			// set on the query is kept.
			if (!this.Query.es2.HasConnection)
			{
				this.Query.es2.Connection = ((IEntity)this).Connection;
			}
		}
	}
}
