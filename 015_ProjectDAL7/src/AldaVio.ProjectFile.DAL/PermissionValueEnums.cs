/*
 * Entity for one PermissionValueEnums row. When it is deleted from inside a collection, it first
 * adds a tombstone to that collection's tombstone set, holding the deletion time, the deleted Id
 * and a fresh Guid of its own. The static Delete helpers build an entity that holds only its key,
 * then mark it deleted and save it. The implicit conversion wraps an entity in its proxy stub.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(PermissionValueEnums))]
	[XmlType("PermissionValueEnums")]

	public class PermissionValueEnums : esPermissionValueEnums
	{
		public PermissionValueEnums()
		{
		
		}

		public override void MarkAsDeleted()
		{
			// A tombstone is only recorded when GetCollection returns a collection. With null, the
			// delete goes ahead with no tombstone.
			PermissionValueEnumsCollection coll = (PermissionValueEnumsCollection)this.GetCollection();
			if(coll != null)
			{
				PermissionValueEnumsTombstones t = coll.GetTombstonesCollection().AddNew();
				t.DeletedDate = DateTime.Now;
				t.DeletedPK = this.Id;
				t.Id = Guid.NewGuid();
			}
			base.MarkAsDeleted();	
		}
		#region DebuggerDisplay
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		#endregion

		#region IQueryable Members
		public override esEntity CreateInstance()
		{
			return new PermissionValueEnums();
		}	
		#endregion
		#region Static Quick Access Methods
		static public void Delete(Guid id)
		{
			PermissionValueEnums entity = new PermissionValueEnums();
			entity.Id = id;
			// AcceptChanges makes the key-only entity count as an unchanged existing row, so
			// MarkAsDeleted followed by Save deletes by Id instead of treating it as a new unsaved
			// row.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();	
				
		}
		static public void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			PermissionValueEnums entity = new PermissionValueEnums();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);	
			
		}
		#endregion

		public static implicit operator PermissionValueEnumsProxyStub(PermissionValueEnums entity)
		{
			return new PermissionValueEnumsProxyStub(entity);
		}
	}
}
