/*
 * Exposes the tombstone columns as query items for building dynamic conditions. Each item is bound
 * to this query and to its database column name.
 */
using System;
using System.Data.SqlClient;
using AldaVio.ES.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL {

	[Serializable]
	public abstract class esProjectInputsTombstonesQuery : QueryBase {

		#region Source Table
		protected override IMetadata Meta {
			get {
				return ProjectInputsTombstonesMetadata.Meta();
			}
		}
		#endregion
		
		
		#region QueryItems

		/// <summary>
		/// Maps property names, not column names, to query items; an unknown name returns null.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name) {
			switch (name) {
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}
		
		#endregion
		
	
			
		/// <summary>
		/// Each access builds a new item on the column "ID".
		/// </summary>
		public esQueryItem Id {
			get {
				return new esQueryItem(this, ProjectInputsTombstonesMetadata.ColumnNames.Id, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedPK {
			get {
				return new esQueryItem(this, ProjectInputsTombstonesMetadata.ColumnNames.DeletedPK, esSystemType.Guid);
			}
		}

		public esQueryItem DeletedDate {
			get {
				return new esQueryItem(this, ProjectInputsTombstonesMetadata.ColumnNames.DeletedDate, esSystemType.DateTime);
			}
		}
		
	}
}
