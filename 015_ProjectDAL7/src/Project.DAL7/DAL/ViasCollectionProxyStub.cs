/*
 * Serializable snapshot of a Vias collection as a list of ViasProxyStub items, plus the way back.
 * The constructor picks which entities to wrap by row state. GetCollection rebuilds a
 * ViasCollection from that list once and caches it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Xml.Serialization;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("ViasCollectionProxyStub")]
	public class ViasCollectionProxyStub
	{
		#region Private Constructors
		/// <summary>
		/// Cache for GetCollection. It is not serialized, so a deserialized stub rebuilds it on
		/// first use.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private ViasCollection _coll;

		public List<ViasProxyStub> Collection = new List<ViasProxyStub>();

		protected ViasCollectionProxyStub()
		{
		}

		public ViasCollectionProxyStub(esEntityCollection<Vias> coll)
			: this(coll, false, false)
		{

		}

		public ViasCollectionProxyStub(esEntityCollection<Vias> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{

		}
		
		#endregion

		#region Public Methods
		
		static public implicit operator ViasCollection(ViasCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}	
		
		#endregion

		#region Type

		public Type GetEntityType()
		{
			return typeof(Vias);
		}

		#endregion

		#region Private Constructors

		/// <summary>
		/// Added and Modified entities are always wrapped, Unchanged ones only when dirtyRowsOnly
		/// is false, and other states are skipped in this loop. Deleted entities come from the
		/// separate DeletedEntities list and are always appended last. Example: one added, one
		/// unchanged and one deleted entity with dirtyRowsOnly true gives two stubs.
		/// </summary>
		public ViasCollectionProxyStub(esEntityCollection<Vias> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (Vias entity in coll)
			{
                switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						Collection.Add(new ViasProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (dirtyRowsOnly == false)
						{
							Collection.Add(new ViasProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}

			if(((esEntityCollectionBase)coll).es.DeletedEntities != null)
			{
				foreach (Vias entity in ((esEntityCollectionBase)coll).es.DeletedEntities)
				{
					Collection.Add(new ViasProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		#endregion

		#region Public Methods

		public ViasCollection GetCollection()
		{
			// Built only on the first call; later edits to Collection are not reflected once the
			// cache exists.
			if (this._coll == null)
			{
				this._coll = new ViasCollection();

				foreach (ViasProxyStub proxyStub in Collection)
				{
					this._coll.AttachEntity(proxyStub.Entity);
				}
			}

			return this._coll;
		}
		
		#endregion
	}
}
