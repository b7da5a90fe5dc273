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
	[XmlType(TypeName="SysNameFormatMasterTombstonesCollectionProxyStub")]
	public class SysNameFormatMasterTombstonesCollectionProxyStub 
	{	
		[NonSerialized]
		[XmlIgnore]
		private SysNameFormatMasterTombstonesCollection _coll;

		/// <summary>
		/// This list is the serialized content. The typed collection is only rebuilt from it on
		/// request.
		/// </summary>
		public List<SysNameFormatMasterTombstonesProxyStub> Collection = new List<SysNameFormatMasterTombstonesProxyStub>();

		protected SysNameFormatMasterTombstonesCollectionProxyStub()
		{
		}
	
		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection<SysNameFormatMasterTombstones> coll)
			: this(coll, false, false)
		{
		}

		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection<SysNameFormatMasterTombstones> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false)
		{
		}

		public static implicit operator SysNameFormatMasterTombstonesCollection(SysNameFormatMasterTombstonesCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		public Type GetEntityType()
		{
			return typeof(SysNameFormatMasterTombstones);
		}

		#region SetCollection Strategies

		/// <summary>
		/// Added and Modified rows are always copied. Unchanged rows are copied only when
		/// dirtyRowsOnly is false, and other row states are dropped. Entities in DeletedEntities
		/// follow the live rows, whatever dirtyRowsOnly is, so one list carries inserts, updates
		/// and deletes.
		/// </summary>
		public SysNameFormatMasterTombstonesCollectionProxyStub(esEntityCollection<SysNameFormatMasterTombstones> coll, bool dirtyRowsOnly, bool dirtyColumnsOnly)
		{
			foreach (SysNameFormatMasterTombstones entity in coll)
			{
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new SysNameFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
						break;
							
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new SysNameFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}

			// DeletedEntities may be null, and is checked before enumeration.
			if (coll.es.DeletedEntities != null)
			{
				foreach (SysNameFormatMasterTombstones entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new SysNameFormatMasterTombstonesProxyStub(entity, dirtyColumnsOnly));
				}
			}		
		}
		
		#endregion

		/// <summary>
		/// The collection is created once and cached, so later edits to Collection are not picked
		/// up. The attached entities are the stubs' own objects, not copies.
		/// </summary>
		public SysNameFormatMasterTombstonesCollection GetCollection()
		{
			if (this._coll == null)
			{
				this._coll = new SysNameFormatMasterTombstonesCollection();	

				foreach (SysNameFormatMasterTombstonesProxyStub entity in this.Collection)
				{
					this._coll.AttachEntity(entity.Entity);
				}
			}
			
			return this._coll;
		}
	}
}
