/*
 * Represents one LockSys row, which starts with LockSystems set to false. The static Delete
 * methods remove a row by LockID without loading it first. MarkAsDeleted first asks the owning
 * collection, if any, for its tombstone collection.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable, System.Diagnostics.DebuggerDisplay("Data = {Debug}"), System.Xml.Serialization.XmlType("LockSys")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(AldaVio.ProjectFile.DAL.LockSys))]
	public class LockSys : esLockSys
	{
		
		public LockSys()
		{
            LockSystems = false;
		}

		public override void MarkAsDeleted()
		{
			LockSysCollection collection = (LockSysCollection)this.GetCollection();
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
			return new LockSys();
		}
				
	
		public static void Delete(int lockID)
		{
			var entity = new LockSys
			{
				LockID=lockID
			};
			// Accepting changes first makes the key-only entity look like a stored, unchanged row,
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
			var entity = new LockSys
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
		public static implicit operator AldaVio.ProjectFile.DAL.LockSysProxyStub(LockSys entity)
		{
			return new AldaVio.ProjectFile.DAL.LockSysProxyStub(entity);
		}		
	}
}
