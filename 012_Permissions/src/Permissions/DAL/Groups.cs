/*
 * Adds to the Groups entity its one-to-many link to permission rows whose FK_Groups column holds
 * the group's PK. The child collection is created and loaded lazily on first access and is
 * registered for post-save, so after the group is saved its Pk is written into newly added
 * children. The prefetch map and delegate let a permissions query join back to groups. The static
 * Delete methods remove a row by key without loading it first.
 */
using System;
using System.Collections.Generic;

namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Xml.Serialization.XmlType("Groups")]
	public class Groups : esGroups
	{		
		/// <summary>
		/// Initializes a new instance of the <see cref="Groups"/> class.
		/// </summary>
		public Groups()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		
	
		
		public override EntitySpaces.Core.esEntity CreateInstance()
		{			
			return new Groups();
		}
		
		/// <summary>
		/// Deletes a row.
		/// </summary>
		/// <param name="pk">PK value for Groups</param>
		public static void Delete(System.Int32 pk)
		{
			// The entity holds only the key. AcceptChanges makes it count as an existing,
			// unchanged row, so MarkAsDeleted flags it for deletion and Save sends a delete by Pk.
			Groups entity = new Groups();
			entity.Pk = pk;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a row.
		/// </summary>
		/// <remarks>Can be used to delete using Dynamic or Stored Procs regardless of what Entities.esSqlAccessType is currently set to.</remarks>
		/// <param name="pk">PK value for Groups</param>
		public static void Delete(System.Int32 pk, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			Groups entity = new Groups();
			entity.Pk = pk;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same steps as the overload above, but Save is told whether to use dynamic SQL or
			// stored procedures.
			entity.Save(sqlAccessType);
		}

		#region Prefetch
		
		public static EntitySpaces.Interfaces.esPrefetchMap Prefetch_PermissionsCollectionByFKGroups
		{
			get
			{
				// The child's FK_Groups column matches the parent's single-column PK, and the
				// fetched rows land in PermissionsCollectionByFKGroups.
				EntitySpaces.Interfaces.esPrefetchMap map = new EntitySpaces.Interfaces.esPrefetchMap();
				map.PrefetchDelegate = PermissionsCollectionByFKGroups_Delegate;
				map.PropertyName = "PermissionsCollectionByFKGroups";
				map.MyColumnName = "FK_Groups";
				map.ParentColumnName = "PK";
				map.IsMultiPartKey = false;
				return map;
			}			
		}

		static private void PermissionsCollectionByFKGroups_Delegate(EntitySpaces.Interfaces.esPrefetchParameters data)
		{
			// Fresh aliases keep chained joins apart. A permissions query passed in as data.You is
			// reused; otherwise a new one is made and becomes the root when none is set.
			GroupsQuery parent = new GroupsQuery(data.NextAlias());
			PermissionsQuery me = data.You != null ? data.You as PermissionsQuery : new PermissionsQuery(data.NextAlias());
			
			if(data.Root == null)
				data.Root = me;
				
			data.Root.InnerJoin(parent).On(parent.Pk == me.FKGroups);

			// Handing the groups query on as data.You lets the next prefetch level join from it.
			data.You = parent;
		}
		
		#endregion
		
		
		#region PermissionsCollectionByFKGroups - Zero To Many

		[System.Xml.Serialization.XmlIgnore]
		public PermissionsCollection PermissionsCollectionByFKGroups
		{
			get
			{
				// Only the first access creates the collection, on this entity's connection, and
				// registers it for post-save.
				if(this._PermissionsCollectionByFKGroups == null)
				{
					this._PermissionsCollectionByFKGroups = new PermissionsCollection();
					this._PermissionsCollectionByFKGroups.es.Connection.Name = this.es.Connection.Name;
					this.SetPostSave("PermissionsCollectionByFKGroups", this._PermissionsCollectionByFKGroups);
					
					// Without a Pk there is nothing to load or link. Otherwise, unless lazy
					// loading is off, rows with FKGroups equal to Pk load (Pk 7 loads every
					// permission with FKGroups 7), and FK_Groups = Pk is recorded for children
					// added later.
					if (this.Pk != null)
					{
						if (!this.es.IsLazyLoadDisabled)
						{
							this._PermissionsCollectionByFKGroups.Query.Where(this._PermissionsCollectionByFKGroups.Query.FKGroups == this.Pk);
							this._PermissionsCollectionByFKGroups.Query.Load();
						}

						// Auto-hookup Foreign Keys
						this._PermissionsCollectionByFKGroups.fks.Add("FK_Groups", this.Pk);
					}
				}

				return this._PermissionsCollectionByFKGroups;
			}
			
			set 
			{ 
				// Only null may be assigned. It drops the cached collection and its post-save
				// registration, so the next get rebuilds and reloads it.
				if (value != null) throw new Exception("'value' Must be null");
				if(this._PermissionsCollectionByFKGroups != null) 
				{ 
					this.RemovePostSave("PermissionsCollectionByFKGroups"); 
					this._PermissionsCollectionByFKGroups = null;
					this.OnPropertyChanged("PermissionsCollectionByFKGroups");
				} 
			} 			
		}
		
		#endregion
		
		#region CreateCollection For Prefetch

		protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			EntitySpaces.Core.esEntityCollectionBase coll = null;
			
			// Reading the property creates the collection, and loads it if lazy loading is on and
			// Pk is set; any other name yields null.
			if(name == "PermissionsCollectionByFKGroups")
			{
				coll = this.PermissionsCollectionByFKGroups;
			}
						
			return coll;			
		}

		#endregion	

		#region Hierarchical properties
		
		protected override List<EntitySpaces.Core.esPropertyDescriptor>  GetHierarchicalProperties()
		{
			List<EntitySpaces.Core.esPropertyDescriptor> props = new List<EntitySpaces.Core.esPropertyDescriptor>();

			props.Add(new EntitySpaces.Core.esPropertyDescriptor(this, "PermissionsCollectionByFKGroups", typeof(AldaVio.Permissions.DAL.PermissionsCollection), new AldaVio.Permissions.DAL.Permissions()));				
															
			return props;
		}



		#endregion	
		
		#region Apply Column Values Pre/Post Save

		private void Apply(EntitySpaces.Core.esEntityCollectionBase coll, string key, object value)
		{
			foreach (EntitySpaces.Core.esEntity entity in coll)
			{
				// Only rows added since loading get the value; stored rows keep their key.
				if (entity.es.IsAdded)
				{
					entity.SetProperty(key, value);
				}
			}
		}

		/// <summary>
		/// Called to apply values to multiple collections in One-To-One and One-To-Many relationships
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{				
			// The step is skipped when the collection was never touched. Otherwise, when a new
			// group is saved as Pk 12, its new children get FKGroups 12.
			if(this._PermissionsCollectionByFKGroups != null)
			{
				Apply(this._PermissionsCollectionByFKGroups, "FKGroups", this.Pk);
			}
		}

		#endregion
		
		private PermissionsCollection _PermissionsCollectionByFKGroups;
		
	}
}
