/*
 * Serializable wrapper that carries a tombstone collection across a proxy boundary as a list of
 * per-row stubs. The constructor chooses which rows to send from their row state, then appends the
 * collection's deleted entities. On the receiving side, GetCollection rebuilds a collection from
 * the stubs and caches it, and the implicit conversion returns that same cached result.
 */
using System;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;

using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
/// <summary>
/// This object is a NamedPathsTombstonesCollection that is used by the PROXY class.
/// 
/// WARNING: CALLING ANY METHODS *DIRECTLY* ON THIS OBJECT WILL CHANGE IT'S STATE.
/// 
/// This code is generated ONCE. You may freely edit it and add your own custom methods.
/// </summary>	
[XmlType("NamedPathsTombstonesCollectionProxyStub")]
[Serializable]
public class NamedPathsTombstonesCollectionProxyStub
{
	
	#region Private Member
	/// <summary>
	/// Excluded from both binary and XML serialization; it is built on the first GetCollection
	/// call.
	/// </summary>
	[NonSerialized]
	[XmlIgnore]	
	private NamedPathsTombstonesCollection _coll;
	
	#endregion
	
	#region Public Collection
	public List<NamedPathsTombstonesProxyStub> Collection = new List<NamedPathsTombstonesProxyStub>();
	#endregion
	
	#region Constructors
	protected NamedPathsTombstonesCollectionProxyStub() {}
	
	public NamedPathsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<NamedPathsTombstones> coll) : this(coll, false, false) {}
	public NamedPathsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<NamedPathsTombstones> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) {}
	#endregion
	
	#region Public Operators
	public static implicit operator NamedPathsTombstonesCollection(NamedPathsTombstonesCollectionProxyStub proxyStubCollection)
	{
		return proxyStubCollection.GetCollection();
	}
	
	public Type GetEntityType()
	{
		return typeof(NamedPathsTombstones);
	}
	#endregion
	
	#region Constructor
	/// <summary>
	/// Added and Modified rows are always sent; Unchanged rows are sent only when dirtyRowsOnly is
	/// false; other states are skipped in this loop. dirtyColumnsOnly is passed to every stub.
	/// Example: one Added row, two Unchanged rows and one deleted entity with dirtyRowsOnly true
	/// give two stubs.
	/// </summary>
	public NamedPathsTombstonesCollectionProxyStub(EntitySpaces.Core.esEntityCollection<NamedPathsTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
	{
		foreach (NamedPathsTombstones entity in coll)
		{
			EntitySpaces.Interfaces.esDataRowState rowState = entity.RowState;

			switch (rowState)
			{
				case EntitySpaces.Interfaces.esDataRowState.Added:
				case EntitySpaces.Interfaces.esDataRowState.Modified:
					this.Collection.Add(new NamedPathsTombstonesProxyStub(entity, dirtyColumnsOnly));
					break;
					
				case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					if (!dirtyRowsOnly)
					{
						this.Collection.Add(new NamedPathsTombstonesProxyStub(entity, dirtyColumnsOnly));
					}
					break;
			}
		}
		
		// Include deleted records (just in case)
		if (coll.es.DeletedEntities != null)
		{
			foreach (NamedPathsTombstones entity in coll.es.DeletedEntities)
			{
				this.Collection.Add(new NamedPathsTombstonesProxyStub(entity, dirtyColumnsOnly));
			}
		}
	}
	
	#endregion
	
	#region Get Methods
	/// <summary>
	/// The collection is built only once, so stubs added to Collection after the first call are
	/// never attached to it.
	/// </summary>
	public NamedPathsTombstonesCollection GetCollection()
	{
		if (_coll == null)
		{
			_coll = new NamedPathsTombstonesCollection();
			foreach (NamedPathsTombstonesProxyStub pStub in this.Collection)
			{
				_coll.AttachEntity(pStub.Entity);
			}
		}
		
		return _coll;
	}
	#endregion
	
}
}
