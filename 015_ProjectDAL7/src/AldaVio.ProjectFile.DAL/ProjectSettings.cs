/*
 * Entity for one ProjectSettings row keyed by SettingD. It writes a tombstone into its owning
 * collection's tombstone collection when marked deleted, and offers static helpers that delete a
 * row by key without loading it.
 */
using System;

using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(ProjectSettings))]
	[XmlType("ProjectSettings")]
	public class ProjectSettings : esProjectSettings
	{	
		public ProjectSettings()
		{
		}
	
        /// <summary>
        /// When the entity belongs to a ProjectSettingsCollection, a tombstone with the current
        /// time, the deleted key and a fresh Id is added before the base deletion. The tombstone
        /// stays pending until that collection saves.
        /// </summary>
        public override void MarkAsDeleted()
        {
            ProjectSettingsCollection coll = (ProjectSettingsCollection)this.GetCollection();
            if (coll != null)
            {
                ProjectSettingsTombstones tombstone = coll.GetTombstonesCollection().AddNew();
                tombstone.DeletedDate = DateTime.Now;
                tombstone.DeletedPK = this.SettingD;
                tombstone.Id = Guid.NewGuid();
            }

            base.MarkAsDeleted();
        }
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug
        {
             get { return base.Debug; }
        }
		
		public override esEntity CreateInstance()
		{
			return new ProjectSettings();
		}
						
		static public void Delete(System.Guid settingD)
		{
			ProjectSettings entity = new ProjectSettings();
			entity.SettingD = settingD;
			// AcceptChanges makes the new entity look like an unchanged loaded row, so
			// MarkAsDeleted and Save issue a delete for that key instead of an insert.
			entity.AcceptChanges();			
			entity.MarkAsDeleted();
			entity.Save();
		}


		static public void Delete(System.Guid settingD, esSqlAccessType sqlAccessType)
		{
			ProjectSettings entity = new ProjectSettings();
			entity.SettingD = settingD;
			entity.AcceptChanges();			
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		static public implicit operator ProjectSettingsProxyStub(ProjectSettings entity)
		{
		    return new ProjectSettingsProxyStub(entity);
		}	
	}
}
