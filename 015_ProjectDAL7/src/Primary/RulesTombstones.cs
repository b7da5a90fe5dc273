/*
 * The concrete RulesTombstones entity. It supplies the instance factory, adds static delete-by-key
 * helpers and an implicit conversion to its proxy stub.
 */
using System;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(RulesTombstones))]
	[System.Xml.Serialization.XmlType("RulesTombstones")]
	public class RulesTombstones : esRulesTombstones
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get {return base.Debug;}
		}
		 
		public override esEntity CreateInstance()
		{
			return new RulesTombstones();
		}

		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the new entity count as an
		/// existing, unchanged row, so MarkAsDeleted and Save then send a delete for that Id.
		/// </summary>
		public static void Delete(Guid id)
		{
			var entity = new RulesTombstones() { Id = id };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			var entity = new RulesTombstones() { Id = id };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region Conversions
		/// <summary>
		/// Wraps without dirtyColumnsOnly, so every column of a live entity is sent.
		/// </summary>
		public static implicit operator RulesTombstonesProxyStub(RulesTombstones entity)
		{
			return new RulesTombstonesProxyStub(entity);
		}
		#endregion
	}
}
