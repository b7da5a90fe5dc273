/*
 * An entity for related-projects settings whose constructor switches off editing and searching.
 * Deleting the entity records a tombstone first and then hands off to the base delete. The static
 * Delete helpers remove a row by key alone, without loading it first. An implicit cast wraps the
 * entity in a proxy stub.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("RelatedProjectsSettings")]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(RelatedProjectsSettings))]
	public class RelatedProjectsSettings : esRelatedProjectsSettings
	{
		public RelatedProjectsSettings()
		{
		this.AllowEdit = false;
		this.AllowSearch = false;
		}







		public override void MarkAsDeleted()
		{
			var RecordCollection = (RelatedProjectsSettingsCollection)this.GetCollection();
			// A tombstone is written only when the entity sits in a collection. It goes into that
			// collection's tombstone set and records the deleted key and the local time.
			if (RecordCollection != null)
			{
				var TombstoneCollection = RecordCollection.GetTombstonesCollection();
				var Tombstone = TombstoneCollection.AddNew();
				Tombstone.DeletedDate = DateTime.Now;
				Tombstone.DeletedPK = this.RelProjSetGUID;
				Tombstone.Id = Guid.NewGuid();
			}

			base.MarkAsDeleted();
		}


		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		/// <summary>
		/// Refer to <see cref="EntitySpaces.Interfaces.esEntity.CreateInstance"/> in the <b>EntitySpaces.Interfaces</b> assembly.
		/// </summary>
		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new RelatedProjectsSettings();
		}














		public static void Delete(
		System.Guid relProjSetGUID)
		{
			var obj = new RelatedProjectsSettings() { RelProjSetGUID = relProjSetGUID };

			// Accepting changes first makes the key-only object count as an existing unchanged
			// row. MarkAsDeleted then flags it for deletion, and Save removes the row with that
			// key.
			obj.AcceptChanges();
			obj.MarkAsDeleted();

			obj.Save();
		}

		public static void Delete(
		System.Guid relProjSetGUID, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var obj = new RelatedProjectsSettings() { RelProjSetGUID = relProjSetGUID };

			obj.AcceptChanges();
			obj.MarkAsDeleted();

			// This is the same key-only delete, but the save uses the given access type.
			obj.Save(sqlAccessType);
		}







		public static implicit operator RelatedProjectsSettingsProxyStub(RelatedProjectsSettings entity)
		{
			return new RelatedProjectsSettingsProxyStub(entity);
		}
	}
}
