/*
 * Entity class for a SchemaVersion row, adding a factory override, a debugger view and static
 * helpers that delete a row by Id.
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
	[KnownType(typeof(SchemaVersion))]
	[XmlType("SchemaVersion")]
	public class SchemaVersion : esSchemaVersion
	{
		public SchemaVersion()
		{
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
			return new SchemaVersion();
		}

		/// <summary>
		/// Deletes without loading the row. A new entity gets only its Id, and AcceptChanges makes
		/// it look like an unchanged stored row. MarkAsDeleted plus Save then issue the delete for
		/// that key.
		/// </summary>
		public static void Delete(Guid id)
		{
			SchemaVersion obj = new SchemaVersion();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same steps, with the access type passed on to Save.
		/// </summary>
		public static void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			SchemaVersion obj = new SchemaVersion();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		public static implicit operator SchemaVersionProxyStub(SchemaVersion entity)
		{
			return new SchemaVersionProxyStub(entity);
		}
	}
}
