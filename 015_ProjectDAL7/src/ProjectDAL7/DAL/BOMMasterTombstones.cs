using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region BOMMasterTombstonesCollection
	
	[Serializable]
	[CollectionDataContract]
    [XmlType("BOMMasterTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class BOMMasterTombstonesCollection : esBOMMasterTombstonesCollection, System.Collections.Generic.IEnumerable<BOMMasterTombstones>
	{
		#region FindByPrimaryKey

		/// <summary>
		/// Scans the loaded entities only. Returns null when none match, and SingleOrDefault throws
		/// InvalidOperationException if two entities share the id.
		/// </summary>
		public BOMMasterTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

		#endregion
		
		#region DTO Tranforms
		/// <summary>
		/// Converts an Entity Collection to a Proxy Stub Collection
		/// </summary>
		public static implicit operator BOMMasterTombstonesCollectionProxyStub(BOMMasterTombstonesCollection coll)
		{
			// Includes every row and every column. Use the stub constructors directly to send only
			// dirty rows or dirty columns.
			return new BOMMasterTombstonesCollectionProxyStub(coll);
		}

		#endregion

		#region BOMMasterTombstonesCollectionWCFPacket	
		/// <summary>
		/// The purpose of the CollectionWCFPacket is to encapsulate the necessary data needed 
		/// when dealing with EntitySpaces data within a WCF Serialized environment
		/// </summary>
		[DataContract]
		[KnownType(typeof(BOMMasterTombstones))]
		public class BOMMasterTombstonesCollectionWCFPacket : esCollectionWCFPacket<BOMMasterTombstonesCollection>
		{
			
			public static implicit operator BOMMasterTombstonesCollection(BOMMasterTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator BOMMasterTombstonesCollectionWCFPacket(BOMMasterTombstonesCollection collection)
			{
				// Wraps the same collection instance for WCF transport.
				return new BOMMasterTombstonesCollectionWCFPacket { Collection = collection };
			}
			
		}
		#endregion
	}
	#endregion

	#region BOMMasterTombstones
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(BOMMasterTombstones))]
	[XmlType("BOMMasterTombstones")]
	public class BOMMasterTombstones : esBOMMasterTombstones
	{
		#region Default Constructor
		public BOMMasterTombstones()
		{
		}
		#endregion
		
		#region Debug
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		#endregion
		
		#region CreateInstance
		/// <summary>
		/// Lets the base classes create rows of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new BOMMasterTombstones();
		}
		#endregion
			
		#region Static Delete

		///<summary>
		/// Deletes a row in the 'BOMMasterTombstones' table.
		///</summary>			
		///<remarks>Alternatively you can fetch an instance then call MarkAsDeleted and Save.
		///e.g. 
		///BOMMasterTombstones obj = new BOMMasterTombstones();
		///obj.LoadByPrimaryKey(PKValue);
		///obj.MarkAsDeleted();
		///obj.Save();
		///</remarks>
		public static void Delete(System.Guid id)
		{
			BOMMasterTombstones obj = new BOMMasterTombstones();
			// Only the key is set. AcceptChanges makes the entity count as an existing unchanged
			// row, so MarkAsDeleted and Save act on the stored row without loading it first.
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}


		///<summary>
		/// Deletes a row in the 'BOMMasterTombstones' table using the esSqlAccessType override.
		///</summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			BOMMasterTombstones obj = new BOMMasterTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
		
		#region DTO Tranforms
		
		///<summary>
		/// Implicit conversion from a BOMMasterTombstones instance to a BOMMasterTombstonesProxyStub instance.
		///</summary>
		public static implicit operator BOMMasterTombstonesProxyStub(BOMMasterTombstones entity)
		{
			// Wraps the same instance with all columns included.
			return new BOMMasterTombstonesProxyStub(entity);
		}
		#endregion
	}
	#endregion
}
