/*
 * Base entity for one row of the next-numbers table: a Guid key, a sequence key, a 64-bit counter
 * and two text columns, all kept in the EntitySpaces column store. A row is loaded by primary key
 * through either a dynamic query or a stored procedure, chosen from the connection's access type
 * or by the caller. Typed properties check text length and raise change notifications. The nested
 * esStrings view converts every column to and from text, and SetProperty routes incoming values
 * through one view or the other. The query is created lazily and is always wired to this entity's
 * load callback and connection before it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, DataContract]
	abstract public class esNextNumbers : EntityBase
	{
		public esNextNumbers()
		{

		}
	
		/// <summary>
		/// Uses dynamic SQL only when the connection's access type is DynamicSQL; any other access
		/// type goes to the stored procedure. Returns whatever Load reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid numberID)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(numberID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(numberID);
		}

		/// <summary>
		/// Makes the same choice, but the caller's access type overrides the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid numberID)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(numberID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(numberID);
		}

        /// <summary>
        /// Builds a query filtered on NumberID equal to the key. It loads through
        /// Load(NextNumbersQuery), which also wires the query to this entity.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Guid numberID)
        {
            NextNumbersQuery query = new NextNumbersQuery();
            query.Where(query.NumberID == numberID);
            return this.Load(query);
        }
		
		/// <summary>
		/// Passes the key as the single parameter NumberID to the procedure named by
		/// es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid numberID)
		{
			esParameters parms = new esParameters();
			parms.Add("NumberID", numberID);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

		[DataMember(EmitDefaultValue=false)]
		public virtual System.Guid? NumberID
		{
			get
			{
				return this.GetSystemGuid(NextNumbersMetadata.ColumnNames.NumberID);
			}
			
			set
			{
				// The change event is raised only when the Set call reports that the stored value
				// changed.
				if(this.SetSystemGuid(NextNumbersMetadata.ColumnNames.NumberID, value))
				{
					this.OnPropertyChanged(NextNumbersMetadata.PropertyNames.NumberID);
				}
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual System.String SequenceKey
		{
			get
			{
				return this.GetSystemString(NextNumbersMetadata.ColumnNames.SequenceKey);
			}
			
			set
			{
				// Length is checked against the column's CharacterMaxLength from metadata before
				// anything is stored, and null skips the check. With a limit of 10, an
				// 11-character value throws and the old value stays in place.
				if(value != null && value.Length > Meta.Columns[NextNumbersMetadata.ColumnNames.SequenceKey].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", NextNumbersMetadata.ColumnNames.SequenceKey, Meta.Columns[NextNumbersMetadata.ColumnNames.SequenceKey].CharacterMaxLength));
				}
				
				if(this.SetSystemString(NextNumbersMetadata.ColumnNames.SequenceKey, value))
				{
					this.OnPropertyChanged(NextNumbersMetadata.PropertyNames.SequenceKey);
				}
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual System.Int64? NextNumber
		{
			get
			{
				return this.GetSystemInt64(NextNumbersMetadata.ColumnNames.NextNumber);
			}
			
			set
			{
				if(this.SetSystemInt64(NextNumbersMetadata.ColumnNames.NextNumber, value))
				{
					this.OnPropertyChanged(NextNumbersMetadata.PropertyNames.NextNumber);
				}
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Alpha
		{
			get
			{
				return this.GetSystemString(NextNumbersMetadata.ColumnNames.Alpha);
			}
			
			set
			{
				// Same length rule as SequenceKey, using the Alpha column's own limit.
				if(value != null && value.Length > Meta.Columns[NextNumbersMetadata.ColumnNames.Alpha].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", NextNumbersMetadata.ColumnNames.Alpha, Meta.Columns[NextNumbersMetadata.ColumnNames.Alpha].CharacterMaxLength));
				}
				
				if(this.SetSystemString(NextNumbersMetadata.ColumnNames.Alpha, value))
				{
					this.OnPropertyChanged(NextNumbersMetadata.PropertyNames.Alpha);
				}
			}
		}

		[DataMember(EmitDefaultValue=false)]
		public virtual System.String Context
		{
			get
			{
				return this.GetSystemString(NextNumbersMetadata.ColumnNames.Context);
			}
			
			set
			{
				// Same length rule, using the Context column's own limit.
				if(value != null && value.Length > Meta.Columns[NextNumbersMetadata.ColumnNames.Context].CharacterMaxLength)
				{
					throw new System.ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", NextNumbersMetadata.ColumnNames.Context, Meta.Columns[NextNumbersMetadata.ColumnNames.Context].CharacterMaxLength));
				}
				
				if(this.SetSystemString(NextNumbersMetadata.ColumnNames.Context, value))
				{
					this.OnPropertyChanged(NextNumbersMetadata.PropertyNames.Context);
				}
			}
		}

		#endregion
		
		#region SetProperties

		/// <summary>
		/// Applies each key in turn through SetProperty. An unknown name throws, and any keys
		/// already processed stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names known as entity properties are handled first. Names that exist only as columns
			// of the loaded data fall through to SetColumn, and any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Text and null go through the esStrings converters, so "" clears a column and
				// "42" becomes 42 for NextNumber.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "NumberID": this.str().NumberID = (string)value; break;
						case "SequenceKey": this.str().SequenceKey = (string)value; break;
						case "NextNumber": this.str().NextNumber = (string)value; break;
						case "Alpha": this.str().Alpha = (string)value; break;
						case "Context": this.str().Context = (string)value; break;
					}
				}
				else
				{
					// Non-text values are assigned directly only for the two non-string columns:
					// NumberID as a Guid and NextNumber as an Int64.
					switch (name)
					{
						case "NumberID":
							if (value == null || value is System.Guid)
								this.NumberID = (System.Guid?)value;
							this.OnPropertyChanged(NextNumbersMetadata.PropertyNames.NumberID);
							break;

						case "NextNumber":
							if (value == null || value is System.Int64)
								this.NextNumber = (System.Int64?)value;
							this.OnPropertyChanged(NextNumbersMetadata.PropertyNames.NextNumber);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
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
		/// The view is created on the first call and then cached. Its field is not serialized, so a
		/// deserialized entity builds a new view on demand.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			
			return esstrings;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text view over the entity. Getters return "" for null. Setters turn null or "" into null
		/// and otherwise convert and assign through the typed properties, so length checks and
		/// change events still apply.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esNextNumbers entity)
			{
				this.entity = entity;
			}
			
			public System.String NumberID
			{
				get
				{
					System.Guid? data = entity.NumberID;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.NumberID = null;
					}
					else
					{
						// Throws FormatException when the text is not a Guid.
						entity.NumberID = new System.Guid(value);
					}
				}
			}
			
			public System.String SequenceKey
			{
				get
				{
					System.String data = entity.SequenceKey;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.SequenceKey = null;
					}
					else
					{
						entity.SequenceKey = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String NextNumber
			{
				get
				{
					System.Int64? data = entity.NextNumber;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.NextNumber = null;
					}
					else
					{
						// Convert.ToInt64 throws FormatException for non-numeric text and
						// OverflowException for values outside the Int64 range.
						entity.NextNumber = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String Alpha
			{
				get
				{
					System.String data = entity.Alpha;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.Alpha = null;
					}
					else
					{
						entity.Alpha = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String Context
			{
				get
				{
					System.String data = entity.Context;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.Context = null;
					}
					else
					{
						entity.Context = System.Convert.ToString(value);
					}
				}
			}
			

			private esNextNumbers entity;
		}
		#endregion
	
		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return NextNumbersMetadata.Meta();
			}
		}

		/// <summary>
		/// Created and initialized on first access; later calls return the same query object.
		/// </summary>
		public NextNumbersQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new NextNumbersQuery();
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces any stored query with the caller's, wires it to this entity, then loads it.
		/// After this, Query returns that same object.
		/// </summary>
		public bool Load(NextNumbersQuery query)
		{
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// OnLoadDelegate sends loaded rows back to this entity through OnQueryLoaded. The entity's
		/// connection is copied only when the query has none, so a connection the caller already
		/// set is kept.
		/// </summary>
		protected void InitQuery(NextNumbersQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		/// <summary>
		/// Excluded from data-contract serialization.
		/// </summary>
		[IgnoreDataMember]
		private NextNumbersQuery query;		
	}
}
