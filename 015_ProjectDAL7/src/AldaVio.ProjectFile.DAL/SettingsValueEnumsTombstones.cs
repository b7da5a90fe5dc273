/*
 * Entity for a tombstone table row on an EntitySpaces base. Delete removes a row by its Guid key
 * without loading it first: it builds an entity holding only Id, flags it deleted and saves it.
 */
using System;
using System.Diagnostics;

using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(SettingsValueEnumsTombstones))]
	[XmlType("SettingsValueEnumsTombstones")]
	public class SettingsValueEnumsTombstones : esSettingsValueEnumsTombstones
	{

		#region Custom Debugger
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		#endregion
		
		/// <summary>
		/// Lets base code create new objects of this derived type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new SettingsValueEnumsTombstones();
		}
		
		public static void Delete(System.Guid id)
		{
			var entity = new SettingsValueEnumsTombstones()
			{
				Id = id
			};
			// Marks the new object as an unchanged existing row, so the delete below targets the
			// stored row by Id.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Same steps, with the given access type passed on to Save.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			var entity = new SettingsValueEnumsTombstones()
			{
				Id = id
			};
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		public static implicit operator SettingsValueEnumsTombstonesProxyStub(SettingsValueEnumsTombstones entity)
		{
			return new SettingsValueEnumsTombstonesProxyStub(entity);
		}
	}
}
