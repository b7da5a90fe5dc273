using System;
using System.CodeDom.Compiler;

// Direct access to entity
using  AldaVio.ProjectFile.DAL;

// Access to collection generic

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Runtime.Serialization.KnownType(typeof(CablesTombstones))]
	[System.Xml.Serialization.XmlType("CablesTombstones")]
	public class CablesTombstones : esCablesTombstones
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get {return base.Debug;}
		}
		
		#region Create Instance 

		/// <summary>
		/// The base class calls this to create the concrete type, for example when filling a
		/// collection. It must return CablesTombstones, not the abstract base.
		/// </summary>
		override public esEntity CreateInstance()
		{
			return new CablesTombstones();
		}

		#endregion

		#region Static Quick Access Methods

		///	<summary>
		///	Allows you to save time instatiating objects since you can use this static method to quickly delete records in the database
		///	</summary>
		/// <returns>void</returns>
		public static void Delete(System.Guid id)
		{
			
			// Only the key is set, and nothing is loaded from the database before the delete is
			// issued.
			CablesTombstones entity = new CablesTombstones 
				{
					Id = id
				};
		
			// AcceptChanges turns the new object into an unchanged row with this key.
			// MarkAsDeleted then treats it as a stored row to delete, not an unsaved one.
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
			
		}
		///	<summary>
		///	Allows you to save time instatiating objects since you can use this static method to quickly delete records in the database
		///	</summary>
		/// <returns>void</returns>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			
			// This is the same as Delete(id), except that Save uses the given access type instead
			// of the connection's default.
			CablesTombstones entity = new CablesTombstones 
				{
					Id = id
				};
		
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
			
		}

		#endregion
		#region implicit casting
	
		///	<summary>
		/// Used to Create a Proxy Stub	
		///</summary>
		public static implicit operator CablesTombstonesProxyStub(CablesTombstones entity)
		{
			// The stub wraps this same instance; see the constructor it calls.
			return new CablesTombstonesProxyStub(entity);
		}
		#endregion
		
	}
	
}
