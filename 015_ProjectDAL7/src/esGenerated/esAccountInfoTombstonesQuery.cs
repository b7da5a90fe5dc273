/*
 * Describes the AccountInfoTombstones columns for EntitySpaces dynamic queries. It hands out one
 * query item per column, carrying the column's database name and type.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using NetDataContrib = EntitySpaces.DynamicQuery;



using AldaVio.ProjectFile.DAL;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esAccountInfoTombstonesQuery : QueryBase
	{

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return AccountInfoTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Maps a property name to its query item. Matching is exact and case-sensitive, and any
		/// other name yields null.
		/// </summary>
		protected override NetDataContrib.esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}

		#region Query Items

		public NetDataContrib.esQueryItem Id
		{ 
			// The property is Id but the column name is ID. A new query item is created on each
			// access.
			get { return new NetDataContrib.esQueryItem(this, "ID", NetDataContrib.esSystemType.Guid); }
		}

		public NetDataContrib.esQueryItem DeletedPK
		{ 
			get { return new NetDataContrib.esQueryItem(this, "DeletedPK", NetDataContrib.esSystemType.Guid); }
		}

		public NetDataContrib.esQueryItem DeletedDate
		{ 
			get { return new NetDataContrib.esQueryItem(this, "DeletedDate", NetDataContrib.esSystemType.DateTime); }
		}

		#endregion
		
	}
}
