#region Using Directives

using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

#endregion
				
namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	///  Satisfies the ProxyStub pattern, Provides limited serialization capabilities.
	///
	///  Proxy Stubs are used to serialize ESCollections
    ///
    ///  WARNING WARNING WARNING - If you change a Proxy Stub.  You need to update the associated Web Reference in your application.
    ///
	/// </summary>
	[Serializable, XmlType("CablesCollectionProxyStub")]
	public class CablesCollectionProxyStub 
	{
		/// <summary>
		/// Kept out of serialization, so after deserialization it is null until GetCollection
		/// rebuilds it.
		/// </summary>
		[NonSerialized, XmlIgnore]
		private CablesCollection _coll;

		/// <summary>
		/// Public so the serializer writes it out. This list is the whole payload.
		/// </summary>
		public List<CablesProxyStub> Collection = new List<CablesProxyStub>();

		/// <summary>
		/// Parameterless constructor for the serializer.
		/// </summary>
		protected CablesCollectionProxyStub(){}
		
		public CablesCollectionProxyStub(esEntityCollection<Cables> coll)
            : this(coll, false, false)
		{
		}

        public CablesCollectionProxyStub(esEntityCollection<Cables> coll, bool dirtyRowsOnly)
            : this(coll, dirtyRowsOnly, false)
        {
        }

		///<summary>
        /// Implicit conversion of a ProxyStub to a collection subclass instance.
		///</summary>
		/// <param name="proxyStubCollection">The CablesCollectionProxyStub collection being implicitly converted to an ActiveRecord CablesCollection collection.</param>
		/// <returns>A CablesCollection loaded from the values previously stored in the ProxyStub entity.</returns>
		public static implicit operator CablesCollection(CablesCollectionProxyStub proxyStubCollection)
		{
            // A null stub throws NullReferenceException here.
            return proxyStubCollection.GetCollection();
		}
		
		///<summary>
		/// Returns the type of the ProxyStub.
		///</summary>
		public Type GetEntityType()
		{
			return typeof(Cables);
		}
		
		public CablesCollectionProxyStub(esEntityCollection<Cables> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(Cables entity in coll)
			{
				// Only Added, Modified and Unchanged rows are copied here. Rows in any other state
				// are skipped.
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
					{
                        this.Collection.Add(new CablesProxyStub(entity, dirtyColumnsOnly));
						break;
					}
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					{
						if(!dirtyRowsOnly)
						{
							this.Collection.Add(new CablesProxyStub(entity, dirtyColumnsOnly));
						}
                        break;
					}
				}
			}
			
			// When serializing back entities that have been deleted transmit them down :)
			if(coll.es.DeletedEntities != null)
			{
				// Deleted entities are always appended after the live rows, even when
				// dirtyRowsOnly is true.
				foreach(Cables entity in coll.es.DeletedEntities)
				{
                    this.Collection.Add(new CablesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		

	    /// <summary>
	    ///  Saves the ProxyStub into a CablesCollection collection.
	    /// </summary>
	    public CablesCollection GetCollection()
	    {
	        // Built only once. Later calls return the same instance, so changes made to Collection
	        // after the first call are not reflected.
	        if (this._coll == null)
	        {
	            this._coll = new CablesCollection();
		
	            foreach (CablesProxyStub entity in this.Collection)
	            {
                    this._coll.AttachEntity(entity.Entity);
	            }
	        }

	        return this._coll;
	    }
	}
}
