/*
 * Converts a tombstone entity collection into a serializable list of row proxy stubs and back
 * again. Building the list chooses rows by row state and then adds the collection's deleted
 * entities. Converting back, either through GetCollection or the implicit operator, attaches each
 * stub's entity to a new collection that is created once and then cached.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "RelatedProjectsTombstonesCollectionProxyStub")]
public class RelatedProjectsTombstonesCollectionProxyStub
{
#region Protected Constructor
    /// <summary>
    /// Cache that is not serialized, so after deserialization it is null until GetCollection
    /// rebuilds it from Collection.
    /// </summary>
    [NonSerialized, XmlIgnore]
	RelatedProjectsTombstonesCollection _coll;

	public List<RelatedProjectsTombstonesProxyStub> Collection = new List<RelatedProjectsTombstonesProxyStub>();
	
	protected RelatedProjectsTombstonesCollectionProxyStub()
	{
	}

	public RelatedProjectsTombstonesCollectionProxyStub(esEntityCollection<RelatedProjectsTombstones> coll)
		: this(coll, false, false)
	{
	}

	public RelatedProjectsTombstonesCollectionProxyStub(esEntityCollection<RelatedProjectsTombstones> coll, bool dirtyRowsOnly)
		: this(coll, dirtyRowsOnly, false)
	{
	}


	public static implicit operator
		RelatedProjectsTombstonesCollection(RelatedProjectsTombstonesCollectionProxyStub proxyStubCollection)
	{
		return proxyStubCollection.GetCollection();
	}

	/// <summary>
	/// Used internally by EntitySpaces.
	/// </summary>
	/// <returns>The associated EntityCollection Type.</returns>
	public Type GetEntityType()
	{
		return typeof(RelatedProjectsTombstones);
	}
#endregion

	public RelatedProjectsTombstonesCollectionProxyStub(esEntityCollection<RelatedProjectsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
	{
		foreach (RelatedProjectsTombstones entity in coll)
		{
			// Changed rows always go in, and unchanged rows only when dirtyRowsOnly is false.
			// Other states fall through unrecorded.
			switch(entity.RowState)
			{
				case esDataRowState.Added:
				case esDataRowState.Modified:
					this.Collection.Add(new RelatedProjectsTombstonesProxyStub(entity, dirtyColumnsOnly));
					break;
				case esDataRowState.Unchanged:
					if (!dirtyRowsOnly)
						this.Collection.Add(new RelatedProjectsTombstonesProxyStub(entity, dirtyColumnsOnly));
					break;
			}
		}

		// Deleted entities are tracked apart from the enumerated rows, so they are added
		// separately and regardless of dirtyRowsOnly.
		if (coll.es.DeletedEntities != null)
		{
			foreach (RelatedProjectsTombstones entity in coll.es.DeletedEntities)
			{
				this.Collection.Add(new RelatedProjectsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
		}
	}

	public RelatedProjectsTombstonesCollection GetCollection()
	{
		if (_coll == null)
		{
			_coll = new RelatedProjectsTombstonesCollection();

			// Each stub's Entity getter supplies an empty entity when the stub has none, so every
			// stub contributes one attached entity.
			foreach (RelatedProjectsTombstonesProxyStub proxyStub in this.Collection)
			{
				_coll.AttachEntity(proxyStub.Entity);
			}
		}

		return _coll;
	}

}
}
