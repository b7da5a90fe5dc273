/*
 * Concrete tombstone entity for drawings. It creates instances of its own type, converts to a
 * proxy stub for serialization, and offers static deletes that remove a row by key without loading
 * it.
 */
using System;
using System.Data.Common;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;






#region Serialization
using System.Runtime.Serialization;
using System.Xml.Serialization;
#endregion





namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.KnownType(typeof(DrawingsTombstones))]
	[System.Runtime.Serialization.DataContract]
	[XmlType("DrawingsTombstones")]
	public class DrawingsTombstones : esDrawingsTombstones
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
			return new DrawingsTombstones();
		}
		
		/// <summary>
		/// AcceptChanges makes the freshly keyed entity count as an existing unchanged row.
		/// MarkAsDeleted then makes Save issue a delete for that Id instead of treating it as a new
		/// row.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			DrawingsTombstones entity = new DrawingsTombstones();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}		

		/// <summary>
		/// Same delete, but sqlAccessType picks dynamic SQL or stored procedures for this save.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			DrawingsTombstones entity = new DrawingsTombstones();
			entity.Id = id;
			entity.AcceptChanges();			
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}	

		#region Serialization

		public static implicit operator DrawingsTombstonesProxyStub(DrawingsTombstones entity)
		{
			return new DrawingsTombstonesProxyStub(entity);
		}
		
		#endregion

	}
}
