using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("AccountInfoTombstonesCollection")]
	public class AccountInfoTombstonesCollection : esAccountInfoTombstonesCollection, IEnumerable<AccountInfoTombstones>
	{
		#region WCFPacketClass - For WCF Support Only
		
		[DataContract]
		[KnownType(typeof(AccountInfoTombstones))]
		public class AccountInfoTombstonesCollectionWCFPacket : esCollectionWCFPacket<AccountInfoTombstonesCollection>
		{
			/// <summary>
			/// Unwraps the packet and returns the collection it holds.
			/// </summary>
			public static implicit operator AccountInfoTombstonesCollection(AccountInfoTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator AccountInfoTombstonesCollectionWCFPacket(AccountInfoTombstonesCollection collection)
			{
				// Each conversion creates a new packet that holds a reference to the same
				// collection.
				return new AccountInfoTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
		#endregion

		#region AccountInfoTombstonesCollectionProxyStub
		
		/// <summary>
		/// Performs an implicit typecast from type AccountInfoTombstonesCollection to type
		/// AccountInfoTombstonesCollectionProxyStub so your object can be serialized in a webservice.
		/// </summary>
		///
		/// <param name="coll">The source AccountInfoTombstonesCollection object that will be converted.</param>
		///
		/// <returns>An instance of AccountInfoTombstonesCollectionProxyStub populated with the data from the AccountInfoTombstonesCollection object being converted.</returns>
		public static implicit operator AccountInfoTombstonesCollectionProxyStub(AccountInfoTombstonesCollection coll)
		{
			// Includes every row and every column. Use the stub constructor with flags to send
			// dirty rows or dirty columns only.
			var p = new AccountInfoTombstonesCollectionProxyStub(coll);
			return p;
		}
		#endregion
		
		#region FindByPrimaryKey
		
		/// <summary>
		/// 	Finds a AccountInfoTombstones object in the collection via its PK.
		/// </summary>
		/// <param name="id">System.Guid</param>
		///
		/// <returns>AccountInfoTombstones</returns>
		public AccountInfoTombstones FindByPrimaryKey(System.Guid id)
		{
			// SingleOrDefault throws InvalidOperationException if more than one entity has this
			// Id, and returns null if none does. The Guid is compared as a nullable, so entities
			// with a null Id never match.
			return this.SingleOrDefault(e => e.Id == id);
		}
		#endregion
	}
}
