/*
 * Concrete entity and collection classes for the ProjectInfoTombstones table, built on the
 * esProjectInfoTombstones base classes. The entity adds static helpers that delete a row by key
 * without loading it first, plus a conversion to its proxy stub. The collection adds an in-memory
 * primary-key lookup, a proxy-stub conversion and a WCF packet type that wraps a collection for
 * message contracts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Collections;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectInfoTombstones' table
	/// </summary>

	[Serializable]
	[DataContract]
	[XmlType("ProjectInfoTombstones")]
	[DebuggerDisplay("Data = {Debug}")]
	[KnownType(typeof(ProjectInfoTombstones))]
	public class ProjectInfoTombstones : esProjectInfoTombstones
	{
		#region Static Quick Access Methods

		/// <summary>
		/// Builds an entity holding only the key; AcceptChanges makes it look like an existing
		/// unchanged row, and MarkAsDeleted then flags it so that Save sends a delete for that Id
		/// with no prior load.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			ProjectInfoTombstones obj = new ProjectInfoTombstones();
			obj.Id = id;			
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			
			
			obj.Save();
		}
		
		/// <summary>
		/// Same as the overload above, but uses the SQL access type the caller passes instead of
		/// the connection's setting.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			ProjectInfoTombstones obj = new ProjectInfoTombstones();
			obj.Id = id;			
			
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			
			obj.Save(sqlAccessType);
		}
		
		/// <summary>Converts the esEntity into a ProjectInfoTombstonesProxyStub.</summary>
		public static implicit operator ProjectInfoTombstonesProxyStub(ProjectInfoTombstones entity)
		{
			return new ProjectInfoTombstonesProxyStub(entity);
		}

		#endregion
		
		#region Constructors
		/// <summary>Initializes a new instance of the ProjectInfoTombstones class.</summary>
		public ProjectInfoTombstones() : base() 
		{
		}

		#endregion
		
		#region Overridden Methods

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
		  get
		  {
			return base.Debug;
		  }
		}

        /// <summary>
        /// Returns a new instance of this concrete type when the base class asks for one.
        /// </summary>
        public override esEntity CreateInstance()
        {
			return new ProjectInfoTombstones();
        }
		#endregion
	}



	[Serializable]
	[XmlType("ProjectInfoTombstonesCollection")]
	[DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	public class ProjectInfoTombstonesCollection : esProjectInfoTombstonesCollection, IEnumerable<ProjectInfoTombstones>
	{
		#region Querying

		/// <summary>
		/// Searches only entities already loaded into this collection; returns null when none
		/// matches and throws InvalidOperationException when more than one has the key.
		/// </summary>
		public ProjectInfoTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

		#endregion
		
		#region Explicit Conversions

		/// <summary>
		/// Casts a ProjectInfoTombstonesCollection instance into a ProjectInfoTombstonesCollectionProxyStub instance.
		/// </summary>
		public static implicit operator ProjectInfoTombstonesCollectionProxyStub(ProjectInfoTombstonesCollection coll)
		{
			return new ProjectInfoTombstonesCollectionProxyStub(coll);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// This is a collection class that contains ProjectInfoTombstones objects
		/// </summary>
		public ProjectInfoTombstonesCollection() : base()
        {
		}

		#endregion

		#region WCF Message Contracts Collection Wrapper

		/// <summary>
		/// Wraps the collection for WCF; the two implicit conversions let a packet and a collection
		/// stand in for each other.
		/// </summary>
		[DataContract]
		[KnownType(typeof(ProjectInfoTombstones))]
		public class ProjectInfoTombstonesCollectionWCFPacket : esCollectionWCFPacket<ProjectInfoTombstonesCollection>
		{
			public static implicit operator ProjectInfoTombstonesCollection(ProjectInfoTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator ProjectInfoTombstonesCollectionWCFPacket(ProjectInfoTombstonesCollection collection)
			{
				return new ProjectInfoTombstonesCollectionWCFPacket {Collection = collection};
			}
			
		}
		#endregion	
	}
}
