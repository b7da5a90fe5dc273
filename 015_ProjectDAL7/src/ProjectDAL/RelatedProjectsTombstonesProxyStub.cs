using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "RelatedProjectsTombstonesProxyStub")]
public class RelatedProjectsTombstonesProxyStub
{
	#region Constructors
	public RelatedProjectsTombstonesProxyStub()
	{
		this.theEntity = this.entity = new RelatedProjectsTombstones();
	}
	public RelatedProjectsTombstonesProxyStub(RelatedProjectsTombstones obj)
	{
		this.theEntity = this.entity = obj;
	}
	public RelatedProjectsTombstonesProxyStub(RelatedProjectsTombstones obj, bool dirtyColumnsOnly)
	{
		this.theEntity = this.entity = obj;
		this.dirtyColumnsOnly = dirtyColumnsOnly;
	}

		#endregion Constructors

        #region Implicit Conversion Operators
        public static implicit operator RelatedProjectsTombstones(
    RelatedProjectsTombstonesProxyStub entity)
        {
            return entity.Entity;
        }

		/// <summary>
		/// Used internally by EntitySpaces.
		/// </summary>
		/// <returns>The associated Type.</returns>
		public Type GetEntityType()
		{
			return typeof(RelatedProjectsTombstones);
		}
        #endregion

        [NonSerialized, XmlIgnore, CLSCompliant(false)]
        public RelatedProjectsTombstones entity;
        
		#region Entity Properties

		public System.Nullable<System.Guid> Id 
		{ 
			get
			{
				if(this.Entity.es.IsDeleted)
				{
					return (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("ID");
				}
				else
				{
					return this.Entity.Id; 
				}
			}
			set { this.Entity.Id = value; }
		}

		public System.Nullable<System.Guid> DeletedPK 
		{ 
			get
			{
				if(IncludeColumn("DeletedPK"))
				{
					return this.Entity.DeletedPK; 
				}
				else
				{
					return null;
				}
			}
			set
			{
				this.Entity.DeletedPK = value;
			}
			
		}

		public System.Nullable<System.DateTime> DeletedDate 
		{ 
			get
			{
				if(IncludeColumn("DeletedDate"))
				{
					return this.Entity.DeletedDate; 
				}
				else
				{
					return null;
				}
			}
			set
			{
				this.Entity.DeletedDate = value;
			}
			
		}

	
		#endregion
		public string esRowState { 
			get
			{
				return this.TheRowState;
			}
			set
			{
				this.TheRowState = value;
			}
		}

		#region Helper Properties

		/// <summary>
		/// Used internally by EntitySpaces.
		/// Provides easy access to the underlying ModifiedColumns for this entity.
		/// </summary>
		public List<String> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}

		/// <summary>
		/// Used internally by EntitySpaces.
		/// Provides easy access to the underlying ShadowColumn container on the entity.
		/// Allows for "extra" columns returned from SP's or custom query to be dragged
		/// along for the ride on this proxy class.
		/// </summary>
		[XmlIgnore]
		public Dictionary<String, Object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}

		/// <summary>
		/// Used internally by EntitySpaces.
		/// Provides easy access to the underlying ExtraColumn, visible serialization compatible
		/// container on the entity.
		/// </summary>
		[XmlArray("_x_ExtraColumns"), XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<String, Object> col = this.Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] extraCols = new System.Collections.DictionaryEntry[col.Count];
				int index = 0;
				foreach (KeyValuePair<String, Object> pair in col)
				{
					System.Collections.DictionaryEntry dict = new System.Collections.DictionaryEntry();
					dict.Key = pair.Key;
					dict.Value = pair.Value;
					extraCols[index] = dict;
					index++;
				}
				return extraCols;
			}
			set
			{
				Dictionary<String, Object> extraCols = new Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{
					extraCols.Add((String)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(extraCols);
			}
		}

		/// <summary>
		/// Used internally by EntitySpaces.
		/// Allows for a pointer to the real reference of any entity that uses
		/// this proxy class.
		/// Very important that it is marked as XmlIgnore.
		/// </summary>
		[XmlIgnore]
		public RelatedProjectsTombstones Entity
		{
			get
			{
				if (this.entity == null)
					this.theEntity = this.entity = new RelatedProjectsTombstones();
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}

		/// <summary>
		/// Used internally by EntitySpaces.
		/// Allows for an Entity to be lazy loaded with this stub.
		/// Very important that it is marked as NonSerialized.
		/// </summary>
		[NonSerialized, XmlIgnore, CLSCompliant(false)]
		protected esEntity theEntity = null;
		/// <summary>
		/// TheRowState is used internally by EntitySpaces.SaveSurrogate (de-serialization code) to persist
		/// the state of the entity.  For client-side code generation this member will always be returned as
		/// Unchanged, because client side code generation does not have the capability to automatically persist
		/// de-serialized entites on the server.
		/// </summary>
		protected string TheRowState
		{
			get { return this.theEntity.es.RowState.ToString(); }
			set
			{
				switch(value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;

					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;

					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;
						break;

					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;
						break;
				}
			}
		}

		/// <summary>
		/// Used internally by EntitySpaces.
		/// Allows for easy checking to see which columns should be serialized.
		/// Very Important for columns that are nullable and could be NULL in the
		/// database.
		/// </summary>
		/// <param name="columnName">The column to check for existence.</param>
		/// <returns>True if the column should be serialized.</returns>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
					include = true;
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
					include = true;
			}

			return include;
		}

		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly;


#endregion
}
}
