/*
 * Concrete tombstone entity built on the generated base class, adding instance creation, static
 * delete-by-key helpers and an implicit conversion to its serializable proxy stub.
 */
using System;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Linq.Expressions;

using System.Data.Linq;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'ProjectRevisionsTombstones' table
	/// </summary>

	[Serializable]
	[DataContract]
	[KnownType(typeof(ProjectRevisionsTombstones))]
	[XmlType("ProjectRevisionsTombstones")]
	[DebuggerDisplay("Data = {Debug}")]
	public class ProjectRevisionsTombstones : esProjectRevisionsTombstones
	{
		[global::System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		public override esEntity CreateInstance()
		{
			return new ProjectRevisionsTombstones();
		}
		
		#region Static Quick Access Methods
		
		public static void Delete(System.Guid id)
		{
			var obj = new ProjectRevisionsTombstones();
			// The object holds only the key. AcceptChanges turns it into an unchanged row, so
			// MarkAsDeleted and Save remove the stored row with that Id without loading it first.
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}

		/// <summary>
		/// Same steps as the overload above, but the given SQL access type is passed on to Save.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			var obj = new ProjectRevisionsTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}

		#endregion
		

		#region Conversion Operators
		
		public static implicit operator ProjectRevisionsTombstonesProxyStub(ProjectRevisionsTombstones entity)
		{
			// The stub wraps this same instance rather than a copy, so values set through the stub
			// reach this entity.
			return new ProjectRevisionsTombstonesProxyStub(entity);
		}
		
		#endregion
	}
}
