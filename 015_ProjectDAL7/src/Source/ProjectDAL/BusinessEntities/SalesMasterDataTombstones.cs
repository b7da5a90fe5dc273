using System;
using System.Diagnostics;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(SalesMasterDataTombstones))]
	[System.Xml.Serialization.XmlType("SalesMasterDataTombstones")]
	public class SalesMasterDataTombstones : esSalesMasterDataTombstones
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new SalesMasterDataTombstones();
		}

		#region Custom Methods and Properties
		#region Statics

		/// <summary>
		/// Used to mark a row as deleted WITHOUT having to load it first.
		/// </summary>
		/// <param name="id">id</param>
		static public void Delete(Guid id)
		{
			// The entity holds only the key. AcceptChanges runs before MarkAsDeleted so this new,
			// key-only entity is handled as an existing row to delete rather than as a new row.
			SalesMasterDataTombstones entity = new SalesMasterDataTombstones();
			entity.Id = id;

			entity.AcceptChanges();

			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Used to mark a row as deleted WITHOUT having to load it first.
		/// </summary>
		/// <param name="id">id</param>
		/// <param name="sqlAccessType">Explicitly specify the SQL access type.</param>
		static public void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			SalesMasterDataTombstones entity = new SalesMasterDataTombstones();
			entity.Id = id;

			entity.AcceptChanges();

			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#region Object Model Navigation
		
		/// <summary>
		/// Each conversion builds a new proxy stub around the entity.
		/// </summary>
		public static implicit operator SalesMasterDataTombstonesProxyStub(SalesMasterDataTombstones entity)
		{
			return new SalesMasterDataTombstonesProxyStub(entity);
		}
		#endregion
		#endregion

		public SalesMasterDataTombstones()
		{
		}
	}
}
