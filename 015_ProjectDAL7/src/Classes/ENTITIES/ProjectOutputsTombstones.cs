/*
 * Adds key-based deletion, a debugger view and conversion to a proxy stub to the generated
 * ProjectOutputsTombstones entity.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DataContract]
	[KnownType(typeof(ProjectOutputsTombstones))]
	[XmlType("ProjectOutputsTombstones")]
	[DebuggerDisplay("Data = {Debug}")]
	public class ProjectOutputsTombstones : esProjectOutputsTombstones
	{		
		/// <summary>
		/// Deletes a row given the specified key values
		/// </summary>		
		public static void Delete(System.Guid id)
		{
			// No row is loaded. A new entity gets only the Id, AcceptChanges makes it look like an
			// existing unchanged row so that MarkAsDeleted turns it into a delete, and Save then
			// sends that delete for the given key.
			ProjectOutputsTombstones entity = new ProjectOutputsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}
		
		/// <summary>
		/// Deletes a row given the specified key values
		/// </summary>	
		/// <param name="sqlAccessType">See.EntitySpaces.Interfaces.esSqlAccessType</param>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			// Follows the same sequence as the overload above, passing the given sqlAccessType to
			// Save.
			ProjectOutputsTombstones entity = new ProjectOutputsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		/// <summary>
		/// RootHidden makes the debugger show the base view's entries directly instead of under a
		/// Debug node.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		#region ProjectOutputsTombstonesProxyStub Casting Operators
		
		static public implicit operator ProjectOutputsTombstonesProxyStub(ProjectOutputsTombstones entity)
		{
			return new ProjectOutputsTombstonesProxyStub(entity);
		}
		#endregion
		
		/// <summary>
		/// Returns a fresh instance of this concrete type rather than of the base type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new ProjectOutputsTombstones();
		}		
	}
}
