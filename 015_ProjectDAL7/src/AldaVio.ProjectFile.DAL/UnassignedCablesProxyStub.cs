using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlType(TypeName="UnassignedCablesProxyStub")]
	public class UnassignedCablesProxyStub
	{
		
		#region EntitySpaces Specific

		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized()]
		[CLSCompliant(false)]
        public UnassignedCables entity; 

		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized()]
		[CLSCompliant(false)]
		protected esEntity theEntity;

		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized()]
		protected bool dirtyColumnsOnly;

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
					case "Unchanged": theEntity.AcceptChanges(); break;
					case "Added": theEntity.AcceptChanges(); theEntity.es.RowState = esDataRowState.Added; break;
					case "Modified": theEntity.AcceptChanges(); theEntity.es.RowState = esDataRowState.Modified; break;
					case "Deleted": theEntity.AcceptChanges(); theEntity.MarkAsDeleted(); break;
				}
			}
		}
		
		public UnassignedCablesProxyStub()
		{
			theEntity = this.entity = new UnassignedCables();
		}

		public UnassignedCablesProxyStub(UnassignedCables obj)
		{
			theEntity = this.entity = obj;
		}

		public UnassignedCablesProxyStub(UnassignedCables obj, bool dirtyColumnsOnly)
		{
			theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public static implicit operator UnassignedCables(UnassignedCablesProxyStub entity)
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(UnassignedCables);
		}
		#endregion
	
		#region Public Properties
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.CableGUID.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.Nullable<Guid> CableGUID
		{
			get
			{
				if(Entity.es.IsDeleted)
				{
					return (System.Nullable<Guid>)Entity.GetOriginalColumnValue("CableGUID");
				}				
			
				return Entity.CableGUID;
			}
			
			set	{ Entity.CableGUID = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.FKDrawing.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.Nullable<Guid> FKDrawing
		{
			get
			{
				if(this.IncludeColumn("FKDrawing"))
					return Entity.FKDrawing;
				else
					return null;
			}
			
			set	{ Entity.FKDrawing = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.Handle.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String Handle
		{
			get
			{
				if(this.IncludeColumn("Handle"))
					return Entity.Handle;
				else
					return null;
			}
			
			set	{ Entity.Handle = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.SRCSys.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String SRCSys
		{
			get
			{
				if(this.IncludeColumn("SRCSys"))
					return Entity.SRCSys;
				else
					return null;
			}
			
			set	{ Entity.SRCSys = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.DestSys.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String DestSys
		{
			get
			{
				if(this.IncludeColumn("DestSys"))
					return Entity.DestSys;
				else
					return null;
			}
			
			set	{ Entity.DestSys = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.SRCPin.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String SRCPin
		{
			get
			{
				if(this.IncludeColumn("SRCPin"))
					return Entity.SRCPin;
				else
					return null;
			}
			
			set	{ Entity.SRCPin = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.DestPin.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String DestPin
		{
			get
			{
				if(this.IncludeColumn("DestPin"))
					return Entity.DestPin;
				else
					return null;
			}
			
			set	{ Entity.DestPin = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.SRCConn.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String SRCConn
		{
			get
			{
				if(this.IncludeColumn("SRCConn"))
					return Entity.SRCConn;
				else
					return null;
			}
			
			set	{ Entity.SRCConn = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.DestConn.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String DestConn
		{
			get
			{
				if(this.IncludeColumn("DestConn"))
					return Entity.DestConn;
				else
					return null;
			}
			
			set	{ Entity.DestConn = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.SignalType.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String SignalType
		{
			get
			{
				if(this.IncludeColumn("SignalType"))
					return Entity.SignalType;
				else
					return null;
			}
			
			set	{ Entity.SignalType = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.ProjectRevision.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String ProjectRevision
		{
			get
			{
				if(this.IncludeColumn("ProjectRevision"))
					return Entity.ProjectRevision;
				else
					return null;
			}
			
			set	{ Entity.ProjectRevision = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.CreatedBy.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String CreatedBy
		{
			get
			{
				if(this.IncludeColumn("CreatedBy"))
					return Entity.CreatedBy;
				else
					return null;
			}
			
			set	{ Entity.CreatedBy = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.CreatedOn.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.Nullable<System.DateTime> CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return Entity.CreatedOn;
				else
					return null;
			}
			
			set	{ Entity.CreatedOn = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.ModifiedOn.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return Entity.ModifiedOn;
				else
					return null;
			}
			
			set	{ Entity.ModifiedOn = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.SrcSysLoc.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String SrcSysLoc
		{
			get
			{
				if(this.IncludeColumn("SrcSysLoc"))
					return Entity.SrcSysLoc;
				else
					return null;
			}
			
			set	{ Entity.SrcSysLoc = value; }
		}		
		
		/// <summary>		
		/// This method is a member of the EntitSpaces proxy-stub implementation.
		/// Maps to UnassignedCables.DestSysLoc.
		/// </summary>
		/// <value>This property does not directly access the database.</value>
		public System.String DestSysLoc
		{
			get
			{
				if(this.IncludeColumn("DestSysLoc"))
					return Entity.DestSysLoc;
				else
					return null;
			}
			
			set	{ Entity.DestSysLoc = value; }
		}		
		
		public string esRowState
		{
			get { return TheRowState; }
			set { TheRowState = value; }
		}
		
		[System.Xml.Serialization.XmlIgnore]
        public System.Collections.Generic.Dictionary<string, object> esExtraColumns
        {
            get
            {
                return Entity.GetExtraColumns();
            }
            set
            {
                Entity.SetExtraColumns(value);
            }
        }

        [XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
                System.Collections.Generic.Dictionary<string, object> extraColumns = Entity.GetExtraColumns();
                System.Collections.DictionaryEntry[] list = new System.Collections.DictionaryEntry[extraColumns.Count];

                int i = 0;
                foreach (KeyValuePair<string, object> pair in extraColumns)
                {
                    System.Collections.DictionaryEntry item = new System.Collections.DictionaryEntry();
                    item.Key = pair.Key;
                    item.Value = pair.Value;
                    list[i] = item;
                    i++;
                }

                return list;
            }
            set
            {
                System.Collections.Generic.Dictionary<string, object> extraColumns = new System.Collections.Generic.Dictionary<string, object>();

                for (int i = 0; i < value.Length; i++)
                {
                    extraColumns.Add((string)value[i].Key, value[i].Value);
                }

                Entity.SetExtraColumns(extraColumns);
            }
        }

		[System.Xml.Serialization.XmlIgnore]
		public UnassignedCables Entity
		{
			get 
			{
				if(this.entity == null)
				{ 
					this.theEntity = this.entity = new UnassignedCables(); 
				}
				
				return this.entity;
			}
			
			set { this.theEntity = this.entity = value; }
		}		
		
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get { return Entity.es.ModifiedColumns; }
			set { Entity.es.ModifiedColumns.AddRange(value); }
		}
		#endregion
		
		#region Private Methods
		
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if (dirtyColumnsOnly)
			{
				if (theEntity.es.ModifiedColumns != null && 
				    theEntity.es.ModifiedColumns.Contains((columnName)))
				{
					include = true; 
				}
			}
			else if (!theEntity.es.IsDeleted)
			{
				include = true;
			}
			
			return include;
		}
		#endregion
	}
}
