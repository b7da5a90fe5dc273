/*
 * Holds one row of the SettingsValueEnumsTombstones table: a Guid Id key, a Guid DeletedPK and a
 * DeletedDate timestamp. LoadByPrimaryKey chooses dynamic SQL or a stored procedure, and both
 * paths end in Load, which stores the query, wires it to this entity through InitQuery and runs
 * it. SetProperty routes untyped values either through the esStrings wrapper, which parses text,
 * or through the typed properties. The typed properties read and write the row through the base
 * class column accessors.
 */
#pragma warning disable 1591

namespace AldaVio.ProjectFile.DAL
{
	using System;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.Data.Linq;
	using System.Linq.Expressions;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Encapsulates the 'SettingsValueEnumsTombstones' table
	/// </summary>

	[Serializable]
	[DataContract]
	public abstract class esSettingsValueEnumsTombstones : EntityBase
	{
		[NonSerialized]
		private esStrings esstrings;
		
		[IgnoreDataMember]
		private SettingsValueEnumsTombstonesQuery query;
		
		public esSettingsValueEnumsTombstones()
		{

		}
	
		/// <summary>
		/// Picks the load path from the connection's configured SQL access type; any value other
		/// than DynamicSQL goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid id)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		/// <summary>
		/// Works like the overload above, except that the caller chooses the access type instead of
		/// the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid id)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(id);
			else
				return LoadByPrimaryKeyStoredProcedure(id);
		}

		private bool LoadByPrimaryKeyDynamic(System.Guid id)
		{
            // A fresh query is built on each call, and Load then keeps it as this entity's Query,
            // replacing any earlier one.
            SettingsValueEnumsTombstonesQuery query = new SettingsValueEnumsTombstonesQuery();
			query.Where(query.Id == id);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Guid id)
		{
			esParameters parms = new esParameters();
			// The parameter is named after the property Id, not after the column ID.
			parms.Add("Id",id);
			return Load(esQueryType.ByPrimaryKey, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties
	
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.Guid> Id
		{
			get
			{
				// The property Id maps to the column ID, while the other two properties use their
				// own names as column names.
				return base.GetSystemGuid("ID");
			}
			
			set
			{
				// Listeners are notified only when the base accessor returns true for the
				// assignment.
				if(base.SetSystemGuid("ID", value))
					OnPropertyChanged("Id");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				return base.GetSystemGuid("DeletedPK");
			}
			
			set
			{
				if(base.SetSystemGuid("DeletedPK", value))
					OnPropertyChanged("DeletedPK");
			}
		}
		
		[DataMember(EmitDefaultValue=false)]
		virtual public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				return base.GetSystemDateTime("DeletedDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("DeletedDate", value))
					OnPropertyChanged("DeletedDate");
			}
		}
		#endregion

		#region String Properties

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time through SetProperty, so an unknown name throws after
			// the earlier keys have already been applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names are matched first against the metadata property names, then against other
			// columns the entity holds, and anything else throws.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null or string value goes through esStrings, so an empty string clears the
				// column and other text is parsed; for example, setting DeletedPK to "" makes
				// DeletedPK null.
				if (value == null || value is System.String)
				{
					// Use the string conversion properties
					switch (name)
					{
						case "Id": this.str().Id = (string)value; break;
						case "DeletedPK": this.str().DeletedPK = (string)value; break;
						case "DeletedDate": this.str().DeletedDate = (string)value; break;

						default:
							break;
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						case "Id": if (value == null || value is System.Guid)
								this.Id = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("Id");
							break;
						case "DeletedPK": if (value == null || value is System.Guid)
								this.DeletedPK = (System.Nullable<System.Guid>)value;
							OnPropertyChanged("DeletedPK");
							break;
						case "DeletedDate": if (value == null || value is System.DateTime)
								this.DeletedDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("DeletedDate");
							break;

						default:
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Columns the entity holds that are not mapped properties are stored by name, as
				// given, without conversion.
				this.SetColumn(name, value);		
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Creates the string wrapper on first use and reuses it afterwards; because the field is
		/// not serialized, it is null again after binary deserialization and is rebuilt here.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}			
			return esstrings;
		}
		#endregion

		#region IEnumerable Members

		protected override IMetadata Meta
		{
			get
			{
				return SettingsValueEnumsTombstonesMetadata.Meta();
			}
		}	


		/// <summary>
		/// Built and wired through InitQuery on first read, then returned unchanged until Load
		/// replaces it.
		/// </summary>
		public SettingsValueEnumsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SettingsValueEnumsTombstonesQuery();
					this.InitQuery(this.query);
				}		
				return this.query;
			}
		}		

		public bool Load(SettingsValueEnumsTombstonesQuery query)
		{
			// The given query replaces the stored one, so the Query.Load call below runs this same
			// query and Query returns it afterwards.
			this.query = query;

			this.InitQuery(this.query);
			return Query.Load();
		}
		/// <summary>
		/// Sends load results to OnQueryLoaded and lends the entity's connection only when the
		/// query has none, so a query that already has its own connection keeps it.
		/// </summary>
		protected void InitQuery(SettingsValueEnumsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		

		/// <summary>
		/// Text view of the entity's columns: getters return an empty string for null, and setters
		/// treat null or an empty string as null and parse anything else.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esSettingsValueEnumsTombstones entity)
			{
				this.entity = entity;
			}
			
			public System.String Id
			{
				get
				{
					System.Nullable<System.Guid> data = entity.Id;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Id = null;
					else
					{
						// new Guid throws FormatException on text that is not a Guid, and Id is
						// left unchanged.
						entity.Id = new System.Guid(value);
					}
				}
			}
				
			public System.String DeletedPK
			{
				get
				{
					System.Nullable<System.Guid> data = entity.DeletedPK;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedPK = null;
					else
					{
						entity.DeletedPK = new System.Guid(value);
					}
				}
			}
				
			public System.String DeletedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DeletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DeletedDate = null;
					else
					{
						// Convert.ToDateTime parses with the current culture, and the getter
						// formats with it too, so the text round-trips only under the same
						// culture.
						entity.DeletedDate = System.Convert.ToDateTime(value);
					}
				}
			}
			

			private esSettingsValueEnumsTombstones entity;
		}
	}
	
}
