/*
 * Entity for a project revision row that, when deleted inside a collection, leaves a tombstone
 * recording the row's key and the time of deletion. New instances start with every UserBool flag
 * and Current set to false. Static Delete methods remove a row by key alone, and a lazily loaded
 * ProjectInfo reference is kept in step with ProjectID, including just before a save.
 */
using System;
using System.Linq;
using System.Data.Common;
using System.Data;
using EntitySpaces.Interfaces ;
using EntitySpaces.Core ;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ProjectRevisions")]	
	[System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.ProjectRevisions))]
	[DataContract]
	public class ProjectRevisions : esProjectRevisions
	{
		public ProjectRevisions()
		{

			this.UserBool1 = false;
			this.UserBool2 = false;
			this.UserBool3 = false;
			this.UserBool4 = false;
			this.UserBool5 = false;
			this.UserBool6 = false;
			this.UserBool7 = false;
			this.UserBool8 = false;
			this.UserBool9 = false;
			this.UserBool10 = false;
			this.UserBool11 = false;
			this.UserBool12 = false;
			this.Current = false;
		}
		
		/// <summary>
		/// The tombstone is added only when GetCollection returns a parent collection. It takes the
		/// local time, this row's PrjRevGUID and a fresh Id, and waits in the parent's tombstone
		/// collection.
		/// </summary>
		public override void MarkAsDeleted()
		{
			ProjectRevisionsCollection parent = (ProjectRevisionsCollection)GetCollection();
			if (parent != null)
			{
				ProjectRevisionsTombstones tomb= parent.GetTombstonesCollection().AddNew();
				tomb.DeletedDate = System.DateTime.Now; 
				tomb.DeletedPK =  PrjRevGUID; 
				tomb.Id = System.Guid.NewGuid();
			}
			base.MarkAsDeleted();
		}


		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		public override esEntity CreateInstance()
		{
			return new ProjectRevisions();
		}
		
	
		/// <summary>
		/// Builds an entity that holds only the key; AcceptChanges makes it look like an unchanged
		/// stored row, so MarkAsDeleted and Save issue a delete for that key.
		/// </summary>
		public static void Delete (System.Guid prjRevGUID)
	{
		ProjectRevisions entity = new ProjectRevisions();
		entity.PrjRevGUID = prjRevGUID;
		entity.AcceptChanges();
		entity.MarkAsDeleted();
		entity.Save();
	}

	/// <summary>
	/// Same as the overload above, passing the access type through to Save.
	/// </summary>
	public static void Delete (System.Guid prjRevGUID, esSqlAccessType sqlAccessType)
	{
		ProjectRevisions entity = new ProjectRevisions();
		entity.PrjRevGUID = prjRevGUID;
		entity.AcceptChanges();
		entity.MarkAsDeleted();
		entity.Save(sqlAccessType);
	}
	
	public static implicit operator ProjectRevisionsProxyStub(ProjectRevisions entity)
	{
		return new ProjectRevisionsProxyStub(entity);
	}

		/// <summary>
		/// Represents the "UpToProjectInfoByProjectID" property. This loads in the "UpToProjectInfoByProjectID" associated object (if any).
		///  Upon loading "UpToProjectInfoByProjectID" it will load the "UpToProjectInfoByProjectID" object and return it as
		///  a "ProjectInfo" object type.
		/// </summary>
		/// <value>Returns an object of type ProjectInfo</value>
		[XmlIgnore]
		public ProjectInfo UpToProjectInfoByProjectID
		{
			// Returns null while lazy loading is disabled. Otherwise, on the first read with a
			// non-null ProjectID, it loads the ProjectInfo whose ProejctInfoGUID equals ProjectID
			// and registers it for pre-save.
			get                                                        
			{
				if(this.es.IsLazyLoadDisabled) return null;
				if(this._UpToProjectInfoByProjectID == null)
				{
					if (this.ProjectID != null)
					{
						this._UpToProjectInfoByProjectID = new ProjectInfo();
						this._UpToProjectInfoByProjectID.es.Connection.Name = this.es.Connection.Name;
						this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
						this._UpToProjectInfoByProjectID.Query.Where(this._UpToProjectInfoByProjectID.Query.ProejctInfoGUID == this.ProjectID);
						this._UpToProjectInfoByProjectID.Query.Load();
					}
				}
				return this._UpToProjectInfoByProjectID;
			}
			
			set
			{
                this.RemovePreSave("UpToProjectInfoByProjectID");
				

				// Change is judged by reference before the field is replaced; PropertyChanged is
				// raised only when a different object, or null, is assigned.
				bool changed = this._UpToProjectInfoByProjectID != value;

				if(value == null)
				{
					this.ProjectID = null;
					this._UpToProjectInfoByProjectID = null;
				}
				else
				{
					this.ProjectID = value.ProejctInfoGUID;
					this._UpToProjectInfoByProjectID = value;
					this.SetPreSave("UpToProjectInfoByProjectID", this._UpToProjectInfoByProjectID);
				}
				
				if (changed)
				{
					this.OnPropertyChanged("UpToProjectInfoByProjectID");
				}
			}
		}
		

		/// <summary>
		/// Before a row that is not deleted is saved, copies the related ProjectInfo's key into
		/// ProjectID, so a key set on that object after assignment still reaches this row.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
				// _UpToProjectInfoByProjectID
				if (this._UpToProjectInfoByProjectID != null)
				{
					this.ProjectID = this._UpToProjectInfoByProjectID.ProejctInfoGUID;
				}
			}
		}
	}
}
