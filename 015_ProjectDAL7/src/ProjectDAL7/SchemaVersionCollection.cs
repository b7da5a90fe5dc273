/*
 * Collection of SchemaVersion entities with a constructor that takes a connection name, an
 * in-memory key lookup, a proxy stub conversion and a data contract packet for passing the whole
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("SchemaVersionCollection")]
	public class SchemaVersionCollection : esSchemaVersionCollection, IEnumerable<SchemaVersion>, IEnumerable
	{
		public SchemaVersionCollection()
		{
		}

		public SchemaVersionCollection(esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}
		/// <summary>
		/// Scans only the rows already loaded; returns null when no row has the Id and throws if
		/// several do.
		/// </summary>
		public SchemaVersion FindByPrimaryKey(Guid id)
		{
			return this.Where(e => e.Id == id).SingleOrDefault();
		}
		public static implicit operator SchemaVersionCollectionProxyStub(SchemaVersionCollection coll)
		{
			return new SchemaVersionCollectionProxyStub(coll);
		}

		/// <summary>
		/// The packet converts implicitly to and from the collection, so either can be passed where
		/// the other is expected.
		/// </summary>
		[DataContract]
		[KnownType(typeof(SchemaVersion))]
		public class SchemaVersionCollectionWCFPacket : esCollectionWCFPacket<SchemaVersionCollection>
		{
			public static implicit operator SchemaVersionCollection(SchemaVersionCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator SchemaVersionCollectionWCFPacket(SchemaVersionCollection collection)
			{
				return new SchemaVersionCollectionWCFPacket { Collection = collection };
			}
		}				
	}
}
