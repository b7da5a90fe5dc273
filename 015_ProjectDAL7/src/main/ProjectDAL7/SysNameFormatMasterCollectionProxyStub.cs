namespace AldaVio.ProjectFile.DAL 
{
	using System; 
	using System.Xml.Serialization;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;
	using System.Collections.Generic;

	/// <summary>
	/// This pattern should be used in cases where the ASP.NET/WebService framework 
	/// your business logic lives in has trouble interacting with the dual nature
	/// of the entities.  Typically, the entity objects hide all of their properties
	/// 'publicly' and expose those same values via public named properties.  Frameworks
	/// like ASP.NET and WebServices cannot work with those concepts, so we MimeType
	/// them into what they'd consider normal objects and user our "Proxies" to move
	/// the internal values of the entities back and forth via public properties that
	/// are compatible with XML Serialization.
	/// </summary>
	[Serializable]
	[XmlType(TypeName="SysNameFormatMasterCollectionProxyStub")]
	public class SysNameFormatMasterCollectionProxyStub 
	{	
		[NonSerialized]
		[XmlIgnore]
		private SysNameFormatMasterCollection _coll;

		/// <summary>
		/// XML serialization writes and reads this public list. The wrapped collection is rebuilt
		/// from it, not serialized itself.
		/// </summary>
		public List<SysNameFormatMasterProxyStub> Collection = new List<SysNameFormatMasterProxyStub>();

		protected SysNameFormatMasterCollectionProxyStub()
		{
		}
	
		public SysNameFormatMasterCollectionProxyStub(esEntityCollection<SysNameFormatMaster> coll)
			: this(coll, false, false)
		{
		}

		public SysNameFormatMasterCollectionProxyStub(esEntityCollection<SysNameFormatMaster> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator SysNameFormatMasterCollection(SysNameFormatMasterCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(SysNameFormatMaster);
		}

		#region SetCollection Strategies

		/// <summary>
		/// Live rows are added first and deleted entities are appended after them. Added and
		/// Modified rows are always included. Unchanged rows are included only when dirtyRowsOnly
		/// is false. Rows in any other state are skipped. Deleted entities are included even when
		/// dirtyRowsOnly is true.
		/// </summary>
		public SysNameFormatMasterCollectionProxyStub(esEntityCollection<SysNameFormatMaster> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (SysNameFormatMaster entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new SysNameFormatMasterProxyStub(entity, dirtyColumnsOnly));
						break;
							
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new SysNameFormatMasterProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}

			// DeletedEntities can be null, so it is checked before being enumerated.
			if (coll.es.DeletedEntities != null)
			{
				foreach (SysNameFormatMaster entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SysNameFormatMasterProxyStub(entity, dirtyColumnsOnly));
				}
			}		
		}
		
		#endregion

		/// <summary>
		/// The collection is built on the first call and then cached. Items added to Collection
		/// afterwards do not appear in it. Entities are attached, not copied, so the stubs and the
		/// returned collection share the same objects.
		/// </summary>
		public SysNameFormatMasterCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new SysNameFormatMasterCollection();	

				foreach (SysNameFormatMasterProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
