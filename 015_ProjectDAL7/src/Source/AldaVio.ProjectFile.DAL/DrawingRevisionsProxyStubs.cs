/*
 * Turns a DrawingRevisionsCollection into a serializable list of per-entity proxy stubs and back
 * again. The three-argument constructor walks the collection and then its deleted entities,
 * wrapping each in a stub. GetCollection builds a collection from the stubs' entities and caches
 * it, and the implicit conversion simply calls it.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	
	[XmlType(TypeName = "DrawingRevisionsCollectionProxyStub")]
	public class DrawingRevisionsCollectionProxyStub
	{
		/// <summary>
		/// Left out of both binary and XML serialization, so after deserialization it is null until
		/// GetCollection rebuilds it.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		private DrawingRevisionsCollection _coll;	
	
		/// <summary>
		/// (De)Serialization Proxy Class for esCollections that supports Business Objects and Generics.
		/// </summary>
		public List<DrawingRevisionsProxyStub> Collection = new List<DrawingRevisionsProxyStub>();
								 								
		protected DrawingRevisionsCollectionProxyStub() 
		{
		}
		
		public DrawingRevisionsCollectionProxyStub(esEntityCollection<DrawingRevisions> coll) : this(coll, false, false)
		{
		}
		
		public DrawingRevisionsCollectionProxyStub(esEntityCollection<DrawingRevisions> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public static implicit operator DrawingRevisionsCollection(DrawingRevisionsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}
		
		public Type GetEntityType()
		{
			return typeof(DrawingRevisions);
		}
		
		public DrawingRevisionsCollectionProxyStub(esEntityCollection<DrawingRevisions> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{			
			foreach (DrawingRevisions e in coll)
			{				
				// Rows in any other state are skipped here. For example, one added row plus two
				// unchanged rows with dirtyRowsOnly true gives one stub.
				if (e.RowState == esDataRowState.Added || e.RowState == esDataRowState.Modified)
				{						
					Collection.Add(new DrawingRevisionsProxyStub(e, dirtyColumnsOnly));
				}
				else if (e.RowState == esDataRowState.Unchanged && dirtyRowsOnly == false)
				{
					Collection.Add(new DrawingRevisionsProxyStub(e, dirtyColumnsOnly));
				}				
			}	
			
			// Deleted entities are added whatever the flags are, so deletions survive the round
			// trip.
			if (coll.es.DeletedEntities != null)
			{
				foreach (DrawingRevisions e in coll.es.DeletedEntities)
				{						
					Collection.Add(new DrawingRevisionsProxyStub(e, dirtyColumnsOnly));
				}
			}					
		}
		
		public DrawingRevisionsCollection GetCollection()
		{		
			// The collection is built only once, so stubs added to Collection afterwards never
			// reach the returned instance.
			if (this._coll == null)
			{
				_coll = new DrawingRevisionsCollection();

				foreach (DrawingRevisionsProxyStub e in this.Collection)
				{				
					_coll.AttachEntity(e.Entity); 
				}	
			}			
			
			return _coll;
		}			
	}	
}
