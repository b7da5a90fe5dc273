/*
 * Concrete tombstone entity built on the abstract esRelatedProjectsSettingsTombstones. It adds
 * static delete helpers and an implicit conversion to its proxy stub. CreateInstance lets the
 * framework create new instances of this type.
 */
using System;
using System.Data.Common;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(RelatedProjectsSettingsTombstones))]
	[XmlType("RelatedProjectsSettingsTombstones")]
	public class RelatedProjectsSettingsTombstones : esRelatedProjectsSettingsTombstones
	{
		#region Static Quick Access Methods

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
			
		public override esEntity CreateInstance()
		{
			return new RelatedProjectsSettingsTombstones();
		}

		public static void Delete(System.Guid id)
		{
			RelatedProjectsSettingsTombstones entity = new RelatedProjectsSettingsTombstones();
			entity.Id = id;
			// AcceptChanges turns the key-only entity into an existing row, so that MarkAsDeleted
			// and Save delete the row with this Id without loading it first.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			RelatedProjectsSettingsTombstones entity = new RelatedProjectsSettingsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// These are the same steps as above, but Save uses the given access type instead of
			// the connection's setting.
			entity.Save(sqlAccessType);
		}
		#endregion

		public static implicit operator RelatedProjectsSettingsTombstonesProxyStub (RelatedProjectsSettingsTombstones entity)
		{
			return new RelatedProjectsSettingsTombstonesProxyStub(entity);
		}
	}
}
