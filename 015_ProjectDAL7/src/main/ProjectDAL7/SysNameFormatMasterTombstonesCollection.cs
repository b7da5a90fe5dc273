namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Runtime.Serialization;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	[Serializable]
	[System.Xml.Serialization.XmlType("SysNameFormatMasterTombstonesCollection")]
	[CollectionDataContract]

	[DebuggerDisplay("Count = {Count}")]
	public class SysNameFormatMasterTombstonesCollection : esSysNameFormatMasterTombstonesCollection, IEnumerable< SysNameFormatMasterTombstones>
	{
		/// <summary>
		/// Searches only the entities already in the collection, without querying. Returns null
		/// when none match and throws InvalidOperationException when more than one has the key. An
		/// entity with a null Id never matches.
		/// </summary>
		public SysNameFormatMasterTombstones FindByPrimaryKey(System.Guid id)
		{
			return System.Linq.Enumerable.SingleOrDefault((IEnumerable<SysNameFormatMasterTombstones>)this, e => (e.Id == id));
		}

		#region IEnumerable< SysNameFormatMasterTombstones> Members

		#region Casting

		/// <summary>
		/// This is a very specialized method that should really only be used in the ASP.NET/WS 
		/// binding environments.
		/// If you really do use this function this will help you cast the collection (which can
		/// be cast directly) to a proper typed collection of ProxyStub objects which are very
		/// WS friendly.
		/// </summary>
		/// <param name="coll"></param>
		public static implicit operator SysNameFormatMasterTombstonesCollectionProxyStub(SysNameFormatMasterTombstonesCollection coll)
		{
			// Includes every row and every column, because both dirty flags are false. Each
			// conversion builds a new stub.
			return new SysNameFormatMasterTombstonesCollectionProxyStub(coll);
		}

		#endregion

		#endregion

		#region class SysNameFormatMasterTombstonesCollectionWCFPacket
		/// <summary>
		/// Wraps the collection for a DataContract. The two conversions let service code move
		/// between the packet and the collection.
		/// </summary>
		[DataContract]
		[KnownType(typeof(SysNameFormatMasterTombstones))]
	
		public class SysNameFormatMasterTombstonesCollectionWCFPacket : esCollectionWCFPacket<SysNameFormatMasterTombstonesCollection>
		{
			#region Casting

			public static implicit operator SysNameFormatMasterTombstonesCollection(SysNameFormatMasterTombstonesCollection.SysNameFormatMasterTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator SysNameFormatMasterTombstonesCollection.SysNameFormatMasterTombstonesCollectionWCFPacket(SysNameFormatMasterTombstonesCollection collection)
			{
				// The same collection instance is wrapped, not copied.
				return new SysNameFormatMasterTombstonesCollection.SysNameFormatMasterTombstonesCollectionWCFPacket() { Collection = collection };
			}
	
			#endregion
		}
		#endregion	

	}
}
