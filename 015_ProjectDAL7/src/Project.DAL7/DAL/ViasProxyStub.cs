/*
 * Serializable wrapper around one Vias entity. Each column getter reads from the wrapped entity,
 * and each setter writes to it. esRowState, ModifiedColumns and the extra-columns array carry
 * change-tracking state across XML serialization. Getters consult IncludeColumn, so a stub made
 * with dirtyColumnsOnly sends only changed columns, and a deleted entity sends only its key. On
 * the receiving side, the parameterless constructor makes an empty Vias for the setters to fill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Xml.Serialization;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{   [Serializable]
	[XmlType("ViasProxyStub")]
	public class ViasProxyStub
	{
		#region Private Constructors
		/// <summary>
		/// The same object is kept in entity (typed Vias) and theEntity (typed esEntity). Every
		/// constructor and the Entity setter assign both together.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public Vias entity;

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		/// <summary>
		/// Not serialized, so a deserialized stub has it false, and IncludeColumn falls back to the
		/// deleted check.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		/// <summary>
		/// Used by deserialization: starts with a new Vias so the setters have a target.
		/// </summary>
		public ViasProxyStub()
		{
			this.entity = new Vias();
			this.theEntity = entity;
		}

		public ViasProxyStub(Vias obj)
		{
			this.entity = obj;
			this.theEntity = entity;
		}

		public ViasProxyStub(Vias obj, bool dirtyColumnsOnly)
		{
			this.entity = obj;
			this.theEntity = entity;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Returns the wrapped entity itself, creating an empty one through Entity if none is set.
		/// </summary>
		static public implicit operator Vias(ViasProxyStub entity)
		{
			return entity.Entity;
		}
		
		#endregion

		#region Type

		public Type GetEntityType()
		{
			return typeof(Vias);
		}


		#endregion
	
		#region Protected Properties
		
		/// <summary>
		/// The getter gives the row state's enum name. The setter first calls AcceptChanges to
		/// clear pending changes, then forces the requested state. 'Deleted' goes through
		/// MarkAsDeleted, and any other string is ignored.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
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
				}
			}
		}
				
		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if it is listed in ModifiedColumns, and
		/// none are when that list is null. Otherwise every column is included unless the entity is
		/// deleted. Example: a deleted entity wrapped with dirtyColumnsOnly false returns null from
		/// every column getter except Viaguid.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;

			if(dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null)
				{
				if(this.theEntity.es.ModifiedColumns.Contains(columnName))
					include = true;
				}
			}
			else
			{
				if (!theEntity.es.IsDeleted)
					include = true;
			}

			return include;
		}
		#endregion

		#region Public Properties	
		public System.Nullable<System.Guid> Viaguid
		{
			get
			{
				// The key bypasses IncludeColumn, so it is always sent. For a deleted entity it
				// reads the original column value by column name instead of the current property.
				return Entity.es.IsDeleted ? ( System.Nullable<System.Guid>)Entity.GetOriginalColumnValue(ViasMetadata.ColumnNames.Viaguid) : Entity.Viaguid;
			}
		
			set	{ Entity.Viaguid = value; }
		}
			

		public System.Nullable<System.Int64> Idx
		{
			get
			{
				// An excluded column comes back as null, which a receiver cannot tell apart from a
				// real null. This pattern repeats in every column property below, while setters
				// always write through.
				if(IncludeColumn(ViasMetadata.ColumnNames.Idx))
					return Entity.Idx;
				else
					return null;
			}
		
			set	{ Entity.Idx = value; }
		}
			

		public System.String Name
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.Name))
					return Entity.Name;
				else
					return null;
			}
		
			set	{ Entity.Name = value; }
		}
			

		public System.String Description
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.Description))
					return Entity.Description;
				else
					return null;
			}
		
			set	{ Entity.Description = value; }
		}
			

		public System.String Type
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.Type))
					return Entity.Type;
				else
					return null;
			}
		
			set	{ Entity.Type = value; }
		}
			

		public System.Nullable<System.Decimal> GPSLat
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.GPSLat))
					return Entity.GPSLat;
				else
					return null;
			}
		
			set	{ Entity.GPSLat = value; }
		}
			

		public System.Nullable<System.Decimal> GPSLon
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.GPSLon))
					return Entity.GPSLon;
				else
					return null;
			}
		
			set	{ Entity.GPSLon = value; }
		}
			

		public System.Nullable<System.Decimal> GPSEl
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.GPSEl))
					return Entity.GPSEl;
				else
					return null;
			}
		
			set	{ Entity.GPSEl = value; }
		}
			

		public System.String Location
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.Location))
					return Entity.Location;
				else
					return null;
			}
		
			set	{ Entity.Location = value; }
		}
			

		public System.String Elevation
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.Elevation))
					return Entity.Elevation;
				else
					return null;
			}
		
			set	{ Entity.Elevation = value; }
		}
			

		public System.String Ports
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.Ports))
					return Entity.Ports;
				else
					return null;
			}
		
			set	{ Entity.Ports = value; }
		}
			

		public System.Nullable<System.Guid> FKCables
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.FKCables))
					return Entity.FKCables;
				else
					return null;
			}
		
			set	{ Entity.FKCables = value; }
		}
			

		public System.Nullable<System.Guid> FKCircuits
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.FKCircuits))
					return Entity.FKCircuits;
				else
					return null;
			}
		
			set	{ Entity.FKCircuits = value; }
		}
			

		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.CreatedOn))
					return Entity.CreatedOn;
				else
					return null;
			}
		
			set	{ Entity.CreatedOn = value; }
		}
			

		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.ModifiedOn))
					return Entity.ModifiedOn;
				else
					return null;
			}
		
			set	{ Entity.ModifiedOn = value; }
		}
			

		public System.String CreatedBy
		{
			get
			{
				if(IncludeColumn(ViasMetadata.ColumnNames.CreatedBy))
					return Entity.CreatedBy;
				else
					return null;
			}
		
			set	{ Entity.CreatedBy = value; }
		}
			
		#endregion

		#region esRowState Property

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
		
		#endregion

		#region ModifiedColumns Property

		public List<String> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// The setter appends to the entity's existing list rather than replacing it, so
			// entries already present stay.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}

		#endregion

		#region ExtraColumns

		/// <summary>
		/// Only works if you've called Query.AddExtraColumns( .. ), and those columns were added to your select items, will not work for esDynamicQuery.
		/// </summary>
		/// <returns></returns>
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
		/// Only works if you've called Query.AddExtraColumns( .. ), and those columns were added to your select items, will not work for esDynamicQuery.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			// Flattens the extra-column dictionary into a DictionaryEntry array, since
			// XmlSerializer cannot handle a Dictionary. The array is sized to the count, and each
			// pair fills one slot in enumeration order.
			get
			{
				Dictionary<string, object> dict = this.Entity.GetExtraColumns();

				DictionaryEntry[] dictEnties = new DictionaryEntry[dict.Count];

				int count = 0;
                DictionaryEntry de;
				foreach(KeyValuePair<string, object> kvp in dict)
				{
                    de = new DictionaryEntry();
                    de.Key = kvp.Key;
                    de.Value = kvp.Value;
                    dictEnties[count] = de;

					count++;
				}

				return dictEnties;
			}
			set
			{
				// Rebuilds the dictionary and hands it to the entity. Each key is cast to string,
				// and a repeated key makes Dictionary.Add throw.
				Dictionary<string, object> dict = new Dictionary<string, object>();

				for (int i = 0; i < value.Length; i++)
				{
					dict.Add((string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(dict);
			}
		}

		#endregion

		#region Entity
		
		[XmlIgnore]
		public Vias Entity
		{
			get	
			{ 
				// Creates an empty Vias lazily. Binary deserialization skips constructors and
				// leaves the non-serialized fields null, so without this the column properties
				// would see a null entity.
				if(this.entity == null)
				{
					this.theEntity = this.entity = new Vias();
				}

				return this.entity;
			}
			
			set { this.theEntity = this.entity = value; }
		}
		#endregion

	}
}
