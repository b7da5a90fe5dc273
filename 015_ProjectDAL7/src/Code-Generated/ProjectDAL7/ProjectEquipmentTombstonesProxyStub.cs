using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Provides the serializable feature set of the ProjectEquipmentTombstones class.
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlType(TypeName = "ProjectEquipmentTombstonesProxyStub")]
	public partial class ProjectEquipmentTombstonesProxyStub
	{
		/// <summary>
		/// Gets the data type of the underlying ProjectEquipmentTombstones object.
		/// This type is the returned by <c> ProjectEquipmentTombstonesClientHandler.GetProxyStub() </c>
		/// </summary>
		/// <returns></returns>
		public System.Type GetEntityType()
		{
			return typeof(ProjectEquipmentTombstones);
		}

		/// <summary>
		/// Initializes a new instance of the <c>ProjectEquipmentTombstonesProxyStub</c> class.
		/// Required by the Serialization Engine. Do not use.
		/// </summary>
		public ProjectEquipmentTombstonesProxyStub()
		{
			this.theEntity = this.entity = new ProjectEquipmentTombstones();
		}
		
		/// <summary>
		/// Initializes a new instance of the<c>ProjectEquipmentTombstonesProxyStub</c> class.
		/// </summary>
		/// <param name="obj">The underlying ProjectEquipmentTombstones object.</param>
		public ProjectEquipmentTombstonesProxyStub(ProjectEquipmentTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// Initializes a new instance of the <c>ProjectEquipmentTombstonesProxyStub</c> class.
		/// </summary>
		/// <param name="obj">The underlying ProjectEquipmentTombstones object.</param>
		/// <param name="dirtyColumnsOnly"></param>
		public ProjectEquipmentTombstonesProxyStub(ProjectEquipmentTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Performs an implicit conversion from <c>ProjectEquipmentTombstonesProxyStub</c> to ProjectEquipmentTombstones.
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public static implicit operator ProjectEquipmentTombstones(ProjectEquipmentTombstonesProxyStub entity)
		{
			return entity.Entity;
		}
		
		/// <summary>
		/// ProjectEquipmentTombstonesProxyStub provides a serializable view of the ProjectEquipmentTombstones object.
		/// </summary>
		public System.Guid? Id
		{
			get
			{
				if (this.Entity.es.IsDeleted)
					return (System.Guid?)this.Entity.GetOriginalColumnValue(ProjectEquipmentTombstonesMetadata.ColumnNames.Id);
				
				return this.Entity.Id;
			}
			set { this.Entity.Id = value; }
		}
		
		/// <summary>
		/// ProjectEquipmentTombstonesProxyStub provides a serializable view of the ProjectEquipmentTombstones object.
		/// </summary>
		public System.Guid? DeletedPK
		{
			// for every property (e.g. DeletedPK) first 
			// check to see if the coumns was requested
			// the correct syntax is Entity.Column[x].Name == actual database column name
				// IncludeColumn("DeletedPK") maps to IncludeColumn(ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedPK)
			get
			{
				if(IncludeColumn(ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedPK))
				    return this.Entity.DeletedPK;
				return null;
			}
			set { this.Entity.DeletedPK = value; }
		}
		
		/// <summary>
		/// ProjectEquipmentTombstonesProxyStub provides a serializable view of the ProjectEquipmentTombstones object.
		/// </summary>
		public System.DateTime? DeletedDate
		{
			// for every property (e.g. DeletedDate) first 
			// check to see if the coumns was requested
			// the correct syntax is Entity.Column[x].Name == actual database column name
				// IncludeColumn("DeletedDate") maps to IncludeColumn(ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedDate)
			get
			{
				if(IncludeColumn(ProjectEquipmentTombstonesMetadata.ColumnNames.DeletedDate))
				    return this.Entity.DeletedDate;
				return null;
			}
			set { this.Entity.DeletedDate = value; }
		}
		
		/// <summary>
		/// This property (esRowState) can be used by WCF to set the correspondenting EntitySpaces
		/// RowState value for deserialized ProjectEquipmentTombstonesProxyStub instances. Do not modify.
		/// </summary>
		public string esRowState
		{
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}
		
		// This is required for proper WCF Serialization
		public System.Collections.Generic.List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}
		
		// This is required for proper WCF Serialization
        /// <summary>
		/// Hydrates esExtraColumns by copying key-value pair from
		/// Dictionary<string, object> returned by GetExtraColumns()
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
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
		
		// This is required for proper XML Serialization
        /// <summary>
		/// Hydrates esExtraColumns by copying key-value pair from
		/// Dictionary<string, object> returned by GetExtraColumns()
		/// </summary>
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]	
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
		    get
		    {
				var dict = this.Entity.GetExtraColumns();
		   		System.Collections.DictionaryEntry[] de = new System.Collections.DictionaryEntry[dict.Count];
				int index = 0;
				foreach(var item in dict)
				{
					System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
					entry.Key = item.Key;
					entry.Value = item.Value;
					de[index] = entry;
					index++;
				}
				return de; 
		    }
		    set
		    {
					var dict = new System.Collections.Generic.Dictionary<string,object>();
					for(int i = 0; i < value.Length; i++)
					{
						dict.Add((string)value[i].Key, value[i].Value);
					}
				    this.Entity.SetExtraColumns(dict);
		    }
		}
		
		/// <summary>
		/// Gets / sets the underlying ProjectEquipmentTombstones object.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public ProjectEquipmentTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
				    this.theEntity = this.entity = new ProjectEquipmentTombstones();	
				}

				return this.entity; 
			}
			
			set { this.theEntity = this.entity = value; }
		}
		
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]
		public ProjectEquipmentTombstones entity;
		
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		[System.CLSCompliant(false)]		
		protected esEntity theEntity;
		
		[NonSerialized]
		[System.Xml.Serialization.XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		
		// This function sets the RowState to either Unchanged, Added, Modified, Deleted
		// done this way to prevent WCF from referencing any EntitySpaces assembly.
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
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
				}
			}
		}
		
		// Applies to DataTables only, though can be enabled here for more granular
		// serialiation... what to send is controlled by logic on the Server in each override
		// of ProviderClient's Save() method.
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null)
				{
					if (this.theEntity.es.ModifiedColumns.Contains(columnName))
						include = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
					include = true;
			}
			
			return include;
		}
	}
}
