/*
 * Concrete tombstone entity built on the esProjectEquipmentTombstones base. It supplies the
 * instance factory the framework calls, static deletes that remove a row knowing only its key, and
 * an implicit conversion into the serializable proxy stub.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ES.Common;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(ProjectEquipmentTombstones))]
	[System.Xml.Serialization.XmlType("ProjectEquipmentTombstones")]
	public partial class ProjectEquipmentTombstones : esProjectEquipmentTombstones
	{

		#region Data Property Used By DebuggerDisplay

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion	
		
		public override esEntity CreateInstance()
		{
			return new ProjectEquipmentTombstones();
		}

		/// <summary>
		/// Builds a throwaway entity holding only the key and saves it as a delete, so the row is
		/// not loaded before it is removed.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			ProjectEquipmentTombstones entity = new ProjectEquipmentTombstones()
			{
				Id = id
			};

			// AcceptChanges moves the new entity from Added to Unchanged, so MarkAsDeleted and
			// Save delete an existing row keyed by id instead of discarding a pending insert.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps as Delete(id), but passes sqlAccessType to Save to choose how the delete is
		/// issued.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			ProjectEquipmentTombstones entity = new ProjectEquipmentTombstones()
			{
				Id = id
			};

			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		public static implicit operator ProjectEquipmentTombstonesProxyStub(ProjectEquipmentTombstones entity) 
		{
			return new ProjectEquipmentTombstonesProxyStub(entity);
		}
	};
}
