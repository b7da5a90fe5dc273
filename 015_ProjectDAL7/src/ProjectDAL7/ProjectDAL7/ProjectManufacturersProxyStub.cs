/*
 * Wraps a ProjectManufacturers entity so it can be serialized for web services. Each column
 * becomes a public property that delegates to the entity, and getters return null for columns that
 * IncludeColumn leaves out. Row state, the modified-column list and extra columns travel as extra
 * serializable members. On the receiving side, the parameterless constructor creates a new entity
 * and the setters write back into it; esRowState restores the row state.
 */
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using AldaVio.ProjectFile.DAL;

/// <summary>
/// This ProxyStub enables a strongly typed entity to be serialized by Microsoft Web Services ASMX Services and WCF Services
/// </summary>
namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [XmlType("ProjectManufacturersProxyStub")]
	public class ProjectManufacturersProxyStub
	{
        /// <summary>
        /// Every assignment in this class sets entity and theEntity together, to the same object.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        [CLSCompliant(false)]
		public ProjectManufacturers entity;

		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;

        /// <summary>
        /// When true, only columns listed in the entity's ModifiedColumns are emitted; the key
        /// property ignores this.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        protected bool dirtyColumnsOnly = false;

		public ProjectManufacturersProxyStub()
		{
			this.theEntity = this.entity = new ProjectManufacturers();
		}

        public ProjectManufacturersProxyStub(ProjectManufacturers obj)
		{
			this.theEntity = this.entity = obj;
		}

        public ProjectManufacturersProxyStub(ProjectManufacturers obj, bool dirtyColumnsOnly)
        {
            this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

        /// <summary>
        /// Returns Entity, which creates an entity if none is set. A null stub throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator ProjectManufacturers(ProjectManufacturersProxyStub entity)
        {
            return entity.Entity;
        }

		public Type GetEntityType()
		{
			return typeof(ProjectManufacturers);
		}

		#region Entity Columns in serailizable class
		
		public System.Nullable<System.Guid> ManuGUID
		{
			// The key is emitted whatever IncludeColumn would say. For a deleted row it is read
			// from the original column value.
			get { return (Entity.es.IsDeleted) ? (System.Nullable<System.Guid>)Entity.GetOriginalColumnValue( "ManuGUID" ) : (System.Nullable<System.Guid>)Entity.ManuGUID; }
			
			set 
			{ 
				Entity.ManuGUID =  value;				
			}
		}

		public System.String ManufacturerID
		{
			get { return (this.IncludeColumn("ManufacturerID")) ? Entity.ManufacturerID : null; }

			set
			{
				Entity.ManufacturerID = value;
			}
		}

		public System.String ManufacturerName
		{
			get { return (this.IncludeColumn("ManufacturerName")) ? Entity.ManufacturerName : null; }

			set
			{
				Entity.ManufacturerName = value;
			}
		}

		public System.Nullable<System.Boolean> DisplayInEquipment
		{
			get { return (this.IncludeColumn("DisplayInEquipment")) ? Entity.DisplayInEquipment : (System.Nullable<System.Boolean>)null; }

			set
			{
				Entity.DisplayInEquipment = value;
			}
		}

		public System.Nullable<System.Boolean> DisplayInCableTypes
		{
			get { return (this.IncludeColumn("DisplayInCableTypes")) ? Entity.DisplayInCableTypes : (System.Nullable<System.Boolean>)null; }

			set
			{
				Entity.DisplayInCableTypes = value;
			}
		}

		public System.String ManfacturerWebSite
		{
			get { return (this.IncludeColumn("ManfacturerWebSite")) ? Entity.ManfacturerWebSite : null; }

			set
			{
				Entity.ManfacturerWebSite = value;
			}
		}

		public System.Byte[] ManufacturerImage
		{
			get { return (this.IncludeColumn("ManufacturerImage")) ? Entity.ManufacturerImage : null; }

			set
			{
				Entity.ManufacturerImage = value;
			}
		}

		public System.String UserAdded
		{
			get { return (this.IncludeColumn("UserAdded")) ? Entity.UserAdded : null; }

			set
			{
				Entity.UserAdded = value;
			}
		}

		public System.Nullable<System.Int32> ModifiedBy
		{
			get { return (this.IncludeColumn("ModifiedBy")) ? Entity.ModifiedBy : (System.Nullable<System.Int32>)null; }

			set
			{
				Entity.ModifiedBy = value;
			}
		}

		public System.Nullable<System.DateTime> ModifiedOn
		{
			get { return (this.IncludeColumn("ModifiedOn")) ? Entity.ModifiedOn : (System.Nullable<System.DateTime>)null; }

			set
			{
				Entity.ModifiedOn = value;
			}
		}

		public System.Nullable<System.DateTime> CreatedOn
		{
			get { return (this.IncludeColumn("CreatedOn")) ? Entity.CreatedOn : (System.Nullable<System.DateTime>)null; }

			set
			{
				Entity.CreatedOn = value;
			}
		}
		

		#endregion

        #region Entity Rows support for Web Services
        /// <summary>
        /// The row state is carried as the text name of the esDataRowState value, for example
        /// "Modified".
        /// </summary>
        public String esRowState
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

		/// <summary>
		/// The setter appends to the entity's list instead of replacing it. A null value makes
		/// AddRange throw ArgumentNullException.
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
        /// Hidden from XML because XmlSerializer cannot handle a Dictionary; _x_ExtraColumns
        /// carries the same data as an array.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> esExtraColumns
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

        [XmlArrayAttribute("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
        public DictionaryEntry[] _x_ExtraColumns
        {
            get
            {
				Dictionary<string, object> srcRows = Entity.GetExtraColumns();

                // The array is filled in the dictionary's enumeration order, one entry per extra
                // column.
                DictionaryEntry[] entries = new DictionaryEntry[srcRows.Count];

                int idx = 0;
                foreach (KeyValuePair<string, object> src in srcRows)
                {
					DictionaryEntry entry = new DictionaryEntry();
					entry.Key = src.Key;
					entry.Value = src.Value;

					entries[idx] = entry;
                    idx++;
                }

                return entries;
            }
            set
            {
                // The dictionary is rebuilt from the entries. A duplicate key throws
                // ArgumentException, and a null key throws ArgumentNullException.
                Dictionary<string, object> srcRows = new Dictionary<string, object>();
				foreach (DictionaryEntry entry in value)
				{
					srcRows.Add((string)entry.Key, entry.Value);
				}

                Entity.SetExtraColumns(srcRows);
            }
        }

        #endregion

		/// <summary>
		/// Creates an empty entity if none is set, so the property getters never see a null entity.
		/// </summary>
		[XmlIgnore]
		public ProjectManufacturers Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new ProjectManufacturers();
				}
				
				return this.entity;
			}

            set
            {
                this.theEntity = this.entity = value;
            }
		}

		/// <summary>
		/// Every recognised state first clears pending changes with AcceptChanges and then
		/// reapplies the state. Any other text, such as "Detached", does nothing.
		/// </summary>
		protected String TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				switch (value)
				{
					// Unchanged needs only AcceptChanges.
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
					case "Deleted":
						//  We must call the .AcceptChanges() and then Mark the row as deleted
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
					// After AcceptChanges the row is Unchanged, so the state is set back to
					// Modified.
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
						break;
					case "Added":
						//  We must call .AcceptChanges() and then manually set RowState to Added
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
						break;
				}
			}
		}

        /// <summary>
        /// With dirtyColumnsOnly true, a column is included only if it is in ModifiedColumns.
        /// Otherwise every column is included unless the row is deleted. For example, a deleted row
        /// with dirtyColumnsOnly false returns null for every column except ManuGUID.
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
