/*
 * Entity class for a SettingsValueEnums row. Deleting a row that sits in a collection also records
 * a tombstone, with the deletion time and the deleted key, in that collection's tombstone set.
 * Static helpers delete a row by Id without loading it first.
 */
using System;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(SettingsValueEnums))]
	[XmlType("SettingsValueEnums")]
	public class SettingsValueEnums : esSettingsValueEnums
	{
		public SettingsValueEnums()
		{
		}

	    /// <summary>
	    /// A tombstone is added only when the entity has a parent collection. It carries the
	    /// current local time, this row's Id as DeletedPK and a new Guid of its own. The cast
	    /// throws if the owning collection is of another type.
	    /// </summary>
	    public override void MarkAsDeleted()
	    {
            SettingsValueEnumsCollection parent = (SettingsValueEnumsCollection)this.GetCollection();
            if(parent != null)
            {
                SettingsValueEnumsTombstones tombstone = parent.GetTombstonesCollection().AddNew();
                tombstone.DeletedDate = DateTime.Now;
                tombstone.DeletedPK = this.Id;
                tombstone.Id = Guid.NewGuid();
            }
			base.MarkAsDeleted();
	    }

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}

		public override esEntity CreateInstance()
		{
			return new SettingsValueEnums();
		}

		/// <summary>
		/// Builds a bare entity holding just the Id and accepts it as unchanged before marking it
		/// deleted, so Save deletes that key without a prior load.
		/// </summary>
		public static void Delete(Guid id)
		{
			SettingsValueEnums obj = new SettingsValueEnums();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		public static void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			SettingsValueEnums obj = new SettingsValueEnums();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		public static implicit operator SettingsValueEnumsProxyStub(SettingsValueEnums entity)
		{
			return new SettingsValueEnumsProxyStub(entity);
		}
	}
}
