/*
 * Collection of Vias entities that adds a key lookup and an implicit conversion to
 * ViasCollectionProxyStub.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Diagnostics;
using EntitySpaces;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[CollectionDataContract]
    [DebuggerDisplay("Count = {Count}")]
    [System.Runtime.Serialization.KnownType(typeof(Vias))]
	[XmlType("ViasCollection")]
	public partial  class ViasCollection : esViasCollection, esISerializable
	{
        public Vias FindByPrimaryKey(System.Guid viaguid)
        {
            // Linear search over loaded entities only. Returns null if no Viaguid matches, and
            // throws InvalidOperationException if more than one does.
            return this.SingleOrDefault(e => e.Viaguid == viaguid);
        }

        #region Protobuf Proxy Stub
		public static implicit operator ViasCollectionProxyStub(ViasCollection coll)
		{
			return new ViasCollectionProxyStub(coll);
		}	
		#endregion
	}
}
