/*
 * Wraps one RelatedProjects entity so it can be serialized with XmlSerializer or as a binary
 * [Serializable] object. It exposes each column as a property whose getter returns null when
 * IncludeColumn rejects that column, so unchanged or deleted values can be left out. It also
 * carries the row state, the modified column names and the extra columns, so the receiving side
 * can rebuild the entity's change tracking through the setters. Both entity fields point to the
 * same object. The Entity property creates an empty entity when none is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable()]
	[XmlType(TypeName = @"RelatedProjectsProxyStub")]
	public class RelatedProjectsProxyStub
	{
		/// <summary>
		/// Holds the same object as theEntity, typed as RelatedProjects so the column properties
		/// can reach it; every constructor and the Entity setter assign both together.
		/// </summary>
		[System.NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public RelatedProjects entity = null;

		/// <summary>
		/// The same entity as its esEntity base type, used by TheRowState and IncludeColumn for row
		/// state and modified-column checks.
		/// </summary>
		[System.NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity = null;

		/// <summary>
		/// When true, IncludeColumn passes only the columns listed in ModifiedColumns. When false,
		/// it passes every column unless the entity is deleted.
		/// </summary>
		[System.NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly = false;
		
		public RelatedProjectsProxyStub() 
		{            
			this.theEntity = this.entity = new RelatedProjects();
		}

		public RelatedProjectsProxyStub(RelatedProjects obj) 
		{            
			this.theEntity = this.entity = obj;
		}

		public RelatedProjectsProxyStub(RelatedProjects obj, bool dirtyColumnsOnly) 
		{            
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		public static implicit operator RelatedProjects(RelatedProjectsProxyStub entity) 
		{
			return entity.Entity;
		}

		public Type GetEntityType()
		{
			return typeof(RelatedProjects);
		}

		
		public System.Guid? RelatedProjGUID
		{
			get
			{   
				// This key column skips IncludeColumn, so it is sent even for deleted rows. For
				// those rows it reads the original value, so the receiver can still identify the
				// row being deleted.
				if(this.Entity.es.IsDeleted)
					return ( System.Guid? )this.Entity.GetOriginalColumnValue("RelatedProjGUID");
				else
					return this.Entity.RelatedProjGUID;
			}
			set
			{
				this.Entity.RelatedProjGUID = value;
			}
		}
		
		public System.String ProjectName
		{
			get
			{
				// Same pattern for each column below: with dirtyColumnsOnly true and
				// ModifiedColumns holding only "Path", this getter returns null while Path returns
				// its value.
				if(this.IncludeColumn("ProjectName"))
					return this.Entity.ProjectName;
				else
					return null;

			}
			set
			{
				this.Entity.ProjectName = value;
			}
		}
		
		public System.String ProjectDescription
		{
			get
			{
				if(this.IncludeColumn("ProjectDescription"))
					return this.Entity.ProjectDescription;
				else
					return null;

			}
			set
			{
				this.Entity.ProjectDescription = value;
			}
		}
		
		public System.Boolean? ProjectConnectionMode
		{
			get
			{
				if(this.IncludeColumn("ProjectConnectionMode"))
					return this.Entity.ProjectConnectionMode;
				else
					return null;

			}
			set
			{
				this.Entity.ProjectConnectionMode = value;
			}
		}
		
		public System.String Path
		{
			get
			{
				if(this.IncludeColumn("Path"))
					return this.Entity.Path;
				else
					return null;

			}
			set
			{
				this.Entity.Path = value;
			}
		}
		
		public System.String ConnectionString
		{
			get
			{
				if(this.IncludeColumn("ConnectionString"))
					return this.Entity.ConnectionString;
				else
					return null;

			}
			set
			{
				this.Entity.ConnectionString = value;
			}
		}
		
		public System.String Host
		{
			get
			{
				if(this.IncludeColumn("Host"))
					return this.Entity.Host;
				else
					return null;

			}
			set
			{
				this.Entity.Host = value;
			}
		}
		
		public System.String User
		{
			get
			{
				if(this.IncludeColumn("User"))
					return this.Entity.User;
				else
					return null;

			}
			set
			{
				this.Entity.User = value;
			}
		}
		
		public System.String Password
		{
			get
			{
				if(this.IncludeColumn("Password"))
					return this.Entity.Password;
				else
					return null;

			}
			set
			{
				this.Entity.Password = value;
			}
		}
		
		public System.String ProjectLocatorFileXML
		{
			get
			{
				if(this.IncludeColumn("ProjectLocatorFileXML"))
					return this.Entity.ProjectLocatorFileXML;
				else
					return null;

			}
			set
			{
				this.Entity.ProjectLocatorFileXML = value;
			}
		}
		
		public System.DateTime? CreatedOn
		{
			get
			{
				if(this.IncludeColumn("CreatedOn"))
					return this.Entity.CreatedOn;
				else
					return null;

			}
			set
			{
				this.Entity.CreatedOn = value;
			}
		}
		
		public System.DateTime? ModifiedOn
		{
			get
			{
				if(this.IncludeColumn("ModifiedOn"))
					return this.Entity.ModifiedOn;
				else
					return null;

			}
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}

		public System.Guid? RepGUID
		{
			get
			{
				if(this.IncludeColumn("RepGUID"))
					return this.Entity.RepGUID;
				else
					return null;

			}

			set
			{
				this.Entity.RepGUID = value;
			}
		}

		#region ProxyStubMethods
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// AddRange appends to the entity's existing list rather than replacing it.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}
		
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns();}
			set { this.Entity.SetExtraColumns(value); }
		}
		
		/// <summary>
		/// Exposes the extra columns as an array of DictionaryEntry, because XmlSerializer cannot
		/// write a Dictionary. For example, {"Total": 5} becomes one entry with Key "Total" and
		/// Value 5.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get 
			{
				Dictionary<string, object> dic = this.Entity.GetExtraColumns();
				DictionaryEntry[] list = new DictionaryEntry[dic.Count];

				int i = 0;
				foreach(KeyValuePair<string, object> kvp in dic)
				{
					DictionaryEntry d = new DictionaryEntry();

					d.Key = kvp.Key;
					d.Value = kvp.Value;
					list[i] = d;
					i++;
				}

				return list;
			}
			set 		
			{ 				
				Dictionary<string, object> dic = new Dictionary<string, object>();
				for(int i = 0; i < value.Length; i++)
				{
					// Each key is cast to string, and Dictionary.Add throws ArgumentException if
					// two entries share a key.
					dic.Add((string)value[i].Key, value[i].Value);
				}
				this.Entity.SetExtraColumns(dic); 
			}
		}
		
		[XmlIgnore]
		public RelatedProjects Entity
		{
			get
			{
				// Lazily creates an empty entity and keeps theEntity pointing at the same object.
				if(this.entity == null)
					this.theEntity = this.entity = new RelatedProjects();

				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}

		protected string TheRowState
		{
			get 
			{ 
				return this.theEntity.es.RowState.ToString();
			}
			set 
			{ 
				// AcceptChanges runs first in every case, so values already assigned become the
				// unchanged baseline; only then is the state forced to Added, Modified or Deleted.
				// A string matching no case leaves the entity as it is.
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
				}				
			} 

		}

		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;

			// Example with dirtyColumnsOnly false and a deleted entity: this branch is skipped,
			// the deleted check fails, and every IncludeColumn-guarded getter returns null.
			if(this.dirtyColumnsOnly)
			{
				if(this.theEntity.es.ModifiedColumns != null)
					if(this.theEntity.es.ModifiedColumns.Contains(columnName))
						includeColumn = true;
			}
			else
			{
				if(!this.theEntity.es.IsDeleted)
					includeColumn = true;
			}

			return includeColumn;		
		}
        #endregion
	}
}
