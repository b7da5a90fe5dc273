/*
 * Typed collection of tombstone entities that adds an in-memory lookup by key and conversions to
 * its serializable forms. The nested WCF packet and the proxy stub conversion let the collection
 * be wrapped for transport and unwrapped again.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Xml.Serialization.XmlType("ProjectSignalTypesTombstonesCollection")]
	[CollectionDataContract]
	public class ProjectSignalTypesTombstonesCollection : esProjectSignalTypesTombstonesCollection, IEnumerable<ProjectSignalTypesTombstones>
	{
		/// <summary>
		/// Searches only the entities already loaded, without querying the database; returns null
		/// when no Id matches, and SingleOrDefault throws InvalidOperationException if two entities
		/// share the Id.
		/// </summary>
		public ProjectSignalTypesTombstones FindByPrimaryKey(Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}
	
		/// <summary>
		/// Wraps the collection for WCF transport; the two implicit conversions let code pass a
		/// collection where a packet is expected and take the collection back out of a received
		/// packet.
		/// </summary>
		[DataContract]
		[KnownType(typeof(ProjectSignalTypesTombstones))]
		public class ProjectSignalTypesTombstonesCollectionWCFPacket : esCollectionWCFPacket<ProjectSignalTypesTombstonesCollection>
		{
			public static implicit operator ProjectSignalTypesTombstonesCollection(ProjectSignalTypesTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator ProjectSignalTypesTombstonesCollectionWCFPacket(ProjectSignalTypesTombstonesCollection collection)
			{
				return new ProjectSignalTypesTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}

		public static implicit operator ProjectSignalTypesTombstonesCollectionProxyStub(ProjectSignalTypesTombstonesCollection coll)
		{
			return new ProjectSignalTypesTombstonesCollectionProxyStub(coll);
		}
			
		#region Constructors	
		public ProjectSignalTypesTombstonesCollection() {}		

		#endregion	

	}
}
