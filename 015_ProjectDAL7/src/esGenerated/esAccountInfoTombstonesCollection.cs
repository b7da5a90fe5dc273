/*
 * Converts a collection of AccountInfoTombstones entities into a list of per-row proxy stubs for
 * XML transfer, and converts the list back. The constructor chooses which rows travel from their
 * row state and the dirtyRowsOnly flag, passes dirtyColumnsOnly on to each stub, and appends the
 * rows waiting for deletion. GetCollection rebuilds a real collection from the stubs once and
 * caches it.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using NetDataContrib = EntitySpaces.DynamicQuery;



using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("AccountInfoTombstonesCollectionProxyStub")]
	public class AccountInfoTombstonesCollectionProxyStub
	{
		#region Constructors
		
		protected AccountInfoTombstonesCollectionProxyStub()
		{
		}
		
		public AccountInfoTombstonesCollectionProxyStub(esEntityCollection<AccountInfoTombstones> coll) :
				this(coll,false,false)
		{
		}
				
		public AccountInfoTombstonesCollectionProxyStub(esEntityCollection<AccountInfoTombstones> coll, bool dirtyRowsOnly) :
				this(coll,dirtyRowsOnly,false)
		{
		}
		
		#endregion Constructors

		#region Public Shared
		
		public static implicit operator AccountInfoTombstonesCollection(AccountInfoTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(AccountInfoTombstones);
		}
		#endregion

		/// <summary>
		/// Example: with dirtyRowsOnly true, a collection holding one Unchanged row and one
		/// Modified row, plus one row in DeletedEntities, yields two stubs: the Modified row and
		/// the deleted one. With dirtyRowsOnly false it yields three. Rows in any other state are
		/// skipped.
		/// </summary>
		public AccountInfoTombstonesCollectionProxyStub(esEntityCollection<AccountInfoTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			// Have to store so we can re-hydrate the collection
			foreach (AccountInfoTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new AccountInfoTombstonesProxyStub(entity,dirtyColumnsOnly));
						}
						break;
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new AccountInfoTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
					default:
						continue;
				}
			}
			
			// Handle anything that was placed in the DeletedEntities collection
			if (((esEntityCollectionBase)coll).es.DeletedEntities != null)
			{
				foreach (AccountInfoTombstones entityToDelete in ((esEntityCollectionBase)coll).es.DeletedEntities)
				{
					this.Collection.Add(new AccountInfoTombstonesProxyStub(entityToDelete, dirtyColumnsOnly));
				}
			}
		}
		
		public AccountInfoTombstonesCollection GetCollection()
		{
			// The collection is built only on the first call, so stubs added to Collection
			// afterwards do not appear in the cached result.
			if (this._coll == null)
			{
				this._coll = new AccountInfoTombstonesCollection();
				foreach (AccountInfoTombstonesProxyStub stub in this.Collection)
				{
					// Each stub's Entity getter creates an empty entity if the stub has none, so
					// attaching never receives null from the stub.
					this._coll.AttachEntity(stub.Entity);
				}
			}
			return this._coll;			
		}
		
		#region Protected Members
		
		[NonSerialized]
		[XmlIgnore]
		private AccountInfoTombstonesCollection _coll;
		
		#endregion

		#region Public Properties
		
		public List<AccountInfoTombstonesProxyStub> Collection = new List<AccountInfoTombstonesProxyStub>();
		
		#endregion
	}
}
