/*
 * A typed collection of tombstone entities with a lookup by key and an implicit conversion to a
 * proxy stub. A nested packet type carries the collection over a data contract and converts
 * implicitly in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;

using AldaVio.ProjectFile.DAL; 

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("CablesTombstonesCollection")]
	public class CablesTombstonesCollection : esCablesTombstonesCollection, 
		    IEnumerable<CablesTombstones>
	{
		
		#region Find Methods

		#region FindByPrimaryKey

		///	<summary>
		///	Finds the record by its primaryKey.
		///	</summary>
		///	<returns>
		/// Returns the loaded object, null if not found
		///	</returns>
		///	<param name="id"></param>
		public CablesTombstones FindByPrimaryKey(System.Guid id)
		{
			// SingleOrDefault returns null when no item has this Id and throws
			// InvalidOperationException when two or more do. Items whose Id is null never match.
			return this.SingleOrDefault(e => e.Id == id);
		}
		#endregion
		#endregion

		#region implicit casting

		///	<summary>
		/// Used to create a Proxy Stub	
		///</summary>	
		public static implicit operator CablesTombstonesCollectionProxyStub(CablesTombstonesCollection coll)
		{
			return new CablesTombstonesCollectionProxyStub(coll);
		}

		#endregion

		#region WCFPacket Data Transfer Object

		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(CablesTombstones))]

		public class CablesTombstonesCollectionWCFPacket : esCollectionWCFPacket<CablesTombstonesCollection>
		{

			#region implicit casting

			public static implicit operator CablesTombstonesCollection(CablesTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator CablesTombstonesCollectionWCFPacket(CablesTombstonesCollection collection)
			{
				// The reverse conversion above returns whatever the packet's Collection property
				// holds.
				return new CablesTombstonesCollectionWCFPacket { Collection = collection };
			}

			#endregion

		}
		#endregion
	}
}
