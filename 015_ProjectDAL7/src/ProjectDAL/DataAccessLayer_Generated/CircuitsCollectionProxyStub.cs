/*
 * Converts a collection of Circuits entities into a serializable list of CircuitsProxyStub items,
 * and back again. The three-argument constructor keeps Added and Modified rows, keeps Unchanged
 * rows only when dirtyRowsOnly is false, and then appends the collection's deleted entities,
 * passing dirtyColumnsOnly to every stub. GetCollection builds a CircuitsCollection from
 * Collection once and caches it, and the implicit conversion simply calls GetCollection.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="CircuitsCollectionProxyStub")]
	public class CircuitsCollectionProxyStub
    {
		#region Static Constructor
		#endregion

		#region Constructors
		protected CircuitsCollectionProxyStub() { }

		public CircuitsCollectionProxyStub(esEntityCollection<Circuits> coll) : this(coll, false, false) { }

		public CircuitsCollectionProxyStub(esEntityCollection<Circuits> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false) { }

		public static implicit operator CircuitsCollection(CircuitsCollectionProxyStub proxyStubCollection)
        {
            return proxyStubCollection.GetCollection();
        }
				
		public Type GetEntityType()
		{
			return typeof(Circuits);
		}

		public CircuitsCollectionProxyStub(esEntityCollection<Circuits> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (Circuits entity in coll)
			{
				// Row states other than these three match no case, so this loop skips them.
				switch (entity.RowState)
				{
					case esDataRowState.Added:
						this.Collection.Add(new CircuitsProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Modified:
						this.Collection.Add(new CircuitsProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new CircuitsProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}

			if (coll.es.DeletedEntities != null)
			{
				foreach (Circuits entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new CircuitsProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion

		#region Public Methods
		public CircuitsCollection GetCollection()
        {
            // The collection is built only on the first call, so stubs added to Collection after
            // that are not in the cached result.
            if (this._coll == null)
            {
                this._coll = new CircuitsCollection();
                
                foreach (CircuitsProxyStub entity in Collection)
                {
					this._coll.AttachEntity(entity.Entity);
                }
            }
            return this._coll;
        }
		#endregion

		#region Public Properties
		/// <summary>
		/// This field is not serialized, so a deserialized instance starts with _coll null and
		/// rebuilds it from Collection on the first GetCollection call.
		/// </summary>
		[NonSerialized, XmlIgnore]
		private CircuitsCollection _coll;		
		
		public List<CircuitsProxyStub> Collection = new List<CircuitsProxyStub>();
		#endregion
    }
}
