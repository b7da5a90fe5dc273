/*
 * Wraps an entity collection in a serializable list of per-row stubs and turns that list back into
 * a live collection. The constructor walks the source collection, keeps rows by their state and
 * then appends the collection's deleted entities. GetCollection later attaches each stub's entity
 * to a new collection, which it builds once and caches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[System.Serializable()]
	[System.Xml.Serialization.XmlType(TypeName="UnassignedCablesCollectionProxyStub")]
	public class UnassignedCablesCollectionProxyStub
	{

		#region Constructors
		
		protected UnassignedCablesCollectionProxyStub()
		{
			} 

		public UnassignedCablesCollectionProxyStub(esEntityCollection<UnassignedCables> coll) : this(coll, false, false)
		{
		}
		
		public UnassignedCablesCollectionProxyStub(esEntityCollection<UnassignedCables> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false)
		{
		}
		
		public static implicit operator UnassignedCablesCollection(UnassignedCablesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(UnassignedCables);
		}
		
		/// <summary>
		/// Unchanged rows are kept only when dirtyRowsOnly is false, Modified and Added rows are
		/// always kept, and any other state falls through the switch. Example: two unchanged, one
		/// modified and one deleted entity with dirtyRowsOnly true give two stubs, the modified one
		/// and then the deleted one.
		/// </summary>
		public UnassignedCablesCollectionProxyStub(esEntityCollection<UnassignedCables> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach(UnassignedCables obj in coll)
			{
				switch(obj.RowState)
				{
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							Collection.Add(new UnassignedCablesProxyStub(obj, dirtyColumnsOnly));
						}	
						break;
					case esDataRowState.Modified:
					case esDataRowState.Added:
						Collection.Add(new UnassignedCablesProxyStub(obj, dirtyColumnsOnly));
						break;
				}
			}
			
			// Get the deleted ones too
			if(coll.es.DeletedEntities != null)
			{
				foreach(UnassignedCables entity in coll.es.DeletedEntities)
				{
					Collection.Add(new UnassignedCablesProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}
		
		#endregion
		
		public UnassignedCablesCollection GetCollection()
		{
			if(_coll == null)
			{
				_coll = new UnassignedCablesCollection();
				
				foreach(UnassignedCablesProxyStub entity in this.Collection)
				{
					_coll.AttachEntity(entity.Entity);
				}
				
			}
			
			return _coll;
		}

		#region Protected Properties

		/// <summary>
		/// Both serializers skip this field, so a deserialized stub rebuilds it on its first
		/// GetCollection call.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		[System.NonSerialized()]
		private UnassignedCablesCollection _coll;		

		#endregion
		
		
		public List<UnassignedCablesProxyStub> Collection = new List<UnassignedCablesProxyStub>();
	}
}
