/*
 * Serializable wrapper that turns a next-numbers collection into a list of row stubs for
 * transport, and back again. Row state decides which rows are copied, deleted entities are
 * appended afterwards, and GetCollection rebuilds and caches the collection that the implicit
 * conversion also returns.
 */
using System;
using System.Collections.Generic;
using AldaVio.ProjectFile.DAL;
using EntitySpaces.Interfaces;

using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
/// <summary>
/// This object is a NextNumbersCollection that is used by the PROXY class.
/// 
/// WARNING: CALLING ANY METHODS *DIRECTLY* ON THIS OBJECT WILL CHANGE IT'S STATE.
/// 
/// This code is generated ONCE. You may freely edit it and add your own custom methods.
/// </summary>	
[XmlType("NextNumbersCollectionProxyStub")]
[Serializable]
public class NextNumbersCollectionProxyStub
{
	
	#region Private Member
	/// <summary>
	/// Not serialized in either form; it is filled lazily by GetCollection.
	/// </summary>
	[NonSerialized]
	[XmlIgnore]	
	private NextNumbersCollection _coll;
	
	#endregion
	
	#region Public Collection
	public List<NextNumbersProxyStub> Collection = new List<NextNumbersProxyStub>();
	#endregion
	
	#region Constructors
	protected NextNumbersCollectionProxyStub() {}
	
	public NextNumbersCollectionProxyStub(EntitySpaces.Core.esEntityCollection<NextNumbers> coll) : this(coll, false, false) {}
	public NextNumbersCollectionProxyStub(EntitySpaces.Core.esEntityCollection<NextNumbers> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) {}
	#endregion
	
	#region Public Operators
	public static implicit operator NextNumbersCollection(NextNumbersCollectionProxyStub proxyStubCollection)
	{
		return proxyStubCollection.GetCollection();
	}
	
	public Type GetEntityType()
	{
		return typeof(NextNumbers);
	}
	#endregion
	
	#region Constructor
	/// <summary>
	/// Rows that are Added or Modified are always copied; Unchanged rows only when dirtyRowsOnly is
	/// false. With dirtyRowsOnly false, two Unchanged rows, one Modified row and one deleted entity
	/// give four stubs.
	/// </summary>
	public NextNumbersCollectionProxyStub(EntitySpaces.Core.esEntityCollection<NextNumbers> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
	{
		foreach (NextNumbers entity in coll)
		{
			EntitySpaces.Interfaces.esDataRowState rowState = entity.RowState;

			switch (rowState)
			{
				case EntitySpaces.Interfaces.esDataRowState.Added:
				case EntitySpaces.Interfaces.esDataRowState.Modified:
					this.Collection.Add(new NextNumbersProxyStub(entity, dirtyColumnsOnly));
					break;
					
				case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					if (!dirtyRowsOnly)
					{
						this.Collection.Add(new NextNumbersProxyStub(entity, dirtyColumnsOnly));
					}
					break;
			}
		}
		
		// Include deleted records (just in case)
		if (coll.es.DeletedEntities != null)
		{
			foreach (NextNumbers entity in coll.es.DeletedEntities)
			{
				this.Collection.Add(new NextNumbersProxyStub(entity, dirtyColumnsOnly));
			}
		}
	}
	
	#endregion
	
	#region Get Methods
	/// <summary>
	/// Attaches each stub's entity to a new collection on the first call only. Later calls return
	/// the cached collection unchanged, even if Collection has been edited since.
	/// </summary>
	public NextNumbersCollection GetCollection()
	{
		if (_coll == null)
		{
			_coll = new NextNumbersCollection();
			foreach (NextNumbersProxyStub pStub in this.Collection)
			{
				_coll.AttachEntity(pStub.Entity);
			}
		}
		
		return _coll;
	}
	#endregion
	
}
}
