/*
 * Concrete entity class for the tombstones table. It extends the esCablesDrawingsCablesTombstones
 * base with a factory override, static delete helpers and an implicit conversion to its proxy
 * stub. The Delete helpers remove a row by Id without loading it first.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Runtime.Serialization;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [DebuggerDisplay("Data = {Debug}")]
	[DataContract, KnownType(typeof(CablesDrawingsCablesTombstones))]
	[XmlType("CablesDrawingsCablesTombstones")]
	public class CablesDrawingsCablesTombstones : esCablesDrawingsCablesTombstones
	{	
		#region Custom
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        protected override esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
        }
		#endregion
		
		#region Static Quick Access Methods

        /// <summary>
        /// Returns a new instance of this derived type rather than the base.
        /// </summary>
        public override esEntity CreateInstance()
        {
            return new CablesDrawingsCablesTombstones();
        }

		public static void Delete(Guid id)
		{
			CablesDrawingsCablesTombstones obj = new CablesDrawingsCablesTombstones();
			obj.Id = id;
			// AcceptChanges makes the object, which holds only an Id, an unchanged row, so that
			// MarkAsDeleted can flag it and Save then issues a delete for it.
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		public static void Delete(Guid id, esSqlAccessType sqlAccessType)
		{
			CablesDrawingsCablesTombstones obj = new CablesDrawingsCablesTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion

        #region Type Conversion Operators
        /// <summary>
        /// Builds a new stub around the same entity on each conversion.
        /// </summary>
        public static implicit operator CablesDrawingsCablesTombstonesProxyStub(CablesDrawingsCablesTombstones entity)
        {
            return new CablesDrawingsCablesTombstonesProxyStub(entity);
        }
        #endregion

        #region Constructors
        public CablesDrawingsCablesTombstones()
        { }
		#endregion
	}
}
