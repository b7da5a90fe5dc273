/*
 * Collection of ProjectManufacturersTombstones entities, built on the framework's CollectionBase.
 * It can be wrapped in a WCF packet or a proxy stub and converted back, and can find an entity by
 * key among those already in memory. The abstract base creates or accepts a query lazily, points
 * it at the collection's load callback and connection, and returns it to the framework through
 * GetDynamicQuery and HookupQuery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;
using System.ComponentModel;

namespace AldaVio.ProjectFile.DAL
{
	[XmlType("ProjectManufacturersTombstonesCollection")]
	[System.Diagnostics.DebuggerDisplay("Count = {Count}")]
	[CollectionDataContract]
	[Serializable]
	public class ProjectManufacturersTombstonesCollection : esProjectManufacturersTombstonesCollection, IEnumerable<ProjectManufacturersTombstones>
	{
		public ProjectManufacturersTombstonesCollection()
		{
		}

		/// <summary>
		/// Implicit conversions in both directions let the collection and its WCF packet stand in
		/// for each other.
		/// </summary>
		[DataContract]
		[KnownType(typeof(AldaVio.ProjectFile.DAL.ProjectManufacturersTombstones))]
		public class ProjectManufacturersTombstonesCollectionWCFPacket : EntitySpaces.Core.esCollectionWCFPacket<ProjectManufacturersTombstonesCollection>
		{
			public static implicit operator ProjectManufacturersTombstonesCollection(ProjectManufacturersTombstonesCollectionWCFPacket packet)
			{
				return packet.Collection;
			}
			
			public static implicit operator ProjectManufacturersTombstonesCollectionWCFPacket(ProjectManufacturersTombstonesCollection collection)
			{
				return new ProjectManufacturersTombstonesCollectionWCFPacket {Collection = collection};
			}
			
		}
		

		/// <summary>
		/// Searches only entities already in the collection. It returns null when none matches, and
		/// SingleOrDefault throws InvalidOperationException if two entities share the Id.
		/// </summary>
		public ProjectManufacturersTombstones FindByPrimaryKey(System.Guid id)
		{
			return this.SingleOrDefault(e => e.Id == id);
		}

		#region Static WCF Helpers
    	
		/// <summary>
		/// Each conversion builds a new proxy stub from the collection's current contents.
		/// </summary>
		public static implicit operator ProjectManufacturersTombstonesCollectionProxyStub(ProjectManufacturersTombstonesCollection coll)
		{
			return new ProjectManufacturersTombstonesCollectionProxyStub(coll);
		}
		#endregion
	}

	[Serializable]
	public abstract class esProjectManufacturersTombstonesCollection : CollectionBase<ProjectManufacturersTombstones>
	{
		protected override System.String GetCollectionName()
		{
			return "ProjectManufacturersTombstonesCollection";
		}
	 
		#region Query Logic
		/// <summary>
		/// Keeps a connection already set on the query, and otherwise gives it the collection's
		/// connection.
		/// </summary>
		protected void InitQuery(ProjectManufacturersTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		/// <summary>
		/// The framework hands its query in here; a query of any type other than
		/// ProjectManufacturersTombstonesQuery makes the cast throw.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectManufacturersTombstonesQuery)query);
		}
		#endregion
			
		[Browsable(false)]
		public ProjectManufacturersTombstonesQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ProjectManufacturersTombstonesQuery();
					InitQuery(query);
				}
			
				return query;
			}
		}
		
		/// <summary>
		/// Stores the supplied query so Query and GetDynamicQuery return it afterwards, then wires
		/// it and loads.
		/// </summary>
		public bool Load(ProjectManufacturersTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		/// <summary>
		/// Creates the query in the same lazy way as Query, so the framework and callers share a
		/// single instance.
		/// </summary>
		protected override EntitySpaces.Interfaces.esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new ProjectManufacturersTombstonesQuery();
				InitQuery(query);
			}

			return query;
		}
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get	{ return ProjectManufacturersTombstonesMetadata.Meta(); }
		}
		
		
		#region Was Entity
		private ProjectManufacturersTombstonesQuery query;
		#endregion
	}
}
