/*
 * Represents one LockCables row, which starts with LockCables set to false. The static Delete
 * methods remove a row by LockID without loading it first. MarkAsDeleted makes sure the owning
 * collection has created its tombstone collection before the row is marked deleted.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("LockCables")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.LockCables))]

	public class LockCables : esLockCables
	{
		
	public LockCables()
	{
            LockCables = false;
	}
		/// <summary>
		/// If the row belongs to a LockCablesCollection, asking for the tombstone collection
		/// creates it on first use, bound to that collection's connection.
		/// </summary>
		public override void MarkAsDeleted()
		{
			LockCablesCollection collection = (LockCablesCollection)this.GetCollection();
			if (collection != null) 
			{
				var x =collection.GetTombstonesCollection();
			}
			base.MarkAsDeleted();
		} 

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		override protected esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		public override esEntity CreateInstance()
		{
			return new LockCables();
		}
				
	
		public static void Delete(int lockID)
		{
			var entity = new LockCables
			{
				LockID=lockID
			};
			// Accepting changes first makes the key-only entity count as an unchanged, stored row,
			// so the MarkAsDeleted and Save that follow delete the row with that key.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Works like the overload above but passes the access type on to Save.
		/// </summary>
		public static void Delete(int lockID, esSqlAccessType sqlAccessType)
		{
			var entity = new LockCables
			{
				LockID=lockID
			};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		/// <summary>
		/// Lets an entity be passed wherever its proxy stub type is expected.
		/// </summary>
		public static implicit operator AldaVio.ProjectFile.DAL.LockCablesProxyStub(LockCables entity)
		{
			return new AldaVio.ProjectFile.DAL.LockCablesProxyStub(entity);
		}
	}
}
