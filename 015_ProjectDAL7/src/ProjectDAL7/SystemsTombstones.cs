/*
 * Defines the SystemsTombstones entity and its collection on top of the EntitySpaces base classes.
 * It adds deletes by key, lookup by primary key, implicit conversions to proxy stubs for XML, and
 * a WCF packet that converts to and from the collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
    [DataContract]
    [Serializable]
    [XmlType("SystemsTombstones")]
    [DebuggerDisplay("Data = {Debug}")]
    [KnownType(typeof(SystemsTombstones))]
    public class SystemsTombstones : esSystemsTombstones
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
        protected override EntitySpaces.Core.esEntityDebuggerView[] Debug { get { return base.Debug; } }

        public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new SystemsTombstones();
		}

        public static void Delete(System.Guid id)
		{
			// Deletes without loading the row. AcceptChanges makes the new entity look like an
			// existing unchanged row, so MarkAsDeleted followed by Save issues a delete for this
			// Id instead of an insert.
			SystemsTombstones entity = new SystemsTombstones() { Id = id };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			SystemsTombstones entity = new SystemsTombstones() { Id = id };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			// Same sequence, with the SQL access type passed on to Save.
			entity.Save(sqlAccessType);
		}        
		
		public static implicit operator SystemsTombstonesProxyStub(SystemsTombstones entity)
		{
			return new SystemsTombstonesProxyStub(entity);
		}
    }

    [Serializable]
    [CollectionDataContract]
    [XmlType("SystemsTombstonesCollection")]
    [DebuggerDisplay("Count = {Count}")]
    public class SystemsTombstonesCollection : esSystemsTombstonesCollection, IEnumerable<SystemsTombstones>
    {
		public SystemsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Searches only the loaded entities; it returns null when no Id matches and throws
			// InvalidOperationException when more than one does.
			return this.SingleOrDefault(e => e.Id == id);
		}		
		
		public static implicit operator SystemsTombstonesCollectionProxyStub(SystemsTombstonesCollection coll)
		{
			return new SystemsTombstonesCollectionProxyStub(coll);
		}

		[DataContract]
		[KnownType(typeof(SystemsTombstones))]
		public class SystemsTombstonesCollectionWCFPacket : esCollectionWCFPacket<SystemsTombstonesCollection>
		{
			/// <summary>
			/// Together with the conversion below, lets a collection be sent as a packet and read
			/// back as a collection without explicit wrapping.
			/// </summary>
			public static implicit operator SystemsTombstonesCollection(SystemsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator SystemsTombstonesCollectionWCFPacket(SystemsTombstonesCollection collection)
			{
				return new SystemsTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
    }
}
