/*
 * Tombstone entity and collection types for project settings, with conversions to proxy stubs and
 * a WCF packet. Delete(id) removes a row without loading it first: it builds an entity holding
 * only the key, settles it with AcceptChanges, marks it deleted, and saves.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	#region ProjectSettingsTombstones

	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract, KnownType(typeof(ProjectSettingsTombstones))]
	[XmlType("ProjectSettingsTombstones")]
	public class ProjectSettingsTombstones : esProjectSettingsTombstones
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }

		/// <summary>
		/// Factory the base uses to create instances of this concrete type.
		/// </summary>
		override public esEntity CreateInstance()
		{
			return new ProjectSettingsTombstones();
		}

		#region static Delete methods
		/// <summary>
		/// AcceptChanges runs before MarkAsDeleted, so the key-only entity is handled as an
		/// existing row and Save issues a delete for that id.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			var entity = new ProjectSettingsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same key-only delete, but saved with the access type the caller picks.
		/// </summary>
		public static void Delete(System.Guid id, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entity = new ProjectSettingsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion
		
		#region implicit conversion operator
		public static implicit operator ProjectSettingsTombstonesProxyStub(ProjectSettingsTombstones entity)
		{
			return new ProjectSettingsTombstonesProxyStub(entity);
		}
		#endregion
		
	}



	#endregion

	#region ProjectSettingsTombstonesCollection

	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("ProjectSettingsTombstonesCollection")]
	public class ProjectSettingsTombstonesCollection : esProjectSettingsTombstonesCollection, IEnumerable<ProjectSettingsTombstones>
	{
		/// <summary>
		/// Searches the rows already in memory, not the database. Returns null when no row matches,
		/// and SingleOrDefault throws InvalidOperationException if more than one row has the id.
		/// </summary>
		public ProjectSettingsTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}
		
		#region implicit conversion operator
		public static implicit operator ProjectSettingsTombstonesCollectionProxyStub(ProjectSettingsTombstonesCollection coll)
		{
			return new ProjectSettingsTombstonesCollectionProxyStub(coll);
		}

		#endregion

		#region WCF Collection Packet Class
		/// <summary>
		/// Wraps the collection for WCF transfer. The two implicit conversions let callers move
		/// between the packet and the bare collection without explicit unwrapping.
		/// </summary>
		[DataContract]
		[KnownType(typeof(ProjectSettingsTombstones))]
		public class ProjectSettingsTombstonesCollectionWCFPacket : esCollectionWCFPacket<ProjectSettingsTombstonesCollection>
		{
			#region implicit conversion operator
			public static implicit operator ProjectSettingsTombstonesCollection(ProjectSettingsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}

			public static implicit operator ProjectSettingsTombstonesCollectionWCFPacket(ProjectSettingsTombstonesCollection collection)
			{
				var packet = new ProjectSettingsTombstonesCollectionWCFPacket();
				packet.Collection = collection;
				return packet;
			}
			#endregion
		}
		#endregion
		
	}



	#endregion

}
