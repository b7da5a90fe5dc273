/*
 * Wraps a Rules entity so it can pass through XML serialization. Property setters write straight
 * to the entity, while getters return null for columns that IncludeColumn filters out. Row state
 * travels as text and is restored by resetting the entity with AcceptChanges and then applying the
 * named state. Extra columns are flattened to a DictionaryEntry array. Every constructor and the
 * Entity setter assign entity and theEntity together.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Serialization;
using System.Collections;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("RulesProxyStub")]	
	public class RulesProxyStub
	{
		/// <summary>
		/// Serializers skip both fields; on deserialization the entity is filled through the
		/// property setters instead.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public Rules entity;

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		
		/// <summary>
		/// When true, getters expose only the columns listed in the entity's ModifiedColumns.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		
		public RulesProxyStub()
		{
			theEntity = this.entity = new Rules();
		}
		
		public RulesProxyStub(Rules obj)
		{
			theEntity = this.entity = obj;
		}

		public RulesProxyStub(Rules obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Conversion goes through Entity, so a stub whose entity is null yields a new empty Rules
		/// rather than null.
		/// </summary>
		public static implicit operator Rules(RulesProxyStub entity)
		{
			return entity.Entity;
		}
		
		
		public System.Type GetEntityType()
		{
		    return typeof(Rules);
		}
		
		public System.Nullable<System.Guid> RuleGuid
		{
			get
			{
				// The key is returned even for a deleted row, taken from the original column value
				// so the deleted row can still be identified.
				if (this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue(RulesMetadata.ColumnNames.RuleGuid);
				}
				else
				{
					return Entity.RuleGuid;
				}
			}
			
			set
			{
			    
					Entity.RuleGuid = value;
			}

			
		}
		
		public System.String Context
		{
			get
			{
			    
					// Filtered by IncludeColumn, so null here means either an excluded column or a
					// stored null.
					if (IncludeColumn(RulesMetadata.ColumnNames.Context))
						{ return Entity.Context; }
					else
						{ return null; }
			}
		
			set
			{
			    	Entity.Context = value;
			}

			
		}
		
		public System.Int16? ExecutionOrder
		{
			get
			{
			    
					if (IncludeColumn(RulesMetadata.ColumnNames.ExecutionOrder))
						{ return Entity.ExecutionOrder; }
					else
						{ return null; }
			}
		
			set
			{
			    	Entity.ExecutionOrder = value;
			}

			
		}

		public System.String Expression
		{
			get
			{
			    
					if (IncludeColumn(RulesMetadata.ColumnNames.Expression))
						{ return Entity.Expression; }
					else
						{ return null; }
			}
		
			set
			{
			    	Entity.Expression = value;
			}

			
		}
		
		public System.String Description
		{
			get
			{
			    
					if (IncludeColumn(RulesMetadata.ColumnNames.Description))
						{ return Entity.Description; }
					else
						{ return null; }
			}
		
			set
			{
			    	Entity.Description = value;
			}

			
		}
		
		public System.DateTime? CreatedOn
		{
			get
			{
			    
					if (IncludeColumn(RulesMetadata.ColumnNames.CreatedOn))
						{ return Entity.CreatedOn; }
					else
						{ return null; }
			}
		
			set
			{
			    	Entity.CreatedOn = value;
			}

			
		}
		
		public System.DateTime? ModifiedOn
		{
			get
			{
			    
					if (IncludeColumn(RulesMetadata.ColumnNames.ModifiedOn))
						{ return Entity.ModifiedOn; }
					else
						{ return null; }
			}
		
			set
			{
			    	Entity.ModifiedOn = value;
			}

			
		}

		/// <summary>
		/// Row state as the esDataRowState name, for example "Modified".
		/// </summary>
		public string esRowState
		{
			get { return TheRowState; }
			set { TheRowState = value; }
		}
		
		[XmlIgnore]
		public Rules Entity
		{
			get
			{
				if (this.entity == null)
				{
					theEntity = this.entity = new Rules();
				}
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}

		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return Entity.GetExtraColumns(); }
			set { Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// XmlSerializer cannot serialize a Dictionary, so extra columns travel as a
		/// DictionaryEntry array built in enumeration order.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> ecs = Entity.GetExtraColumns();

				DictionaryEntry[] d = new DictionaryEntry[ecs.Count];

				int i = 0;
				DictionaryEntry de;
				foreach (KeyValuePair<string, object> kp in ecs)
				{
					de = new DictionaryEntry();
					de.Key = kp.Key;
					de.Value = kp.Value;
					d[i] = de;
					i++;
				}

				return d;
			}
			set 
			{
				Dictionary<string, object> ecs = new Dictionary<string, object>();

				// Keys must be unique strings; a duplicate key makes Dictionary.Add throw
				// ArgumentException.
				for (int i = 0; i < value.Length; i++)
				{
					ecs.Add((string)value[i].Key, value[i].Value);
				}

				Entity.SetExtraColumns(ecs);
			}
		}

		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// AcceptChanges runs first to reset the entity, so only the named state remains;
				// "Deleted" accepts the row and then marks it deleted, and an unrecognised string
				// leaves the state untouched.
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

		public List<string> ModifiedColumns
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}
			set
			{
				// Appends to the entity's existing list rather than replacing it.
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}

		/// <summary>
		/// With dirtyColumnsOnly, a column is included only if it is listed as modified, whether or
		/// not the row is deleted; otherwise every column is included unless the row is deleted.
		/// Example: a deleted row without dirtyColumnsOnly serializes only its RuleGuid.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					include = true;
				}
			}

			return include;
		}
	}
}
