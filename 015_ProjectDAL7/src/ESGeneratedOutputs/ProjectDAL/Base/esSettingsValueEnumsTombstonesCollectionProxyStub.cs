/*
 * Turns a SettingsValueEnumsTombstones collection into a plain list of per-row proxy stubs for
 * serialization, and turns that list back into a collection. The full constructor copies rows
 * according to their row state and then appends the collection's deleted entities. GetCollection
 * rebuilds a collection from the list by attaching the entity of each stub.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;

	/// <summary>
	/// Encapsulates the 'SettingsValueEnumsTombstones' table
	/// </summary>
	[Serializable]
    [XmlType("SettingsValueEnumsTombstonesCollectionProxyStub")]
	public class SettingsValueEnumsTombstonesCollectionProxyStub
	{
		#region Collection Properties

		public List<SettingsValueEnumsTombstonesProxyStub> Collection = new List<SettingsValueEnumsTombstonesProxyStub>();
		#endregion

		#region Constructors
		protected SettingsValueEnumsTombstonesCollectionProxyStub()
		{
		}

		public SettingsValueEnumsTombstonesCollectionProxyStub(esEntityCollection<SettingsValueEnumsTombstones> coll)
			: this(coll, false, false)
		{
		}

		public SettingsValueEnumsTombstonesCollectionProxyStub(esEntityCollection<SettingsValueEnumsTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator SettingsValueEnumsTombstonesCollection(SettingsValueEnumsTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(SettingsValueEnumsTombstones);
		}
		#endregion

		#region Constructors
		public SettingsValueEnumsTombstonesCollectionProxyStub(esEntityCollection<SettingsValueEnumsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (SettingsValueEnumsTombstones entity in coll)
			{
				// Added and Modified rows are always kept, Unchanged rows only when dirtyRowsOnly
				// is false, and any other state is skipped here; for example, with dirtyRowsOnly
				// true and rows Added, Unchanged and Modified, the list gets two stubs.
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new SettingsValueEnumsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
							this.Collection.Add(new SettingsValueEnumsTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
				}
			}

            // Get the deleted entities as well
            if (coll.es.DeletedEntities != null)
            {
                // Entities in es.DeletedEntities are added regardless of dirtyRowsOnly, so
                // deletions are always carried.
                foreach (SettingsValueEnumsTombstones entity in coll.es.DeletedEntities)
                {
                    this.Collection.Add(new SettingsValueEnumsTombstonesProxyStub(entity, dirtyColumnsOnly));
                }
            }
		}
		#endregion

		#region Private Methods
		[NonSerialized, XmlIgnore]
		private SettingsValueEnumsTombstonesCollection _coll;

		public SettingsValueEnumsTombstonesCollection GetCollection()
		{
			// The collection is built once and then cached: stubs added to Collection after the
			// first call are not attached, and the implicit conversion returns this same instance.
			if (this._coll == null)
			{
				this._coll = new SettingsValueEnumsTombstonesCollection();
				foreach (SettingsValueEnumsTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			return this._coll;
		}
		#endregion
	}
}
