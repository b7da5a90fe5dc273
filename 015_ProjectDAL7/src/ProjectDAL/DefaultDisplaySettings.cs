/*
 * Represents a default display settings row that starts with UseProjectDisplaySettings set to
 * false. Deleting one that belongs to a collection also adds a tombstone row to that collection's
 * tombstone list, holding the deletion time and the deleted key. The static Delete helpers remove
 * a row by key without loading it first.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[KnownType(typeof(DefaultDisplaySettings))]
	[DataContract]
	[Serializable()]
		[XmlType("DefaultDisplaySettings")]
	[DebuggerDisplay("Data = {Debug}")]
	public class DefaultDisplaySettings : esDefaultDisplaySettings
	{			
		 public DefaultDisplaySettings()
		 { 
			UseProjectDisplaySettings = false;
		 } 

		#region Trash Methods
		
		/// <summary>
		/// The tombstone is added before base.MarkAsDeleted runs, and only when GetCollection
		/// returns a collection; an entity with none gets no tombstone. The deletion time is local
		/// DateTime.Now, and each tombstone gets a fresh Guid as its own Id.
		/// </summary>
		public override void MarkAsDeleted()
		{
			DefaultDisplaySettingsCollection coll = (DefaultDisplaySettingsCollection)this.GetCollection();
			if (coll != null)
			{
				DefaultDisplaySettingsTombstones ts = coll.GetTombstonesCollection().AddNew();
				ts.DeletedDate = DateTime.Now;
				ts.DeletedPK = this.DefaultDisplaySettingsGUID;
				ts.Id = Guid.NewGuid(); 
			}
			
			base.MarkAsDeleted();
		}
		
		#endregion
		#region Explicit Interface
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion
				
		public override esEntity CreateInstance()
		{
			return new DefaultDisplaySettings();
		}
		
		#region Static Quick Access Methods

		/// <summary>
		/// Same pattern as the customer delete. AcceptChanges makes the key-only instance count as
		/// an existing row, and the overridden MarkAsDeleted also runs here before Save.
		/// </summary>
		public static void Delete(System.Guid defaultDisplaySettingsGUID)
		{
			DefaultDisplaySettings entity = new DefaultDisplaySettings();
			entity.DefaultDisplaySettingsGUID = defaultDisplaySettingsGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Guid defaultDisplaySettingsGUID, esSqlAccessType sqlAccessType)
		{
			DefaultDisplaySettings entity = new DefaultDisplaySettings();
			entity.DefaultDisplaySettingsGUID = defaultDisplaySettingsGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		public static implicit operator DefaultDisplaySettingsProxyStub(DefaultDisplaySettings entity)
		{			
			return new DefaultDisplaySettingsProxyStub(entity);
		}
		
		#endregion
	}
}
