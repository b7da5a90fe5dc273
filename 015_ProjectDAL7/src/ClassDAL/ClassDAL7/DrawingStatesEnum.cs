/*
 * Entity for one DrawingStatesEnum row. When it is marked as deleted while it belongs to a
 * collection, it first adds a tombstone row to that collection with the deletion time, the deleted
 * Id and a fresh Guid. The static Delete helpers delete a row by Id without loading it, through
 * the standard or a chosen SQL access path.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;


using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(DrawingStatesEnum))]
	[XmlType("DrawingStatesEnum")]
	public class DrawingStatesEnum : esDrawingStatesEnum
	{
		public DrawingStatesEnum()
		{
		}

		#region MarkAsDeleted / Tombstone Creation
		public override void MarkAsDeleted()
		{
			if (this.GetCollection() != null)
			{
				DrawingStatesEnumTombstones tomb = ((DrawingStatesEnumCollection)this.GetCollection()).GetTombstonesCollection().AddNew();

				tomb.DeletedDate = DateTime.Now;
				tomb.DeletedPK = this.Id;
				tomb.Id = Guid.NewGuid();
			}

			base.MarkAsDeleted();
		}
		#endregion

		#region Proxy Stub
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new DrawingStatesEnum();
		}

		public static void Delete(System.Guid id)
		{
			DrawingStatesEnum entity = new DrawingStatesEnum();
			entity.Id = id;
			// AcceptChanges makes the key-only entity look unchanged, so the following
			// MarkAsDeleted and Save treat it as an existing row to delete. A tombstone is written
			// only if the entity belongs to a collection.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			DrawingStatesEnum entity = new DrawingStatesEnum();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		public static implicit operator DrawingStatesEnumProxyStub(DrawingStatesEnum entity)
		{
			return new DrawingStatesEnumProxyStub(entity);
		}
		#endregion
	}
}
