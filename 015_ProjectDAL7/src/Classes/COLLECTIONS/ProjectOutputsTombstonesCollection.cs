/*
 * Extends the generated ProjectOutputsTombstones collection with a lookup by Id and with implicit
 * conversions to its WCF packet and proxy-stub forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Runtime.Serialization.CollectionDataContract]
	[XmlType("ProjectOutputsTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	public class ProjectOutputsTombstonesCollection : esProjectOutputsTombstonesCollection, IEnumerable<ProjectOutputsTombstones>
	{	
		/// <summary>
		/// Wraps the collection for WCF data-contract transfer. The two implicit operators let a
		/// collection and its packet stand in for each other, and the packet hands back the same
		/// collection object it was given.
		/// </summary>
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(ProjectOutputsTombstones))]
		public class ProjectOutputsTombstonesCollectionWCFPacket : esCollectionWCFPacket<ProjectOutputsTombstonesCollection>
		{
			public static implicit operator ProjectOutputsTombstonesCollection(ProjectOutputsTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator ProjectOutputsTombstonesCollectionWCFPacket(ProjectOutputsTombstonesCollection collection)
			{
				return new ProjectOutputsTombstonesCollectionWCFPacket { Collection = collection };
			}
		}
	

		/// <summary>
		/// Locates the ProjectOutputsTombstones by its primary key
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ProjectOutputsTombstones FindByPrimaryKey(System.Guid id)
		{
			// Scans the loaded items one by one. It returns null when no entity has the id, and
			// SingleOrDefault throws InvalidOperationException if more than one does.
			return this.SingleOrDefault(e => e.Id == id);
		}


		#region ProjectOutputsTombstonesCollectionProxyStub Casting Operators
		
		static public implicit operator ProjectOutputsTombstonesCollectionProxyStub(ProjectOutputsTombstonesCollection coll)
		{
			return new ProjectOutputsTombstonesCollectionProxyStub(coll);
		}
		#endregion
	}
}
