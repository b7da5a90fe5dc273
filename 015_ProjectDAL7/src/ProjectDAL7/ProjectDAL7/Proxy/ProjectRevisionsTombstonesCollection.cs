/*
 * Concrete tombstone collection offering an in-memory key lookup, a WCF packet that wraps and
 * unwraps the collection through implicit operators, and an implicit conversion to the collection
 * proxy stub.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Xml.Serialization;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Linq.Expressions;

namespace AldaVio.ProjectFile.DAL
{
	[XmlType("ProjectRevisionsTombstonesCollection")]
	[CollectionDataContract]
	[Serializable]
	[DebuggerDisplay("Count = {Count}")]
	public class ProjectRevisionsTombstonesCollection : esProjectRevisionsTombstonesCollection, IEnumerable< ProjectRevisionsTombstones>
	{
		public ProjectRevisionsTombstones FindByPrimaryKey(Guid id)
		{
			// Scans only the entities already in this collection and does not query the database.
			// It returns null when no entity has the key, and SingleOrDefault throws
			// InvalidOperationException if more than one does.
			return this.SingleOrDefault(e => e.Id == id);
		}
		
		#region WCF Service Class
		
		[DataContract]
		[KnownType(typeof(ProjectRevisionsTombstones))]
		public class ProjectRevisionsTombstonesCollectionWCFPacket : esCollectionWCFPacket<ProjectRevisionsTombstonesCollection>
		{
			public static implicit operator ProjectRevisionsTombstonesCollection(ProjectRevisionsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator ProjectRevisionsTombstonesCollectionWCFPacket(ProjectRevisionsTombstonesCollection collection)
			{
				return new ProjectRevisionsTombstonesCollectionWCFPacket() { Collection = collection };
			}
		}
		
		#endregion
		
		#region Conversion Operators
		
		public static implicit operator ProjectRevisionsTombstonesCollectionProxyStub(ProjectRevisionsTombstonesCollection coll)
		{
			// Uses the one-argument stub constructor, so Unchanged, Modified and Added rows and
			// the deleted entities all go into the stub, each with every column.
			return new ProjectRevisionsTombstonesCollectionProxyStub(coll);
		}
		
		#endregion
	}
}
