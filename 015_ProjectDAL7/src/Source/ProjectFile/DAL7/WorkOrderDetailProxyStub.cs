/*
 * Wraps one WorkOrderDetail entity in a class whose public properties serializers can read and
 * write; every property forwards to the wrapped entity. Data column getters ask IncludeColumn
 * first. A stub built with dirtyColumnsOnly therefore exposes only modified columns, and a deleted
 * entity exposes null for every column except WorkDetGUID, which comes from the original value.
 * esRowState, ModifiedColumns and _x_ExtraColumns carry the row state, the change list and the
 * extra columns, so the receiving side can rebuild the entity's state. The entity reference and
 * the flag are not serialized, and the Entity getter creates an empty WorkOrderDetail when none is
 * held.
 */
using System;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "WorkOrderDetailProxyStub")]
	public class WorkOrderDetailProxyStub
	{
		#region Properties
		/// <summary>
		/// entity and theEntity refer to the same object. Every constructor and the Entity setter
		/// assign both together; theEntity, typed as esEntity, is what TheRowState and
		/// IncludeColumn read.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		public WorkOrderDetail entity;
		
		[NonSerialized]
		[XmlIgnore]
		[System.CLSCompliant(false)]
		protected EntitySpaces.Core.esEntity theEntity;
		
		/// <summary>
		/// Only the two-argument constructor sets this. A deserialized stub has false, so
		/// IncludeColumn then accepts every column of a non-deleted entity.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Gives serializers an empty entity for the property setters to fill.
		/// </summary>
		public WorkOrderDetailProxyStub() 
		{
			theEntity = entity = new WorkOrderDetail();
		}
	
		public WorkOrderDetailProxyStub(WorkOrderDetail obj) 
		{
			theEntity = entity = obj;
		}
		
		public WorkOrderDetailProxyStub(WorkOrderDetail obj, bool dirtyColumnsOnly)
		{
			theEntity = entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}		
		#endregion
		
		#region Operators
		/// <summary>
		/// Returns Entity, which creates an empty entity if none is held.
		/// </summary>
		public static implicit operator WorkOrderDetail(WorkOrderDetailProxyStub entity)
		{
			return entity.Entity;
		}
		#endregion
		
		public System.Type GetEntityType()
		{
			return typeof(WorkOrderDetail);
		}
		
		#region CustomProperties
		/// <summary>
		/// No IncludeColumn check here, so the key is always exposed. For a deleted entity it reads
		/// the original column value, so the key of a deleted row still travels.
		/// </summary>
		public Nullable<System.Guid> WorkDetGUID
		{
			get
			{
				if(Entity.es.IsDeleted)
					return (Nullable<System.Guid>)Entity.GetOriginalColumnValue("WorkDetGUID");
				return Entity.WorkDetGUID;
			}
		
			set
			{
				Entity.WorkDetGUID = value;
			}
		}
		
		/// <summary>
		/// Like every data column getter below, this returns null when IncludeColumn rejects the
		/// column, so null can mean excluded rather than empty. Setters always write to the entity.
		/// </summary>
		public System.String Item
		{
			get
			{
				if(IncludeColumn("Item"))
					return Entity.Item;
				return null;
			}
		
			set
			{
				Entity.Item = value;
			}
		}
		
		public System.String Description
		{
			get
			{
				if(IncludeColumn("Description"))
					return Entity.Description;
				return null;
			}
		
			set
			{
				Entity.Description = value;
			}
		}
		
		public Nullable<System.Guid> CableID
		{
			get
			{
				if(IncludeColumn("CableID"))
					return Entity.CableID;
				return null;
			}
		
			set
			{
				Entity.CableID = value;
			}
		}
		
		public Nullable<System.Guid> SysNameID
		{
			get
			{
				if(IncludeColumn("SysNameID"))
					return Entity.SysNameID;
				return null;
			}
		
			set
			{
				Entity.SysNameID = value;
			}
		}
		
		public Nullable<System.Guid> CktID
		{
			get
			{
				if(IncludeColumn("CktID"))
					return Entity.CktID;
				return null;
			}
		
			set
			{
				Entity.CktID = value;
			}
		}
		
		/// <summary>
		/// The column name checked is "FK_WorkOrder", not the property name, because IncludeColumn
		/// compares against the entity's column names in ModifiedColumns.
		/// </summary>
		public Nullable<System.Guid> FKWorkOrder
		{
			get
			{
				if(IncludeColumn("FK_WorkOrder"))
					return Entity.FKWorkOrder;
				return null;
			}
		
			set
			{
				Entity.FKWorkOrder = value;
			}
		}
		
		public Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				return null;
			}
		
			set
			{
				Entity.CreatedOn = value;
			}
		}
		
		public Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				return null;
			}
		
			set
			{
				Entity.ModifiedOn = value;
			}
		}
		
		public System.String User5
		{
			get
			{
				if(IncludeColumn("User5"))
					return Entity.User5;
				return null;
			}
		
			set
			{
				Entity.User5 = value;
			}
		}
		
		public System.String User6
		{
			get
			{
				if(IncludeColumn("User6"))
					return Entity.User6;
				return null;
			}
		
			set
			{
				Entity.User6 = value;
			}
		}
		
		public System.String User7
		{
			get
			{
				if(IncludeColumn("User7"))
					return Entity.User7;
				return null;
			}
		
			set
			{
				Entity.User7 = value;
			}
		}
		
		public System.String User8
		{
			get
			{
				if(IncludeColumn("User8"))
					return Entity.User8;
				return null;
			}
		
			set
			{
				Entity.User8 = value;
			}
		}
		
		public System.String User9
		{
			get
			{
				if(IncludeColumn("User9"))
					return Entity.User9;
				return null;
			}
		
			set
			{
				Entity.User9 = value;
			}
		}
		
		public System.String User10
		{
			get
			{
				if(IncludeColumn("User10"))
					return Entity.User10;
				return null;
			}
		
			set
			{
				Entity.User10 = value;
			}
		}
		
		public System.String User11
		{
			get
			{
				if(IncludeColumn("User11"))
					return Entity.User11;
				return null;
			}
		
			set
			{
				Entity.User11 = value;
			}
		}
		
		public System.String User12
		{
			get
			{
				if(IncludeColumn("User12"))
					return Entity.User12;
				return null;
			}
		
			set
			{
				Entity.User12 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt1
		{
			get
			{
				if(IncludeColumn("UserInt1"))
					return Entity.UserInt1;
				return null;
			}
		
			set
			{
				Entity.UserInt1 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt2
		{
			get
			{
				if(IncludeColumn("UserInt2"))
					return Entity.UserInt2;
				return null;
			}
		
			set
			{
				Entity.UserInt2 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt3
		{
			get
			{
				if(IncludeColumn("UserInt3"))
					return Entity.UserInt3;
				return null;
			}
		
			set
			{
				Entity.UserInt3 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt4
		{
			get
			{
				if(IncludeColumn("UserInt4"))
					return Entity.UserInt4;
				return null;
			}
		
			set
			{
				Entity.UserInt4 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt5
		{
			get
			{
				if(IncludeColumn("UserInt5"))
					return Entity.UserInt5;
				return null;
			}
		
			set
			{
				Entity.UserInt5 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt6
		{
			get
			{
				if(IncludeColumn("UserInt6"))
					return Entity.UserInt6;
				return null;
			}
		
			set
			{
				Entity.UserInt6 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt7
		{
			get
			{
				if(IncludeColumn("UserInt7"))
					return Entity.UserInt7;
				return null;
			}
		
			set
			{
				Entity.UserInt7 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt8
		{
			get
			{
				if(IncludeColumn("UserInt8"))
					return Entity.UserInt8;
				return null;
			}
		
			set
			{
				Entity.UserInt8 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt9
		{
			get
			{
				if(IncludeColumn("UserInt9"))
					return Entity.UserInt9;
				return null;
			}
		
			set
			{
				Entity.UserInt9 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt10
		{
			get
			{
				if(IncludeColumn("UserInt10"))
					return Entity.UserInt10;
				return null;
			}
		
			set
			{
				Entity.UserInt10 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt11
		{
			get
			{
				if(IncludeColumn("UserInt11"))
					return Entity.UserInt11;
				return null;
			}
		
			set
			{
				Entity.UserInt11 = value;
			}
		}
		
		public Nullable<System.Int32> UserInt12
		{
			get
			{
				if(IncludeColumn("UserInt12"))
					return Entity.UserInt12;
				return null;
			}
		
			set
			{
				Entity.UserInt12 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool1
		{
			get
			{
				if(IncludeColumn("UserBool1"))
					return Entity.UserBool1;
				return null;
			}
		
			set
			{
				Entity.UserBool1 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool2
		{
			get
			{
				if(IncludeColumn("UserBool2"))
					return Entity.UserBool2;
				return null;
			}
		
			set
			{
				Entity.UserBool2 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool3
		{
			get
			{
				if(IncludeColumn("UserBool3"))
					return Entity.UserBool3;
				return null;
			}
		
			set
			{
				Entity.UserBool3 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool4
		{
			get
			{
				if(IncludeColumn("UserBool4"))
					return Entity.UserBool4;
				return null;
			}
		
			set
			{
				Entity.UserBool4 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool5
		{
			get
			{
				if(IncludeColumn("UserBool5"))
					return Entity.UserBool5;
				return null;
			}
		
			set
			{
				Entity.UserBool5 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool6
		{
			get
			{
				if(IncludeColumn("UserBool6"))
					return Entity.UserBool6;
				return null;
			}
		
			set
			{
				Entity.UserBool6 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool7
		{
			get
			{
				if(IncludeColumn("UserBool7"))
					return Entity.UserBool7;
				return null;
			}
		
			set
			{
				Entity.UserBool7 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool8
		{
			get
			{
				if(IncludeColumn("UserBool8"))
					return Entity.UserBool8;
				return null;
			}
		
			set
			{
				Entity.UserBool8 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool9
		{
			get
			{
				if(IncludeColumn("UserBool9"))
					return Entity.UserBool9;
				return null;
			}
		
			set
			{
				Entity.UserBool9 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool10
		{
			get
			{
				if(IncludeColumn("UserBool10"))
					return Entity.UserBool10;
				return null;
			}
		
			set
			{
				Entity.UserBool10 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool11
		{
			get
			{
				if(IncludeColumn("UserBool11"))
					return Entity.UserBool11;
				return null;
			}
		
			set
			{
				Entity.UserBool11 = value;
			}
		}
		
		public Nullable<System.Boolean> UserBool12
		{
			get
			{
				if(IncludeColumn("UserBool12"))
					return Entity.UserBool12;
				return null;
			}
		
			set
			{
				Entity.UserBool12 = value;
			}
		}
		
		/// <summary>
		/// Follows the same inclusion rule as the other columns; an excluded or deleted row yields
		/// null.
		/// </summary>
		public System.Byte[] Image
		{
			get
			{
				if(IncludeColumn("Image"))
					return Entity.Image;
				return null;
			}
		
			set
			{
				Entity.Image = value;
			}
		}
		
		public Nullable<System.Decimal> EstimatedHours
		{
			get
			{
				if(IncludeColumn("EstimatedHours"))
					return Entity.EstimatedHours;
				return null;
			}
		
			set
			{
				Entity.EstimatedHours = value;
			}
		}
		
		public Nullable<System.Decimal> ActualHours
		{
			get
			{
				if(IncludeColumn("ActualHours"))
					return Entity.ActualHours;
				return null;
			}
		
			set
			{
				Entity.ActualHours = value;
			}
		}
		
		public System.String Technician
		{
			get
			{
				if(IncludeColumn("Technician"))
					return Entity.Technician;
				return null;
			}
		
			set
			{
				Entity.Technician = value;
			}
		}
		
		public System.String Narrative
		{
			get
			{
				if(IncludeColumn("Narrative"))
					return Entity.Narrative;
				return null;
			}
		
			set
			{
				Entity.Narrative = value;
			}
		}		
		
		/// <summary>
		/// Carries the row state as text, such as "Added", so it can be serialized; see
		/// TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return TheRowState; }		
			set { TheRowState = value; }
		}
		#endregion
		
		#region EntitySpaces Custom
		/// <summary>
		/// The getter returns the entity's own list. The setter appends to that list instead of
		/// replacing it; for example, setting ["Item"] on an entity that already lists "Item"
		/// leaves "Item" in the list twice.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get
			{
				return Entity.es.ModifiedColumns;
			}
			
			set
			{
				Entity.es.ModifiedColumns.AddRange(value);
			}
		}		
					
		/// <summary>
		/// Kept out of XML; _x_ExtraColumns carries the same data as an array because XmlSerializer
		/// cannot handle a Dictionary.
		/// </summary>
		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string,object> esExtraColumns
		{
			get { return Entity.GetExtraColumns();	}
			set { Entity.SetExtraColumns( value ); }
		}
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				// Copies each pair into a DictionaryEntry in the dictionary's enumeration order;
				// an empty dictionary gives an empty array.
				System.Collections.Generic.Dictionary<string,object> extraColumns = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] columns = new System.Collections.DictionaryEntry[ extraColumns.Count ];
				
				int index = 0;
				
				foreach( System.Collections.Generic.KeyValuePair<string,object> column in extraColumns )
				{
					System.Collections.DictionaryEntry item = new System.Collections.DictionaryEntry();
					item.Key = column.Key;
					item.Value = column.Value;
					
					columns[ index ] = item;
					index += 1;
				}
					
				return columns;
			}
			
			set
			{
				// Builds a new dictionary, then hands it to the entity. Duplicate keys throw
				// ArgumentException, and a key that is not a string throws InvalidCastException.
				System.Collections.Generic.Dictionary<string,object> extraColumns = new System.Collections.Generic.Dictionary<string,object>();
				
				for( int i = 0; i < value.Length; i += 1 )
				{
					extraColumns.Add( ( string )value[i].Key, value[i].Value );
				}
				
				this.Entity.SetExtraColumns( extraColumns );
			}
		}
			
		[XmlIgnore]
		public WorkOrderDetail Entity
		{
			// Creates an empty WorkOrderDetail when none is held and keeps theEntity in step with
			// it.
			get
			{
				if(entity == null)
				{
					theEntity = entity = new WorkOrderDetail();
				}
					
				return entity; 
			}
		
			set
			{
				theEntity = entity = value; 
			}		
		}

		
		protected string TheRowState
		{
			get
			{
				// Returns the enum name of the entity's current row state.
				return theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each recognized state first calls AcceptChanges, then applies the named state:
				// Added and Modified are set directly, and Deleted goes through MarkAsDeleted. Any
				// other string leaves the entity untouched.
				switch(value)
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
		/// With dirtyColumnsOnly, a column is included only when it appears in ModifiedColumns,
		/// even on a deleted entity. Otherwise every column is included unless the entity is
		/// deleted. For example, with the flag set and ModifiedColumns holding ["Item"], Item
		/// returns its value and Description returns null.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;
			if (dirtyColumnsOnly)
			{
				if (theEntity.es.ModifiedColumns != null && theEntity.es.ModifiedColumns.Contains(columnName))
					includeColumn = true;
			}
			else if (!theEntity.es.IsDeleted)
			{
				includeColumn = true;
			}
			return includeColumn;
		}
		#endregion
	}
}
