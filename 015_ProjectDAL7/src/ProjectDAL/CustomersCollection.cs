/*
 * A typed collection of Customers with an optional connection name, a lookup by primary key, and
 * implicit conversions to and from a WCF packet type and a proxy stub.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[CollectionDataContract]
	[Serializable()]
		[XmlType("CustomersCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class CustomersCollection : esCustomersCollection, IEnumerable<Customers>
	{	
		public CustomersCollection()
		{

		}

		public CustomersCollection(EntitySpaces.Interfaces.esConnectionElement conn)
		{
			this.es.Connection.Name = conn.Name;
		}

		/// <summary>
		/// Scans the loaded items only. It returns null when nothing matches and throws
		/// InvalidOperationException if two items share the Id.
		/// </summary>
		public Customers FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

		
		#region IEnumerable<Customers> Members

		#region WCF Hack

		/// <summary>
		/// A hack to make Entities Spaces and WCF work.
		/// </summary>
		[DataContract]
		[KnownType(typeof(Customers))]
		public class CustomersCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<CustomersCollection>
		{
			/// <summary>
			/// Unwraps the packet and returns the collection it carries.
			/// </summary>
			public static implicit operator CustomersCollection(CustomersCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			/// <summary>
			/// Wraps the collection in a new packet so it can be sent over WCF.
			/// </summary>
			public static implicit operator CustomersCollectionWCFPacket(CustomersCollection collection)
			{
				return new CustomersCollectionWCFPacket { Collection = collection };
			}
		}
		#endregion

		public static implicit operator CustomersCollectionProxyStub(CustomersCollection coll)
		{			
			return new CustomersCollectionProxyStub(coll);
		}

		#endregion
		
	}
}
