/*
 * Entity keyed by Viaguid, with a pass-through debugger view, a factory override, static deletes
 * by key and an implicit conversion to ViasProxyStub.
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
    [System.Runtime.Serialization.KnownType(typeof(Vias))]
    [DataContract (IsReference=true), XmlType("Vias")]
	[DebuggerDisplay("Data = {Debug}")]
	public partial class Vias : esVias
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
			return new Vias();
		}	public static void Delete(System.Guid viaguid) {
            Vias entity = new Vias();
            entity.Viaguid = viaguid;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save();
        }

        /// <summary>
        /// Same steps as the overload above, with the access type passed on to Save.
        /// </summary>
        public static void Delete(System.Guid viaguid, esSqlAccessType sqlAccessType)
        {
            Vias entity = new Vias();
            entity.Viaguid = viaguid;
            entity.AcceptChanges();
            entity.MarkAsDeleted();
            entity.Save(sqlAccessType);
        }

        #region Protobuf Proxy Stub
        public static implicit operator ViasProxyStub(Vias entity)
        {
            return new ViasProxyStub(entity);
        }
        #endregion
			
	}
}
