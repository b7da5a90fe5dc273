namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Xml.Serialization.XmlType("Permissions")]
	public class Permissions : esPermissions
	{			
		/// <summary>
		/// Initializes a new instance of the <see cref="Permissions"/> class.
		/// </summary>
		public Permissions()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		
	
		
		public override EntitySpaces.Core.esEntity CreateInstance()
		{			
			return new Permissions();
		}
		
		/// <summary>
		/// Deletes a row.
		/// </summary>
		/// <param name="permGUID">PK value for Permissions</param>
		public static void Delete(System.Guid permGUID)
		{
			// Stub-delete by Guid key: no load happens, and AcceptChanges makes Save issue a
			// delete rather than treat the stub as new.
			Permissions entity = new Permissions();
			entity.PermGUID = permGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a row.
		/// </summary>
		/// <remarks>Can be used to delete using Dynamic or Stored Procs regardless of what Entities.esSqlAccessType is currently set to.</remarks>
		/// <param name="permGUID">PK value for Permissions</param>
		public static void Delete(System.Guid permGUID, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			Permissions entity = new Permissions();
			entity.PermGUID = permGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region ForeignKey Properties
		
		/// <summary>
		/// Navigation to the owning group through FKGroups.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public AldaVio.Permissions.DAL.Groups UpToGroupsByFKGroups
		{
			get
			{
				// Returns null while lazy loading is disabled, even if a group was assigned
				// earlier.
				if (this.es.IsLazyLoadDisabled) return null;
				
				// Loads once, and only when FKGroups has a value. The group is registered to be
				// saved before this row.
				if(this._UpToGroupsByFKGroups == null && FKGroups != null)
				{
					this._UpToGroupsByFKGroups = new AldaVio.Permissions.DAL.Groups();
					this._UpToGroupsByFKGroups.es.Connection.Name = this.es.Connection.Name;
					this.SetPreSave("UpToGroupsByFKGroups", this._UpToGroupsByFKGroups);
					this._UpToGroupsByFKGroups.Query.Where(this._UpToGroupsByFKGroups.Query.Pk == this.FKGroups);
					this._UpToGroupsByFKGroups.Query.Load();
				}
				
				return this._UpToGroupsByFKGroups;
			}
			
			set
			{
				// The old pre-save hook is dropped first so a replaced group is not saved with
				// this row.
				this.RemovePreSave("UpToGroupsByFKGroups");

				bool changed = value != this._UpToGroupsByFKGroups;

				if(value == null)
				{
					this.FKGroups = null;
					this._UpToGroupsByFKGroups = null;
				}
				else 
				{
					// If the assigned group is unsaved its Pk may still be null. ApplyPreSaveKeys
					// copies the real value before this row is saved.
					this.FKGroups = value.Pk;
					this._UpToGroupsByFKGroups = value;
					this.SetPreSave("UpToGroupsByFKGroups", this._UpToGroupsByFKGroups);
				}

				if (changed) this.OnPropertyChanged("UpToGroupsByFKGroups");
			}
		}
		


	
		#endregion
		
		#region Apply Column Values Pre/Post Save

		/// <summary>
		/// Called to apply values to the singly linked relationship used to load tables in One-To-One relationships
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			// Skipped for deleted rows. Otherwise it copies the group's key, which may have been
			// generated during its own save.
			if (!this.es.IsDeleted && this._UpToGroupsByFKGroups != null)
			{
				this.FKGroups = this._UpToGroupsByFKGroups.Pk;
			}
		}
		#endregion
	}
}
