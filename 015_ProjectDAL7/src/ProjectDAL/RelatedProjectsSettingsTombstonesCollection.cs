/*
 * Packs a typed entity collection into a list of per-row proxy stubs that serializers can carry,
 * and turns that list back into a live collection. The three-argument constructor chooses rows by
 * row state and then appends the collection's deleted entities. GetCollection rebuilds the
 * collection from the stub list once and caches it, and the implicit conversion goes through
 * GetCollection.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "RelatedProjectsSettingsTombstonesCollectionProxyStub")]
	public class RelatedProjectsSettingsTombstonesCollectionProxyStub
	{
		#region Protected Constructor

		/// <summary>
		/// Cache filled by GetCollection. It is excluded from serialization, so on a deserialized
		/// instance it starts null and is rebuilt from Collection on first use.
		/// </summary>
		[NonSerialized, XmlIgnore]
		RelatedProjectsSettingsTombstonesCollection _coll;

		public List<RelatedProjectsSettingsTombstonesProxyStub> Collection = new List<RelatedProjectsSettingsTombstonesProxyStub>();
		
		protected RelatedProjectsSettingsTombstonesCollectionProxyStub()
		{
		}

		public RelatedProjectsSettingsTombstonesCollectionProxyStub(esEntityCollection<RelatedProjectsSettingsTombstones> coll)
		: this(coll, false, false)
		{
		}

		public RelatedProjectsSettingsTombstonesCollectionProxyStub(esEntityCollection<RelatedProjectsSettingsTombstones> coll, bool dirtyRowsOnly)
		: this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator RelatedProjectsSettingsTombstonesCollection(RelatedProjectsSettingsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(RelatedProjectsSettingsTombstones);
		}
		#endregion

		public RelatedProjectsSettingsTombstonesCollectionProxyStub(esEntityCollection<RelatedProjectsSettingsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (RelatedProjectsSettingsTombstones entity in coll)
			{
				// Added and Modified rows are always copied, and Unchanged rows only when
				// dirtyRowsOnly is false. Rows in any other state are skipped here.
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						{
							Collection.Add(new RelatedProjectsSettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
							break;
						}
					case esDataRowState.Unchanged:
						{
							if (!dirtyRowsOnly)
							{
								Collection.Add(new RelatedProjectsSettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
							}
							break;
						}
				}
			}

			// Deleted entities sit in a separate list and are appended after the live rows
			// whatever dirtyRowsOnly says. Example: one added, two unchanged and one deleted
			// entity with dirtyRowsOnly true give two stubs.
			if (coll.es.DeletedEntities != null)
			{
				foreach (RelatedProjectsSettingsTombstones entity in coll.es.DeletedEntities)
				{
					Collection.Add(new RelatedProjectsSettingsTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		public RelatedProjectsSettingsTombstonesCollection GetCollection()
		{
			// Built only once, so stubs added to Collection after the first call are not reflected
			// in the returned collection.
			if (_coll == null)
			{
				_coll = new RelatedProjectsSettingsTombstonesCollection();

				foreach (RelatedProjectsSettingsTombstonesProxyStub proxyStub in Collection)
				{
					_coll.AttachEntity(proxyStub.Entity);
				}
			}

			return _coll;
		}
	}
}
