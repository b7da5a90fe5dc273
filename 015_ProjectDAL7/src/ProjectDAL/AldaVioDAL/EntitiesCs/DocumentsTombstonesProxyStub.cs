using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "DocumentsTombstonesProxyStub")]
    public class DocumentsTombstonesProxyStub
    {
		/// <summary>
        /// This constructor is used by the Serialization Deserialization Engine.
		/// </summary>
		public DocumentsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new DocumentsTombstones();
		}
		
		/// <summary>
		/// This constructor wraps a real DocumentsTombstones entity.
		/// </summary>
		public DocumentsTombstonesProxyStub(DocumentsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// This constructor wraps a real DocumentsTombstones entity and allows you to 
		/// set this Proxy to write back dirtycolumns only.
		/// </summary>
		public DocumentsTombstonesProxyStub(DocumentsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Extra Columns added by the user are exposed as a dictionary when you use this property.
		/// </summary>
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

		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> dict = this.Entity.GetExtraColumns();
				DictionaryEntry[] arr = new DictionaryEntry[dict.Count];				
				int i = 0;
				foreach (KeyValuePair<string, object> kvp in dict)
				{
					DictionaryEntry de = new DictionaryEntry();
					de.Key = kvp.Key;
					de.Value = kvp.Value;
					arr[i] = de;
					i++;
				}
				return arr;
			}
			
			set
			{
				Dictionary<string, object> dict = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					dict.Add((string)value[i].Key, value[i].Value);
				}
				
				this.Entity.SetExtraColumns(dict);
			}
		}

		/// <summary>
		/// Return the type of the current entity. This method is used by the XmlSerialization Engine.
		/// </summary>
		/// <returns>System.Type</returns>
		public Type GetEntityType()
		{
			return typeof(DocumentsTombstones);
		}

        /// <summary>
        /// Utility function used to check if we should include the current column
        /// during a Save operation.
        /// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
					{
						include = true;
					}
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

        /// <summary>
        /// Implicitly converts the DocumentsTombstonesProxyStub to a DocumentsTombstones
        /// </summary>
        /// <returns>A DocumentsTombstones type that represents the DocumentsTombstones</returns>
        public static implicit operator DocumentsTombstones(DocumentsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		#region ForSerializerOnly !!! DON'T USE !!!
		
		public Guid? Id
		{
			get
			{
				return Entity.es.IsDeleted ? (System.Guid?)Entity.GetOriginalColumnValue("ID") : Entity.Id;
			}
			
			set
			{
				Entity.Id = value;
			}
		}
		
		public Guid? DeletedPK
		{
			get
			{
				return IncludeColumn("DeletedPK") ? Entity.DeletedPK : (System.Guid?)null;
			}
			
			set
			{
				Entity.DeletedPK = value;
			}
		}
		
		public DateTime? DeletedDate
		{
			get
			{
				return IncludeColumn("DeletedDate") ? Entity.DeletedDate : (System.DateTime?)null;
			}
			
			set
			{
				Entity.DeletedDate = value;
			}
		}
	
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
		
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				switch (value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;
					
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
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
				return this.Entity.es.ModifiedColumns;
			}
			
			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}
		#endregion
	
		#region entity This is used with normal .NET Serialization
		[XmlIgnore]
		[NonSerialized]
		[CLSCompliant(false)]
		public DocumentsTombstones entity;
		
		[XmlIgnore]
		[NonSerialized]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		[XmlIgnore]
		[NonSerialized]
		protected bool dirtyColumnsOnly;
		
		[XmlIgnore]
        public DocumentsTombstones Entity
		{
			get
			{
				if (entity == null)
				{
                    this.theEntity = this.entity = new DocumentsTombstones();
				}
				
				return entity;
			}
			set
			{
				theEntity = entity = value;
			}
		}
		#endregion
    }
}
