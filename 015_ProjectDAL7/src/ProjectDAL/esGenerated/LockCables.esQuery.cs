/*
 * Supplies the query-side view of the LockCables columns: one esQueryItem per column, tied to this
 * query with its column name and system type, and a lookup from property name to that item. Meta
 * points the query at LockCablesMetadata.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esLockCablesQuery : QueryBase
	{
		protected esLockCablesQuery()
		{}

		#region IEntityQuery override

		override protected IMetadata Meta 
		{
			get 
			{
				return LockCablesMetadata.Meta();
			}
		}
				
    	/// <summary>
    	/// Names must match the property names exactly, case included. An unrecognised name returns
    	/// null.
    	/// </summary>
    	override protected esQueryItem QueryItemFromName(string name)
    	{
			switch (name)
			{
                case "LockID": return this.LockID;
                case "LockCables": return this.LockCables;
                case "LockedBy": return this.LockedBy;
                case "CreatedOn": return this.CreatedOn;
                case "ModifiedOn": return this.ModifiedOn;
                case "RepGUID": return this.RepGUID;
				default: return null;
			}
    	}

		#endregion
		

				
		/// <summary>
		/// Each access builds a new esQueryItem, so two reads of LockID give separate objects over
		/// the same column.
		/// </summary>
		public esQueryItem LockID
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.LockID, esSystemType.Int32); }
		}

		public esQueryItem LockCables
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.LockCables, esSystemType.Boolean); }
		}

		public esQueryItem LockedBy
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.LockedBy, esSystemType.String); }
		}

		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}

		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, LockCablesMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}

		
	}
}
