/*
 * Concrete collection of Projects entities, with a nested WCF packet type whose implicit operators
 * wrap or unwrap the collection. Unlike the Groups, Permissions and Users collections, it has no
 * key lookup.
 */
using System.Collections.Generic;

namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[System.Runtime.Serialization.CollectionDataContract]
	[System.Xml.Serialization.XmlType("ProjectsCollection")]
	public class ProjectsCollection : esProjectsCollection, IEnumerable<Projects>
	{
		public ProjectsCollection()
		{

		}
		[System.Runtime.Serialization.DataContract]
		[System.Runtime.Serialization.KnownType(typeof(Projects))]
		public class ProjectsCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<ProjectsCollection>
		{
			/// <summary>
			/// Unwrapping returns the packet's Collection as it stands.
			/// </summary>
			public static implicit operator ProjectsCollection(ProjectsCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator ProjectsCollectionWCFPacket(ProjectsCollection collection)
			{
				return new ProjectsCollectionWCFPacket { Collection = collection };
			}
		}			
	}
}
