/*
 * Entity for rows keyed by a Guid Id. It exposes the base debugger view and acts as its own
 * factory for the framework. It also offers static deletes that need only the key, and converts
 * implicitly to VIASTombstonesProxyStub for serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
    [System.Runtime.Serialization.KnownType(typeof(VIASTombstones))]
    [DataContract, XmlType("VIASTombstones")]
	[DebuggerDisplay("Data = {Debug}")]
	public class VIASTombstones : esVIASTombstones
	{
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        override protected esEntityDebuggerView[] Debug
        {
            get
            {
                return base.Debug;
            }
	    }
	
		public override esEntity CreateInstance()
		{
			return new VIASTombstones();
		}	public static void Delete(System.Guid id) {
            VIASTombstones entity = new VIASTombstones();
            entity.Id = id;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same steps as the overload above, with the chosen access type passed on to Save.
        /// </summary>
        public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
        {
            VIASTombstones entity = new VIASTombstones();
            entity.Id = id;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #region Protobuf Proxy Stub
        public static implicit operator VIASTombstonesProxyStub(VIASTombstones entity)
        {
            return new VIASTombstonesProxyStub(entity);
        }
        #endregion
			
	}
}
