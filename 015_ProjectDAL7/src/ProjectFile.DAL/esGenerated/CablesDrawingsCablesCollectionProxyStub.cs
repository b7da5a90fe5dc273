/*
 * Packs an entity collection into a list of per-row proxy stubs that XmlSerializer can write, and
 * turns that list back into a live collection when asked. The three-argument constructor chooses
 * which rows go in: unchanged rows only when dirtyRowsOnly is false, added and modified rows in
 * every case, and every row from the collection's deleted list. GetCollection builds a
 * CablesDrawingsCablesCollection from Collection once and caches it, and the implicit conversion
 * goes through it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName = "CablesDrawingsCablesCollectionProxyStub")]
	public class CablesDrawingsCablesCollectionProxyStub
	{
		#region Constructors
		
		protected CablesDrawingsCablesCollectionProxyStub()
		{
		}

		/// <summary>
		/// Keeps every row and every column, the same as passing false, false.
		/// </summary>
		public CablesDrawingsCablesCollectionProxyStub(esEntityCollection<CablesDrawingsCables> coll) : this(coll, false, false) 
		{
		}

		public CablesDrawingsCablesCollectionProxyStub(esEntityCollection<CablesDrawingsCables> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		#endregion
		
        #region Type Conversion Operators
        public static implicit operator CablesDrawingsCablesCollection(CablesDrawingsCablesCollectionProxyStub proxyStubCollection)
        {
            // A null stub throws NullReferenceException here.
            return proxyStubCollection.GetCollection();
        }
        #endregion

		#region Helper Methods
		public System.Type GetEntityType()
		{
			return typeof(CablesDrawingsCables);
		}
		#endregion
		
		#region Append Proxy Method / Constructor
		public CablesDrawingsCablesCollectionProxyStub(esEntityCollection<CablesDrawingsCables> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(CablesDrawingsCables entity in coll)
			{
				// Row states other than Unchanged, Added and Modified match no case and are
				// skipped; deleted rows are taken from DeletedEntities below instead.
				switch(entity.RowState)
				{
				   	case esDataRowState.Unchanged: 
						if(!dirtyRowsOnly)
							this.Collection.Add(new CablesDrawingsCablesProxyStub(entity, dirtyColumnsOnly));

						break;

				    case esDataRowState.Added:
				    case esDataRowState.Modified:
						this.Collection.Add(new CablesDrawingsCablesProxyStub(entity, dirtyColumnsOnly));

				        break;

				}						
			}

			if(coll.es.DeletedEntities != null)
			{
				foreach(CablesDrawingsCables entity in coll.es.DeletedEntities)
				{
						this.Collection.Add(new CablesDrawingsCablesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		#endregion
		#region Implicit Explicit Collection
		public CablesDrawingsCablesCollection GetCollection()
		{
			// Built only on the first call, so stubs added to Collection afterwards are not
			// attached to the cached collection.
			if(this._coll == null)
			{
				this._coll = new CablesDrawingsCablesCollection();
				
				foreach( CablesDrawingsCablesProxyStub proxy in this.Collection)
				{
					this._coll.AttachEntity(proxy.Entity);
				}
			}
			
			return this._coll;
		}
		#endregion
		#region Public Variables

		public List<CablesDrawingsCablesProxyStub> Collection = new List<CablesDrawingsCablesProxyStub>();
		#endregion
		#region Private Variables
		/// <summary>
		/// Not serialized, so a deserialized stub starts with no cache and GetCollection rebuilds
		/// it from Collection.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private CablesDrawingsCablesCollection _coll;
		#endregion
	}
}
