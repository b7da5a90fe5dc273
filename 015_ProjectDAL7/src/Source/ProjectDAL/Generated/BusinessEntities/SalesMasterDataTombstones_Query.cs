/*
 * Maps the three tombstone columns to query items, by property and by name, for building dynamic
 * queries.
 */
using System;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
	// esSalesMasterDataTombstonesQuery
	[Serializable]
	public abstract class esSalesMasterDataTombstonesQuery : QueryBase
	{
		#region Overrides

		protected override IMetadata Meta
		{
			get
			{
				return SalesMasterDataTombstonesMetadata.Meta();
			}
		}		
		#endregion		
		
		/// <summary>
		/// Matches on property names, case-sensitively, so "Id" works but the column name "ID"
		/// returns null, as does any unknown name.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
			
				case "Id":
					return this.Id;
				case "DeletedPK":
					return this.DeletedPK;
				case "DeletedDate":
					return this.DeletedDate;
			
				default:
					return null;
			}
		}	
		
		#region Columns
	
		public esQueryItem Id
		{
			get 
			{ 
				// Each read creates a new query item.
				return new esQueryItem(this, "ID", esSystemType.Guid); 
			}
		}
	
		public esQueryItem DeletedPK
		{
			get 
			{ 
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid); 
			}
		}
	
		public esQueryItem DeletedDate
		{
			get 
			{ 
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime); 
			}
		}
	
		#endregion
		
	}
}
