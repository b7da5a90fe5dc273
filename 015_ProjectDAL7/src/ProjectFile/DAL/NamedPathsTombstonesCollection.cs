/*
 * A collection of NamedPathsTombstones entities. It offers lookup by primary key, a conversion to
 * its proxy stub, and a WCF packet type that converts to and from the collection. The abstract
 * base supplies the metadata and collection name and holds one query. That query is created lazily
 * by Query or GetDynamicQuery, or replaced by Load. Every path runs InitQuery, which sets the load
 * callback and gives the query the collection's connection when the query has none.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType("NamedPathsTombstonesCollection")]
	[CollectionDataContract]
	[DebuggerDisplay("Count = {Count}")]
	public class NamedPathsTombstonesCollection : esNamedPathsTombstonesCollection, IEnumerable<NamedPathsTombstones>
	{
		public NamedPathsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Searches the loaded entities in memory. It returns null when no entity has the key
			// and throws InvalidOperationException when more than one does.
			return this.SingleOrDefault(e => e.Id == id);
		}

		public static implicit operator NamedPathsTombstonesCollectionProxyStub(NamedPathsTombstonesCollection coll)
		{
			return new NamedPathsTombstonesCollectionProxyStub(coll);
		}

		/// <summary>
		/// Wraps the collection for WCF transfer. The two implicit conversions let a packet and a
		/// collection stand in for each other.
		/// </summary>
		[DataContract]
		[KnownType(typeof(NamedPathsTombstones))]
		public class NamedPathsTombstonesCollectionWCFPacket : esCollectionWCFPacket<NamedPathsTombstonesCollection>
		{
			public static implicit operator NamedPathsTombstonesCollection(NamedPathsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator NamedPathsTombstonesCollectionWCFPacket(NamedPathsTombstonesCollection collection)
			{
				return new NamedPathsTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
	}

	[Serializable]
	public abstract class esNamedPathsTombstonesCollection : CollectionBase<NamedPathsTombstones>
	{
		private NamedPathsTombstonesQuery query;

		#region GetMetadata, GetCollectionName
		
		protected override IMetadata Meta
		{
		    get { return NamedPathsTombstonesMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "NamedPathsTombstonesCollection";
		}
		#endregion

		#region Query Logic
		
		[System.ComponentModel.Browsable(false)]
		public NamedPathsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new NamedPathsTombstonesQuery();
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		public bool Load(NamedPathsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}
		
		/// <summary>
		/// Uses the query held in the field, creating and wiring one when none exists, so this
		/// method and Query share the same instance.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new NamedPathsTombstonesQuery();
				InitQuery(query);
			}
			
			return this.query;
		}

		/// <summary>
		/// The cast throws InvalidCastException if the query is not a NamedPathsTombstonesQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((NamedPathsTombstonesQuery)query);
		}

		protected void InitQuery(NamedPathsTombstonesQuery query)
		{
			// The load callback fills this collection with the returned rows. A query that already
			// has a connection keeps it.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}		
		#endregion
	}
}
