/*
 * Wraps discrepancy-report entities for XML and binary serialization. DiscrepancyReportProxyStub
 * forwards each column to the wrapped entity and returns null for columns that IncludeColumn
 * leaves out. It also turns the row state and extra columns into serializable forms.
 * DiscrepancyReportCollectionProxyStub chooses entities from a collection by row state and wraps
 * each one. On the way back it rebuilds a DiscrepancyReportCollection by attaching each stub's
 * entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
	
namespace AldaVio.ProjectFile.DAL
{	
	[Serializable]
	[XmlType("DiscrepancyReportProxyStub")]
	public class DiscrepancyReportProxyStub
	{
		/// <summary>
		/// entity and theEntity refer to the same object: every constructor and both Entity
		/// accessors assign them together.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public DiscrepancyReport entity;
		
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity;
		
		/// <summary>
		/// When true, IncludeColumn exposes only the columns listed in the entity's
		/// ModifiedColumns.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;
		
		/// <summary>
		/// Parameterless form for deserializers; it starts with a fresh entity that the property
		/// setters then fill.
		/// </summary>
		public DiscrepancyReportProxyStub()
		{
			this.theEntity = this.entity = new DiscrepancyReport();
		}
		
		public DiscrepancyReportProxyStub(DiscrepancyReport obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		public DiscrepancyReportProxyStub(DiscrepancyReport obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		public static implicit operator DiscrepancyReport(
			DiscrepancyReportProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(DiscrepancyReport);
		}
		
		#region Entity's Properties

		public System.Nullable<System.Guid> DiscrepGUID
		{
			get
			{
                // The key skips IncludeColumn, so it is serialized even for deleted rows. For
                // those rows it comes from the original column value, which still identifies the
                // row.
                if (this.Entity.es.IsDeleted)
                {
                    System.Nullable<System.Guid> data = (System.Nullable<System.Guid>)this.Entity.GetOriginalColumnValue("DiscrepGUID");
                    return data;
                }
                else
                {
                    return this.Entity.DiscrepGUID;
                }
			}
			set
			{
				this.Entity.DiscrepGUID = value;
			}
		}

		public System.String Category
		{
		    get
		    {
			    // With dirtyColumnsOnly true and ModifiedColumns holding only "Port", this returns
			    // null while Port returns its value.
			    if (!this.IncludeColumn("Category"))
			        return null;
				System.String data = this.Entity.Category;
				return data;
			}

			set
			{
				this.Entity.Category = value;
			}
		}

		public System.String SysName
		{
		    get
		    {
			    if (!this.IncludeColumn("SysName"))
			        return null;
				System.String data = this.Entity.SysName;
				return data;
			}

			set
			{
				this.Entity.SysName = value;
			}
		}

		public System.String Port
		{
		    get
		    {
			    if (!this.IncludeColumn("Port"))
			        return null;
				System.String data = this.Entity.Port;
				return data;
			}

			set
			{
				this.Entity.Port = value;
			}
		}

		public System.String PortType
		{
		    get
		    {
			    if (!this.IncludeColumn("PortType"))
			        return null;
				System.String data = this.Entity.PortType;
				return data;
			}

			set
			{
				this.Entity.PortType = value;
			}
		}

		public System.String Description
		{
		    get
		    {
			    if (!this.IncludeColumn("Description"))
			        return null;
				System.String data = this.Entity.Description;
				return data;
			}

			set
			{
				this.Entity.Description = value;
			}
		}

		public System.String CableNo
		{
		    get
		    {
			    if (!this.IncludeColumn("CableNo"))
			        return null;
				System.String data = this.Entity.CableNo;
				return data;
			}

			set
			{
				this.Entity.CableNo = value;
			}
		}

		public System.Nullable<System.DateTime> CreatedOn
		{
		    get
		    {
			    if (!this.IncludeColumn("CreatedOn"))
			        return null;
				System.Nullable<System.DateTime> data = this.Entity.CreatedOn;
				return data;
			}

			set
			{
				this.Entity.CreatedOn = value;
			}
		}

		public System.Nullable<System.DateTime> ModifiedOn
		{
		    get
		    {
			    if (!this.IncludeColumn("ModifiedOn"))
			        return null;
				System.Nullable<System.DateTime> data = this.Entity.ModifiedOn;
				return data;
			}

			set
			{
				this.Entity.ModifiedOn = value;
			}
		}

		public System.Nullable<System.Guid> RepGUID
		{
		    get
		    {
			    if (!this.IncludeColumn("RepGUID"))
			        return null;
				System.Nullable<System.Guid> data = this.Entity.RepGUID;
				return data;
			}

			set
			{
				this.Entity.RepGUID = value;
			}
		}

		/// <summary>
		/// Carries the row state as its enum name; assigning it during deserialization applies that
		/// state through TheRowState.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		#endregion
		
		#region Entity's added/deleted/modified columns
		public List<string> ModifiedColumns
		{
			get { return this.Entity.es.ModifiedColumns; }
			// Appends rather than replaces, so deserialized names are added to whatever the entity
			// already lists.
			set { this.Entity.es.ModifiedColumns.AddRange(value); }
		}

		/// <summary>
		/// Ignored by XmlSerializer, which cannot write a Dictionary; the _x_ExtraColumns array
		/// carries the same data in XML.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, object> esExtraColumns
		{
			get { return this.Entity.GetExtraColumns(); }
			set { this.Entity.SetExtraColumns(value); }
		}
		
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
			get
			{
				Dictionary<string, object> cols = this.Entity.GetExtraColumns();
				// Copies each entry into an array of exactly the dictionary's size. For example,
				// two extra columns give a two-element array in dictionary enumeration order.
				DictionaryEntry[] array = new DictionaryEntry[cols.Count];
				int index = 0;
				foreach (KeyValuePair<string, object> col in cols)
				{
					DictionaryEntry dictionaryEntery = new DictionaryEntry();
					dictionaryEntery.Key = col.Key;
					dictionaryEntery.Value = col.Value;
					array[index++] = dictionaryEntery;
				}
				return array;
			}
			set
			{
				Dictionary<string, object> dictionary = new Dictionary<string, object>();

				for (int i = 0; i < value.Length; i++)
				{
					// Dictionary.Add throws ArgumentException on a duplicate key, so a repeated
					// name stops the whole assignment before SetExtraColumns runs.
					dictionary.Add((string)value[i].Key, value[i].Value);
				}

				this.Entity.SetExtraColumns(dictionary);
			}
		}
		#endregion
		#region Entity

		[XmlIgnore]
		public DiscrepancyReport Entity
		{
			get
			{
				// Creates an entity on demand if none has been set, and assigns it to both
				// references.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new DiscrepancyReport();
				}
				return this.entity;
			}
			set { this.theEntity = this.entity = value; }
		}
		#endregion
		
		#region Helper Functions
		protected string TheRowState
		{
			get
			{
				return this.theEntity.es.RowState.ToString();
			}
			set
			{
				// Each case first calls AcceptChanges to reset the entity, then applies the
				// requested state. For example, "Deleted" accepts the current values and then
				// marks the row as deleted. Any other string is ignored.
				switch(value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
						break;
	
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Added;
						break;
	
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = esDataRowState.Modified;
						break;
	
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
						break;
				}
			}
		}

		// Determine if we should include the column for serialization purposes.
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			
			// In dirty mode only membership in ModifiedColumns counts and deletion is not checked.
			// Otherwise every column of a live row is included and none of a deleted row, apart
			// from the key, which skips this check.
			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{
					include = true;
				}
			}
	
			return include;
		}
		#endregion
	}
	
	[Serializable]
	[XmlType("DiscrepancyReportCollectionProxyStub")]
	public class DiscrepancyReportCollectionProxyStub
	{
		[NonSerialized]
		[XmlIgnore]
		private DiscrepancyReportCollection _coll;
		
		/// <summary>
		/// A public list so that serializers can write and fill it directly.
		/// </summary>
		public List<DiscrepancyReportProxyStub> Collection = new List<DiscrepancyReportProxyStub>();
		
		/// <summary>
		/// Protected parameterless constructor for serializers; it leaves Collection empty.
		/// </summary>
		protected DiscrepancyReportCollectionProxyStub()
		{
		}

		public DiscrepancyReportCollectionProxyStub(esEntityCollection<DiscrepancyReport> coll)
			: this(coll, false, false) {}

		public DiscrepancyReportCollectionProxyStub(esEntityCollection<DiscrepancyReport> coll, bool dirtyRowsOnly)
			: this(coll, dirtyRowsOnly, false) {}

		public static implicit operator DiscrepancyReportCollection(
			DiscrepancyReportCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();			
		}
		
		public Type GetEntityType()
		{
			return typeof(DiscrepancyReport);
		}

		public DiscrepancyReportCollectionProxyStub(esEntityCollection<DiscrepancyReport> coll, bool dirtyRowsOnly,
										bool dirtyColumnsOnly)
		{
			foreach (DiscrepancyReport entity in coll)
			{
				// Added and Modified rows are always kept, Unchanged rows only when dirtyRowsOnly
				// is false, and any other state is skipped here. Deleted rows come from
				// DeletedEntities below. For example, with dirtyRowsOnly true, three unchanged
				// rows and one modified row yield one stub.
				switch (entity.RowState)
				{
					case esDataRowState.Added:
					case esDataRowState.Modified:
						this.Collection.Add(new DiscrepancyReportProxyStub(entity, dirtyColumnsOnly));
						break;
					case esDataRowState.Unchanged:
						if (!dirtyRowsOnly)
						{
							this.Collection.Add(new DiscrepancyReportProxyStub(entity, dirtyColumnsOnly));
						}
						break;
				}
			}
			
			if (coll.es.DeletedEntities != null)
			{
				foreach (DiscrepancyReport entity in coll.es.DeletedEntities)
				{
					this.Collection.Add(new DiscrepancyReportProxyStub(entity, dirtyColumnsOnly));
				}
			}
		}

		public DiscrepancyReportCollection GetCollection()
		{
			// Built once and cached, so stubs added to Collection after the first call do not
			// appear in the returned collection.
			if (this._coll == null)
			{
				this._coll = new DiscrepancyReportCollection();
				
				foreach (DiscrepancyReportProxyStub stub in this.Collection)
				{
					this._coll.AttachEntity(stub.Entity);
				}
			}
			return _coll;
		}
	}
}
