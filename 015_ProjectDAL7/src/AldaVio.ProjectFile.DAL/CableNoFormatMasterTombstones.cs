/*
 * Concrete entity for a CableNoFormatMaster tombstone row; on top of its generated base it adds
 * instance creation, delete-by-key shortcuts and a conversion to a proxy stub. Each Delete
 * overload builds an entity that holds only the key, accepts its changes, marks it deleted and
 * saves it, so the row is deleted without being loaded first.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Xml.Serialization.XmlType("CableNoFormatMasterTombstones")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(CableNoFormatMasterTombstones))]
	[DebuggerDisplay("Data = {Debug}")]
	public class CableNoFormatMasterTombstones : esCableNoFormatMasterTombstones
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
	
		#region CreateInstance Partial Methods

		/// <summary>
		/// Lets the base classes create rows of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new CableNoFormatMasterTombstones();
		}
		
		#endregion	

		#region Static Quick Access Methods

		static public void Delete(System.Guid id)
		{
			// AcceptChanges comes before MarkAsDeleted so the key-only entity counts as an
			// existing row rather than a new one. The second overload differs only in passing the
			// access type to Save.
			CableNoFormatMasterTombstones entity = new CableNoFormatMasterTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		static public void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			CableNoFormatMasterTombstones entity = new CableNoFormatMasterTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		#endregion

		#region Static Public Methods
		
		/// <summary>
		/// Each conversion wraps the entity in a new proxy stub.
		/// </summary>
		static public implicit operator CableNoFormatMasterTombstonesProxyStub(CableNoFormatMasterTombstones entity)
		{
			return new CableNoFormatMasterTombstonesProxyStub(entity);
		}
		
		#endregion
	}
}
