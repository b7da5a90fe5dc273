/*
 * Makes the tombstone collection usable from LINQ and across service boundaries. Lookups run over
 * the loaded entities in memory. Implicit conversions wrap the collection in a proxy stub or a WCF
 * packet and unwrap it again.
 */
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL {
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[XmlType("ProjectInputsTombstonesCollection")]
	public class ProjectInputsTombstonesCollection : esProjectInputsTombstonesCollection, IEnumerable<ProjectInputsTombstones> {
			
		public ProjectInputsTombstonesCollection() {
		}
		
		/// <summary>
		/// Scans only the entities already loaded and runs no database query. Returns null when no
		/// Id matches, and throws InvalidOperationException if two loaded entities share one Id.
		/// </summary>
		public ProjectInputsTombstones FindByPrimaryKey(Guid id) {
			return this.SingleOrDefault(e => e.Id == id);
		}
		
		/// <summary>
		/// Uses the stub's one-argument constructor, so all rows and all columns are copied,
		/// whether changed or not.
		/// </summary>
		public static implicit operator ProjectInputsTombstonesCollectionProxyStub(ProjectInputsTombstonesCollection coll) {
			return new ProjectInputsTombstonesCollectionProxyStub(coll);
		}

		#region WCF Partial
		
		[DataContract]
		[KnownType(typeof(ProjectInputsTombstones))]
		public class ProjectInputsTombstonesCollectionWCFPacket : esCollectionWCFPacket<ProjectInputsTombstonesCollection> {
			public static implicit operator ProjectInputsTombstonesCollection(ProjectInputsTombstonesCollection.ProjectInputsTombstonesCollectionWCFPacket packet) {
				return packet.Collection;
			}

			public static implicit operator ProjectInputsTombstonesCollection.ProjectInputsTombstonesCollectionWCFPacket(ProjectInputsTombstonesCollection collection) {
				return new ProjectInputsTombstonesCollection.ProjectInputsTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
		#endregion
	}
}
