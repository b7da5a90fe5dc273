namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;
	using System.Runtime.Serialization;
	using System.Diagnostics;
	
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	[Serializable]
	[System.Xml.Serialization.XmlType("SysNameFormatMasterTombstones")]
	[DataContract]
	[KnownType(typeof(SysNameFormatMasterTombstones))]

	[DebuggerDisplay("Data = {Debug}")]
	public class SysNameFormatMasterTombstones : esSysNameFormatMasterTombstones
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug { get { return base.Debug; } }
		
		/// <summary>
		/// Used internally by the entity framework.
		/// Creates an new instance of the entity.
		/// </summary>
		/// <returns></returns>
		public override esEntity CreateInstance()
		{
			// The framework calls this to create instances of this concrete type.
			return new SysNameFormatMasterTombstones();
		}


		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the new entity look like an
		/// existing, unchanged row, so MarkAsDeleted turns it into a delete instead of discarding
		/// an added row.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			SysNameFormatMasterTombstones entity = new SysNameFormatMasterTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			entity.Save();
		}

		/// <summary>
		/// Same as above, with the SQL access type chosen by the caller instead of the connection.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			SysNameFormatMasterTombstones entity = new SysNameFormatMasterTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();

			entity.Save(sqlAccessType);
		}


		#region Cast Functions

		/// <summary>
		/// Casts a SysNameFormatMasterTombstones to a SysNameFormatMasterTombstonesProxyStub.
		/// </summary>
		/// <param name="entity">Any instance of this class.</param>
		/// <returns>An instance of the SysNameFormatMasterTombstonesProxyStub class.</returns>
		public static implicit operator SysNameFormatMasterTombstonesProxyStub(SysNameFormatMasterTombstones entity)
		{
			return new SysNameFormatMasterTombstonesProxyStub(entity);
		}

		#endregion
	}
}
