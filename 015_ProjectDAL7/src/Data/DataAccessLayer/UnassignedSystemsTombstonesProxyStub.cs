using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Serves as a ProxyStub for the UnassignedSystemsTombstones. 
	/// </summary>
	[Serializable]
	[XmlType(TypeName = "UnassignedSystemsTombstonesProxyStub")]
	public class UnassignedSystemsTombstonesProxyStub
	{
		#region Constructors

		public UnassignedSystemsTombstonesProxyStub()
		{
			this.theEntity = this.entity = new UnassignedSystemsTombstones();
		}

		public UnassignedSystemsTombstonesProxyStub(UnassignedSystemsTombstones obj)
		{
			this.theEntity = this.entity = obj;
		}

		public UnassignedSystemsTombstonesProxyStub(UnassignedSystemsTombstones obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		#endregion

		#region ProxyStub Functions

		/// <summary> Performs an implicit conversion of UnassignedSystemsTombstonesProxyStub to UnassignedSystemsTombstones.</summary>
		public static implicit operator UnassignedSystemsTombstones(UnassignedSystemsTombstonesProxyStub entity)
		{
			return entity.Entity;
		}

		/// <summary>Returns the entity type.</summary>
		/// <returns> A System.Type representation of the entity.</returns>
		public Type GetEntityType() { return typeof(UnassignedSystemsTombstones); }

		/// <summary> A reference to the proxied entity.</summary> 
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public UnassignedSystemsTombstones entity;

		/// <summary> A reference to the proxied entity.</summary> 
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		#endregion

		#region Common Columns

		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		#endregion
	
		#region Data Propertie(s)

		#region Id

		/// <summary>
		/// If this is a deleted entity, then return the "Original" primary key value
		/// to enable deserialization of tables where the primary keys have been modified.
		/// </summary>
		public System.Nullable<System.Guid> Id
		{
			get
			{
				if (Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue("ID");
				}

				return Entity.Id;
			}
			set {	Entity.Id = value; }
		}

		#endregion

		#region DeletedPK
		public System.Nullable<System.Guid> DeletedPK
		{
			get
			{
				if (!IncludeColumn("DeletedPK")) return null;
	
				return Entity.DeletedPK;
			}
			set {	Entity.DeletedPK = value; }
		}
		#endregion	

		#region DeletedDate
		public System.Nullable<System.DateTime> DeletedDate
		{
			get
			{
				if (!IncludeColumn("DeletedDate")) return null;
	
				return Entity.DeletedDate;
			}
			set {	Entity.DeletedDate = value; }
		}
		#endregion	
		#endregion
	
		#region Private Methods, Variables and Proxie(s)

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
		
		public System.Collections.Generic.List<string> ModifiedColumns 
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

		[XmlIgnore]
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

		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				System.Collections.Generic.Dictionary<string, object> dict = Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] entries = new System.Collections.DictionaryEntry[dict.Count];
				
				int index = 0;
				foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in dict)
				{
					System.Collections.DictionaryEntry entry = new System.Collections.DictionaryEntry();
					entry.Key   = kvp.Key;
					entry.Value = kvp.Value;
					entries[index] = entry;
					index += 1;
				}
				return entries;
			}
			set
			{
				System.Collections.Generic.Dictionary<string, object> dict = new System.Collections.Generic.Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					dict.Add((string)value[i].Key, value[i].Value);
				}
				Entity.SetExtraColumns(dict);
			}
		}			

		/// <summary> The Entity associated with this ProxyStub </summary>
		[XmlIgnore]
		public UnassignedSystemsTombstones Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new UnassignedSystemsTombstones();
				}	

				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value;
			}
		}
		
		/// <summary> Helper for esRowState property</summary>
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
					case "Unchanged": this.theEntity.AcceptChanges(); break;
					case "Added": this.theEntity.AcceptChanges(); this.theEntity.es.RowState = esDataRowState.Added; break;
					case "Modified": this.theEntity.AcceptChanges(); this.theEntity.es.RowState = esDataRowState.Modified; break;
					case "Deleted": this.theEntity.AcceptChanges(); this.theEntity.MarkAsDeleted(); break;
				}
			}
		}

		/// <summary>
		/// When the DirtyColumnsOnly flag is set, returns true only if the column is modified;
		/// otherwise returns true unless the entity is deleted.
		/// </summary>
		/// <param name="columnName"> The column name to evaluate</param>
		/// <returns> True if we should include the column, False otherwise</returns>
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
				if (!theEntity.es.IsDeleted)
				{
					include = true;
				}
			}

			return include;
		}

		#endregion
    }
}
