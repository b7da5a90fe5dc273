/*
 * Concrete entity over the 'ProjectSignalTypesTombstones' table, whose rows hold an Id, a
 * DeletedPK and a DeletedDate. It adds instance creation, a debugger view and conversion to
 * ProjectSignalTypesTombstonesProxyStub on top of esProjectSignalTypesTombstones, plus static
 * helpers that delete a row by key.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectSignalTypesTombstones' table
	/// </summary>

	[Serializable]
	[DataContract]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Xml.Serialization.XmlType("ProjectSignalTypesTombstones")]
	[KnownType(typeof(ProjectSignalTypesTombstones))]
	public class ProjectSignalTypesTombstones : esProjectSignalTypesTombstones
	{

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
			return new ProjectSignalTypesTombstones();
		}

		/// <summary>
		/// Builds an entity holding only the key, and AcceptChanges makes it count as an existing
		/// unchanged row, so MarkAsDeleted and Save then remove the row with that Id without
		/// loading it first.
		/// </summary>
		public static void Delete(Guid id)
		{
			ProjectSignalTypesTombstones entity = new ProjectSignalTypesTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same as the other overload, but Save is given an explicit access type rather than using
		/// the connection's own.
		/// </summary>
		public static void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			ProjectSignalTypesTombstones entity = new ProjectSignalTypesTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		public static implicit operator ProjectSignalTypesTombstonesProxyStub(ProjectSignalTypesTombstones entity)
		{
			return new ProjectSignalTypesTombstonesProxyStub(entity);
		}
					
		#region Constructors
		public ProjectSignalTypesTombstones() {}

		#endregion
	}
}
