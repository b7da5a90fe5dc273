/*
 * Wraps one WorkOrder entity so it can pass through binary or XML serialization. Each column is a
 * nullable property that reads from and writes to the wrapped entity, and the row state,
 * modified-column list and extra columns are carried as plain values. Most column reads go through
 * IncludeColumn, which drops columns according to the dirtyColumnsOnly flag and the deleted state,
 * so excluded data comes out as null. On the receiving side, the public parameterless constructor
 * creates a fresh WorkOrder. The property setters, esRowState among them, then rebuild its values
 * and state, and Entity or the implicit conversion hands it back.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;

	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "WorkOrderProxyStub")]
	public class WorkOrderProxyStub
	{
		/// <summary>
		/// Every assignment in this class sets entity and theEntity together. theEntity is the
		/// base-typed reference that TheRowState and IncludeColumn use.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public WorkOrder entity;
		
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity;
		
		/// <summary>
		/// This flag is not serialized, so a deserialized stub has it false. IncludeColumn then
		/// accepts every column of an entity that is not deleted.
		/// </summary>
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly;

		/// <summary>
		/// Creates a blank WorkOrder for the serializer to fill through the property setters.
		/// </summary>
		public WorkOrderProxyStub()
		{
			theEntity = entity = new WorkOrder();

		}

		public WorkOrderProxyStub(WorkOrder obj)
		{
			theEntity = entity = obj;
		}

		/// <summary>
		/// WorkOrderCollectionProxyStub calls this with the flag that limits which columns the
		/// getters report.
		/// </summary>
		public WorkOrderProxyStub(WorkOrder obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;				
		}

		/// <summary>
		/// Goes through Entity, so a stub whose entity field is null yields a new empty WorkOrder
		/// rather than null.
		/// </summary>
		public static implicit operator WorkOrder(WorkOrderProxyStub entity)
		{
			return entity.Entity;
		}
	
		public Type GetEntityType()
		{
			return typeof(WorkOrder);
		}


		/// <summary>
		/// IncludeColumn is given the column name FK_ProjectGUID, not the property name. That name
		/// must match the entries in ModifiedColumns for the dirty-columns check to find it.
		/// </summary>
		public System.Nullable<System.Guid> FKProjectGUID
		{
			get
			{
				if (IncludeColumn("FK_ProjectGUID"))
				{
					return Entity.FKProjectGUID;
				}
				else					
					return null;
			}					
			set { Entity.FKProjectGUID =  value; } 					
		}

		/// <summary>
		/// The only column not gated by IncludeColumn, so even a deleted row carries its key. For a
		/// deleted entity the getter reads the original column value instead of the current one.
		/// </summary>
		public System.Nullable<System.Guid> WorkOrderGUID
		{
			get
			{
				if (Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("WorkOrderGUID");
				}
				return Entity.WorkOrderGUID;
			}					
			// The setter writes the current value whatever the row state; only the getter treats
			// deleted rows differently.
			set { Entity.WorkOrderGUID =  value; } 					
		}

		public System.Nullable<System.DateTime> OrderDate
		{
			get
			{
				if (IncludeColumn("OrderDate"))
				{
					return Entity.OrderDate;
				}
				else					
					return null;
			}					
			set { Entity.OrderDate =  value; } 					
		}

		public System.Nullable<System.DateTime> CompletionDate
		{
			get
			{
				if (IncludeColumn("CompletionDate"))
				{
					return Entity.CompletionDate;
				}
				else					
					return null;
			}					
			set { Entity.CompletionDate =  value; } 					
		}

		public System.String Description
		{
			get
			{
				if (IncludeColumn("Description"))
				{
					return Entity.Description;
				}
				else					
					return null;
			}					
			set { Entity.Description =  value; } 					
		}

		public System.String AssignedTo
		{
			get
			{
				if (IncludeColumn("AssignedTo"))
				{
					return Entity.AssignedTo;
				}
				else					
					return null;
			}					
			set { Entity.AssignedTo =  value; } 					
		}

		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if (IncludeColumn("CreatedOn"))
				{
					return Entity.CreatedOn;
				}
				else					
					return null;
			}					
			set { Entity.CreatedOn =  value; } 					
		}

		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if (IncludeColumn("ModifiedOn"))
				{
					return Entity.ModifiedOn;
				}
				else					
					return null;
			}					
			set { Entity.ModifiedOn =  value; } 					
		}

		/// <summary>
		/// User5 to User12, UserInt1 to UserInt12 and UserBool1 to UserBool12 all follow one
		/// pattern: the getter returns null when IncludeColumn rejects the column, and the setter
		/// writes unconditionally. A null here can therefore mean either an empty column or an
		/// excluded one.
		/// </summary>
		public System.String User5
		{
			get
			{
				if (IncludeColumn("User5"))
				{
					return Entity.User5;
				}
				else					
					return null;
			}					
			set { Entity.User5 =  value; } 					
		}

		public System.String User6
		{
			get
			{
				if (IncludeColumn("User6"))
				{
					return Entity.User6;
				}
				else					
					return null;
			}					
			set { Entity.User6 =  value; } 					
		}

		public System.String User7
		{
			get
			{
				if (IncludeColumn("User7"))
				{
					return Entity.User7;
				}
				else					
					return null;
			}					
			set { Entity.User7 =  value; } 					
		}

		public System.String User8
		{
			get
			{
				if (IncludeColumn("User8"))
				{
					return Entity.User8;
				}
				else					
					return null;
			}					
			set { Entity.User8 =  value; } 					
		}

		public System.String User9
		{
			get
			{
				if (IncludeColumn("User9"))
				{
					return Entity.User9;
				}
				else					
					return null;
			}					
			set { Entity.User9 =  value; } 					
		}

		public System.String User10
		{
			get
			{
				if (IncludeColumn("User10"))
				{
					return Entity.User10;
				}
				else					
					return null;
			}					
			set { Entity.User10 =  value; } 					
		}

		public System.String User11
		{
			get
			{
				if (IncludeColumn("User11"))
				{
					return Entity.User11;
				}
				else					
					return null;
			}					
			set { Entity.User11 =  value; } 					
		}

		public System.String User12
		{
			get
			{
				if (IncludeColumn("User12"))
				{
					return Entity.User12;
				}
				else					
					return null;
			}					
			set { Entity.User12 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt1
		{
			get
			{
				if (IncludeColumn("UserInt1"))
				{
					return Entity.UserInt1;
				}
				else					
					return null;
			}					
			set { Entity.UserInt1 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt2
		{
			get
			{
				if (IncludeColumn("UserInt2"))
				{
					return Entity.UserInt2;
				}
				else					
					return null;
			}					
			set { Entity.UserInt2 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt3
		{
			get
			{
				if (IncludeColumn("UserInt3"))
				{
					return Entity.UserInt3;
				}
				else					
					return null;
			}					
			set { Entity.UserInt3 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt4
		{
			get
			{
				if (IncludeColumn("UserInt4"))
				{
					return Entity.UserInt4;
				}
				else					
					return null;
			}					
			set { Entity.UserInt4 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt5
		{
			get
			{
				if (IncludeColumn("UserInt5"))
				{
					return Entity.UserInt5;
				}
				else					
					return null;
			}					
			set { Entity.UserInt5 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt6
		{
			get
			{
				if (IncludeColumn("UserInt6"))
				{
					return Entity.UserInt6;
				}
				else					
					return null;
			}					
			set { Entity.UserInt6 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt7
		{
			get
			{
				if (IncludeColumn("UserInt7"))
				{
					return Entity.UserInt7;
				}
				else					
					return null;
			}					
			set { Entity.UserInt7 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt8
		{
			get
			{
				if (IncludeColumn("UserInt8"))
				{
					return Entity.UserInt8;
				}
				else					
					return null;
			}					
			set { Entity.UserInt8 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt9
		{
			get
			{
				if (IncludeColumn("UserInt9"))
				{
					return Entity.UserInt9;
				}
				else					
					return null;
			}					
			set { Entity.UserInt9 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt10
		{
			get
			{
				if (IncludeColumn("UserInt10"))
				{
					return Entity.UserInt10;
				}
				else					
					return null;
			}					
			set { Entity.UserInt10 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt11
		{
			get
			{
				if (IncludeColumn("UserInt11"))
				{
					return Entity.UserInt11;
				}
				else					
					return null;
			}					
			set { Entity.UserInt11 =  value; } 					
		}

		public System.Nullable<System.Int32> UserInt12
		{
			get
			{
				if (IncludeColumn("UserInt12"))
				{
					return Entity.UserInt12;
				}
				else					
					return null;
			}					
			set { Entity.UserInt12 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool1
		{
			get
			{
				if (IncludeColumn("UserBool1"))
				{
					return Entity.UserBool1;
				}
				else					
					return null;
			}					
			set { Entity.UserBool1 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool2
		{
			get
			{
				if (IncludeColumn("UserBool2"))
				{
					return Entity.UserBool2;
				}
				else					
					return null;
			}					
			set { Entity.UserBool2 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool3
		{
			get
			{
				if (IncludeColumn("UserBool3"))
				{
					return Entity.UserBool3;
				}
				else					
					return null;
			}					
			set { Entity.UserBool3 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool4
		{
			get
			{
				if (IncludeColumn("UserBool4"))
				{
					return Entity.UserBool4;
				}
				else					
					return null;
			}					
			set { Entity.UserBool4 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool5
		{
			get
			{
				if (IncludeColumn("UserBool5"))
				{
					return Entity.UserBool5;
				}
				else					
					return null;
			}					
			set { Entity.UserBool5 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool6
		{
			get
			{
				if (IncludeColumn("UserBool6"))
				{
					return Entity.UserBool6;
				}
				else					
					return null;
			}					
			set { Entity.UserBool6 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool7
		{
			get
			{
				if (IncludeColumn("UserBool7"))
				{
					return Entity.UserBool7;
				}
				else					
					return null;
			}					
			set { Entity.UserBool7 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool8
		{
			get
			{
				if (IncludeColumn("UserBool8"))
				{
					return Entity.UserBool8;
				}
				else					
					return null;
			}					
			set { Entity.UserBool8 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool9
		{
			get
			{
				if (IncludeColumn("UserBool9"))
				{
					return Entity.UserBool9;
				}
				else					
					return null;
			}					
			set { Entity.UserBool9 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool10
		{
			get
			{
				if (IncludeColumn("UserBool10"))
				{
					return Entity.UserBool10;
				}
				else					
					return null;
			}					
			set { Entity.UserBool10 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool11
		{
			get
			{
				if (IncludeColumn("UserBool11"))
				{
					return Entity.UserBool11;
				}
				else					
					return null;
			}					
			set { Entity.UserBool11 =  value; } 					
		}

		public System.Nullable<System.Boolean> UserBool12
		{
			get
			{
				if (IncludeColumn("UserBool12"))
				{
					return Entity.UserBool12;
				}
				else					
					return null;
			}					
			set { Entity.UserBool12 =  value; } 					
		}

		public System.String Narrative
		{
			get
			{
				if (IncludeColumn("Narrative"))
				{
					return Entity.Narrative;
				}
				else					
					return null;
			}					
			set { Entity.Narrative =  value; } 					
		}

		/// <summary>
		/// As with the other gated columns, a null from these Decimal getters can also mean the
		/// column was excluded.
		/// </summary>
		public System.Nullable<System.Decimal> TotalHoursEstimated
		{
			get
			{
				if (IncludeColumn("TotalHoursEstimated"))
				{
					return Entity.TotalHoursEstimated;
				}
				else					
					return null;
			}					
			set { Entity.TotalHoursEstimated =  value; } 					
		}

		public System.Nullable<System.Decimal> TotalHoursActual
		{
			get
			{
				if (IncludeColumn("TotalHoursActual"))
				{
					return Entity.TotalHoursActual;
				}
				else					
					return null;
			}					
			set { Entity.TotalHoursActual =  value; } 					
		}

		/// <summary>
		/// Like FKProjectGUID, this is checked under the column name, FK_Customer.
		/// </summary>
		public System.Nullable<System.Guid> FKCustomer
		{
			get
			{
				if (IncludeColumn("FK_Customer"))
				{
					return Entity.FKCustomer;
				}
				else					
					return null;
			}					
			set { Entity.FKCustomer =  value; } 					
		}

		/// <summary>
		/// Exposes the entity's row state as its enum name so it serializes as text, for example
		/// "Modified". Assigning it runs the reset logic in TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return TheRowState; }					
			set { TheRowState = value; }
		}
		
		/// <summary>
		/// The setter appends to the entity's existing list instead of replacing it, so assigning
		/// the same names twice leaves duplicates.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get { return Entity.es.ModifiedColumns; }
			set { Entity.es.ModifiedColumns.AddRange(value); } 
		}
		
		/// <summary>
		/// Hidden from XML because XmlSerializer cannot handle a Dictionary; _x_ExtraColumns
		/// carries the same data for XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{ 
			get { return Entity.GetExtraColumns(); }
			set { Entity.SetExtraColumns(value); } 
		}
		
		/// <summary>
		/// Converts the extra-columns dictionary to a DictionaryEntry array and back, since
		/// XmlSerializer can handle arrays. For {"Rate": 5}, the getter yields one entry with Key
		/// "Rate" and Value 5.
		/// </summary>
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type = typeof (System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{ 
			get 
			{ 
				// Entries come out in the dictionary's enumeration order, and index fills the
				// array in step with that order.
				System.Collections.Generic.Dictionary<string, object> dict = Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] entries = new System.Collections.DictionaryEntry[dict.Count];
				int index = 0;
				foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in dict)
				{
					System.Collections.DictionaryEntry e = new System.Collections.DictionaryEntry();
					e.Key = kvp.Key;
					e.Value = kvp.Value;
					entries[index] = e;
					++index;
				}
				return entries;
			}
			set
			{
				System.Collections.Generic.Dictionary<string, object> dict = new System.Collections.Generic.Dictionary<string, object>();
				// Keys are cast to string, and Dictionary.Add throws on a repeated key, so two
				// entries with the same name make the assignment fail.
				for (int i = 0; i < value.Length; ++i)  
					dict.Add((string)value[i].Key, value[i].Value);

				Entity.SetExtraColumns(dict);
			}			
		}
		
		/// <summary>
		/// Creates the entity on demand when the field is null, so reads through Entity never
		/// return null. The setter keeps both fields in step.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public WorkOrder Entity
		{
			get
			{
				if(entity == null)
				{
					theEntity = entity = new WorkOrder();
				}
				return entity;
			}
			set { theEntity = entity = value; }			
		}
		
		
		/// <summary>
		/// Reads and writes theEntity directly rather than through Entity, so an entity must
		/// already have been set or created.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}
			set
			{
				// Each case calls AcceptChanges first, so the entity starts from Unchanged before
				// the target state is applied. Deleted is reached through MarkAsDeleted rather
				// than by assigning the state. A name not listed here leaves the entity untouched.
				switch (value)
				{
					case "Unchanged":
						theEntity.AcceptChanges();
						break;
					case "Added":
						theEntity.AcceptChanges();
						theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;
					case "Modified":
						theEntity.AcceptChanges();
						theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;
					case "Deleted":
						theEntity.AcceptChanges();
						theEntity.MarkAsDeleted();
						break;
				}						
			}
		}
		
		/// <summary>
		/// With dirtyColumnsOnly set, a column is included only if it appears in ModifiedColumns,
		/// deleted or not, and a null list includes nothing. Without the flag, every column is
		/// included unless the entity is deleted. For example, with the flag set and
		/// ModifiedColumns holding only "OrderDate", OrderDate returns its value and Description
		/// returns null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;

			if (dirtyColumnsOnly)
			{
				if (theEntity.es.ModifiedColumns != null)
				{
					if (theEntity.es.ModifiedColumns.Contains(columnName))
						includeColumn = true;
				}
			}
			else
			{
				if (!theEntity.es.IsDeleted)
					includeColumn = true;
			}
			
			return includeColumn;
		}
	}
}
