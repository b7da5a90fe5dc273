/*
 * Concrete tombstone entity and collection types on top of their es-prefixed bases, with key-based
 * deletion, in-memory key lookup and conversions to proxy stubs and WCF packets. The static Delete
 * overloads remove a row by Id without loading it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL 
{
	[Serializable]
	[System.Runtime.Serialization.KnownType(typeof(DefaultDisplaySettingsTombstones))]
	[System.Runtime.Serialization.DataContract]
	[XmlType("DefaultDisplaySettingsTombstones")]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	public class DefaultDisplaySettingsTombstones : esDefaultDisplaySettingsTombstones
	{	
		public DefaultDisplaySettingsTombstones()
		{	
		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{
			get 
			{
				return base.Debug;
			}
		}
		

		public override esEntity CreateInstance()
		{
			return new DefaultDisplaySettingsTombstones();
		}
				
		/// <summary>
		/// Builds an entity holding only the key. AcceptChanges makes it count as an existing
		/// unchanged row rather than a new one, so MarkAsDeleted records a deletion of that Id,
		/// which Save then applies.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			DefaultDisplaySettingsTombstones entity = new DefaultDisplaySettingsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps as Delete(Guid), with sqlAccessType passed to Save.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			DefaultDisplaySettingsTombstones entity = new DefaultDisplaySettingsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		/// <summary>
		/// Creates a new proxy stub on every conversion.
		/// </summary>
		public static implicit operator DefaultDisplaySettingsTombstonesProxyStub(DefaultDisplaySettingsTombstones entity)
		{
			return new DefaultDisplaySettingsTombstonesProxyStub(entity);
		}
	}
	


	[Serializable]
	[XmlType("DefaultDisplaySettingsTombstonesCollection")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	public class DefaultDisplaySettingsTombstonesCollection : esDefaultDisplaySettingsTombstonesCollection, IEnumerable<DefaultDisplaySettingsTombstones>
	{
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(DefaultDisplaySettingsTombstones))]
		public class DefaultDisplaySettingsTombstonesCollectionWCFPacket : esCollectionWCFPacket<DefaultDisplaySettingsTombstonesCollection>
		{
			public static implicit operator DefaultDisplaySettingsTombstonesCollection(DefaultDisplaySettingsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			/// <summary>
			/// Wraps the given collection in a new packet.
			/// </summary>
			public static implicit operator DefaultDisplaySettingsTombstonesCollectionWCFPacket(DefaultDisplaySettingsTombstonesCollection collection)
			{
				return new DefaultDisplaySettingsTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
		
		/// <summary>
		/// Searches the rows already in memory. SingleOrDefault returns null when no row has this
		/// Id and throws InvalidOperationException when more than one does.
		/// </summary>
		public DefaultDisplaySettingsTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

		public static implicit operator DefaultDisplaySettingsTombstonesCollectionProxyStub(DefaultDisplaySettingsTombstonesCollection coll)
		{
			return new DefaultDisplaySettingsTombstonesCollectionProxyStub(coll);
		}
	}
}
