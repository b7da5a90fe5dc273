/*
 * Location entity built on the generated esLocations base. Deleting a location also records a
 * tombstone holding the deleted key and time, when the entity belongs to a collection. The static
 * Delete helpers build an entity that holds only the key and run it through that same soft-delete
 * path. Two extra string properties, which are not columns, are exposed to data binding.
 */
using System;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(Locations))]
	[XmlType("Locations")]
	public class Locations : esLocations
	{
		public Locations()
		{
		}
		#region Soft Deletes
		/// <summary>
		///  Performs a soft delete of the record.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// A tombstone can be added only through the owning collection's tombstone collection,
			// so a standalone entity skips this step.
			LocationsCollection coll = (LocationsCollection)this.GetCollection();
			
			if (coll != null)
			{
				LocationsTombstones tombstone = coll.GetTombstonesCollection().AddNew();
				
				tombstone.DeletedDate = DateTime.Now;
				// The tombstone keeps the deleted location's key, and Id gives the tombstone row a
				// key of its own.
				tombstone.DeletedPK = this.LocationGuid;
				tombstone.Id = System.Guid.NewGuid();
			}
			
			// The base call runs after the tombstone is created, so the location row itself is
			// still marked for deletion.
			base.MarkAsDeleted();
		}
		#endregion
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		} 

		public override esEntity CreateInstance()
		{
			return new Locations();
		}
		
		static public void Delete(System.Guid locationGuid)
		{
			var obj = new Locations();
			obj.LocationGuid = locationGuid;
			// AcceptChanges makes this key-only object count as an existing unchanged row rather
			// than a new one, so MarkAsDeleted and Save act on the stored row.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		/// <summary>
		/// Same as the overload above, except that Save receives the caller's sqlAccessType.
		/// </summary>
		static public void Delete(System.Guid locationGuid, esSqlAccessType sqlAccessType)
		{
			var obj = new Locations();
			obj.LocationGuid = locationGuid;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}	
		
		public static implicit operator LocationsProxyStub(Locations entity)
		{
			return new LocationsProxyStub(entity);
		}

		/// <summary>
		/// These two properties live only in memory and reach data binding through
		/// GetLocalBindingProperties below.
		/// </summary>
		public string OldQualifiedLocation { get; set; }
		public string FigureHandle { get; set; }
		
		protected override System.Collections.Generic.List<esPropertyDescriptor> GetLocalBindingProperties()
		{
		    return new System.Collections.Generic.List<esPropertyDescriptor>()
	        {
	            new esPropertyDescriptor(this, "OldQualifiedLocation", typeof(string)), 
	            new esPropertyDescriptor(this, "FigureHandle", typeof(string))
			};
		}

		public override string ToString()
		{
			return QualifiedLocation;
		}
	}
}
