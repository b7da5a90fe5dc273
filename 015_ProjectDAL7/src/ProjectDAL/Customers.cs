/*
 * Represents a customer row with a computed full name, static delete-by-key helpers and two
 * one-to-many child collections: documents and work orders that point back to the customer's Id.
 * Each child collection is built lazily on first read, shares the parent's connection name and is
 * registered for saving after the parent. When the parent already has an Id, the collection is
 * filtered and loaded by that key. After a save, ApplyPostSaveKeys writes the parent's Id into
 * children that were added in memory. The prefetch maps and delegates describe the same two
 * relations as inner joins, and CreateCollectionForPrefetch maps their property names back to the
 * lazy getters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;


namespace AldaVio.ProjectFile.DAL
{
	[KnownType(typeof(Customers))]
	[DataContract]
	[Serializable()]
		[XmlType("Customers")]
	[DebuggerDisplay("Data = {Debug}")]
	public class Customers : esCustomers
	{			
		 
		 public Customers()
		 { 
			 
		 } 
		
		#region Explicit Interface
		
		/// <summary>
		/// Read-only, and built on every read from first name, one space and last name; C#
		/// concatenation treats a null part as empty, so "Ann" with a null last name gives "Ann ".
		/// </summary>
		public string CustomerFullName
		{
			get
			{
				return CustomerFirstName + " " + CustomerLastName;
			}
		}
		
		/// <summary>
		/// Adds CustomerFullName to the bindable properties so binding can show it although it has
		/// no column of its own.
		/// </summary>
		protected override List< esPropertyDescriptor > GetLocalBindingProperties() 
		{ 
			List< esPropertyDescriptor > props = new List< esPropertyDescriptor >();

			props.Add(new esPropertyDescriptor(this, "CustomerFullName", typeof(string))); 


			return props;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion
				
		public override esEntity CreateInstance()
		{
			return new Customers();
		}
		
		#region Static Quick Access Methods

		/// <summary>
		/// Builds an entity holding only the key, so no read is needed before the delete.
		/// AcceptChanges must run before MarkAsDeleted so the new instance counts as an existing
		/// row rather than an added one; Save then issues the delete by Id.
		/// </summary>
		public static void Delete(System.Guid id)
		{
			Customers entity = new Customers();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps as the other overload, but the access type is passed through to Save.
		/// </summary>
		public static void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			Customers entity = new Customers();
			entity.Id = id;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		
		public static implicit operator CustomersProxyStub(Customers entity)
		{			
			return new CustomersProxyStub(entity);
		}
		
		#endregion
		
		#region RelationShip Bindings

		#region Prefetch N:N Bindings
		
		#region PrefetchDocumentsCollectionByFKCustomers
		
		/// <summary>
		/// A new map is built on each read; it records that Documents.FK_Customers refers to
		/// Customers.ID through a single-column key.
		/// </summary>
		public static esPrefetchMap Prefetch_DocumentsCollectionByFKCustomers
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = DocumentsCollectionByFKCustomers_Delegate;				
				map.PropertyName = "DocumentsCollectionByFKCustomers";
				map.MyColumnName = "FK_Customers";
				map.ParentColumnName = "ID";
				map.IsMultiPartKey = false;							
				return map;
			}
		}
		
		/// <summary>
		/// Adds one join level to a prefetch chain. It reuses data.You as the child query when an
		/// earlier step left one there, and otherwise makes a new aliased query. The first call
		/// makes that child query the Root. Customers is inner-joined on Id == FKCustomers, and You
		/// is then set to the customers query so a further level joins onto it.
		/// </summary>
		static private void DocumentsCollectionByFKCustomers_Delegate(esPrefetchParameters data)
		{
			CustomersQuery parent = new CustomersQuery(data.NextAlias());
			DocumentsQuery me = data.You != null ? data.You as DocumentsQuery : new DocumentsQuery(data.NextAlias());
			
			if(data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.Id == me.FKCustomers);
			
			data.You = parent;

		} 
		
		/// <summary>
		/// Maps to Documents.FK_Customers
		/// </summary>
		[XmlIgnore]
		public DocumentsCollection DocumentsCollectionByFKCustomers
		{
			// Only the first read creates the collection. With no Id yet, it stays empty and gets
			// no key hookup, and ApplyPostSaveKeys fills the key after the parent is saved. When
			// Id has a value, the fks entry is added even if lazy loading is disabled.
			get
			{
				if(_DocumentsCollectionByFKCustomers == null)
				{
					_DocumentsCollectionByFKCustomers = new DocumentsCollection();
					
					_DocumentsCollectionByFKCustomers.es.Connection.Name = this.es.Connection.Name;
					
					this.SetPostSave("DocumentsCollectionByFKCustomers", _DocumentsCollectionByFKCustomers);
					
					if(this.Id.HasValue)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
							_DocumentsCollectionByFKCustomers.Query.Where(_DocumentsCollectionByFKCustomers.Query.FKCustomers == this.Id);
							_DocumentsCollectionByFKCustomers.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_DocumentsCollectionByFKCustomers.fks.Add("FK_Customers", this.Id);
					}
				}

				return _DocumentsCollectionByFKCustomers;
			}
			
			// Only null is accepted, and any other value throws. Clearing drops the cached
			// collection and its post-save registration, so the next read creates and loads a
			// fresh one. Nothing is raised if it was never created.
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if (_DocumentsCollectionByFKCustomers != null)
				{
					this.RemovePostSave("DocumentsCollectionByFKCustomers");
					_DocumentsCollectionByFKCustomers = null;
					
					this.OnPropertyChanged("DocumentsCollectionByFKCustomers");
				}
			}			
		}
		
		#endregion
		
		#region PrefetchWorkOrderCollectionByFKCustomer
		
		public static esPrefetchMap Prefetch_WorkOrderCollectionByFKCustomer
		{
			get
			{
				esPrefetchMap map = new esPrefetchMap();
				map.PrefetchDelegate = WorkOrderCollectionByFKCustomer_Delegate;				
				map.PropertyName = "WorkOrderCollectionByFKCustomer";
				map.MyColumnName = "FK_Customer";
				map.ParentColumnName = "ID";
				map.IsMultiPartKey = false;							
				return map;
			}
		}
		
		/// <summary>
		/// Same join chaining as the documents delegate, matching WorkOrder.FKCustomer to the
		/// customer's Id.
		/// </summary>
		static private void WorkOrderCollectionByFKCustomer_Delegate(esPrefetchParameters data)
		{
			CustomersQuery parent = new CustomersQuery(data.NextAlias());
			WorkOrderQuery me = data.You != null ? data.You as WorkOrderQuery : new WorkOrderQuery(data.NextAlias());
			
			if(data.Root == null)
			{
				data.Root = me;
			}

			data.Root.InnerJoin(parent).On(parent.Id == me.FKCustomer);
			
			data.You = parent;

		} 
		
		/// <summary>
		/// Maps to WorkOrder.FK_Customer
		/// </summary>
		[XmlIgnore]
		public WorkOrderCollection WorkOrderCollectionByFKCustomer
		{
			// Same lazy creation, loading and key hookup as DocumentsCollectionByFKCustomers,
			// keyed on FK_Customer.
			get
			{
				if(_WorkOrderCollectionByFKCustomer == null)
				{
					_WorkOrderCollectionByFKCustomer = new WorkOrderCollection();
					
					_WorkOrderCollectionByFKCustomer.es.Connection.Name = this.es.Connection.Name;
					
					this.SetPostSave("WorkOrderCollectionByFKCustomer", _WorkOrderCollectionByFKCustomer);
					
					if(this.Id.HasValue)
					{
						if(!this.es.IsLazyLoadDisabled)
						{
							_WorkOrderCollectionByFKCustomer.Query.Where(_WorkOrderCollectionByFKCustomer.Query.FKCustomer == this.Id);
							_WorkOrderCollectionByFKCustomer.Query.Load();
						}

						// Auto-hookup Foreign Keys
						_WorkOrderCollectionByFKCustomer.fks.Add("FK_Customer", this.Id);
					}
				}

				return _WorkOrderCollectionByFKCustomer;
			}
			
			set
			{
				if(value != null)
					throw new Exception("'value' Must be null");

				if (_WorkOrderCollectionByFKCustomer != null)
				{
					this.RemovePostSave("WorkOrderCollectionByFKCustomer");
					_WorkOrderCollectionByFKCustomer = null;
					
					this.OnPropertyChanged("WorkOrderCollectionByFKCustomer");
				}
			}			
		}
		
		#endregion
		
		#endregion

		#region esPrefetchParameters

		/// <summary>
		/// Goes through the property getters, so asking for a collection creates it and may load
		/// it. An unknown name yields null.
		/// </summary>
		protected override EntitySpaces.Core.esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			EntitySpaces.Core.esEntityCollectionBase coll = null;

			switch (name)
			{
				case "DocumentsCollectionByFKCustomers":
					coll = this.DocumentsCollectionByFKCustomers;
					break;
				case "WorkOrderCollectionByFKCustomer":
					coll = this.WorkOrderCollectionByFKCustomer;
					break;
				default:
					coll = null;
					break;
			}

			return coll;		
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Lists both child collections with a sample element, so each child type is known without
		/// reading a row.
		/// </summary>
		protected override List< esPropertyDescriptor > GetHierarchicalProperties() 
		{ 
			List< esPropertyDescriptor > props = new List< esPropertyDescriptor >();

			props.Add(new esPropertyDescriptor(this, "DocumentsCollectionByFKCustomers", typeof(DocumentsCollection), new Documents())); 
			props.Add(new esPropertyDescriptor(this, "WorkOrderCollectionByFKCustomer", typeof(WorkOrderCollection), new WorkOrder())); 
 			
			return props;
		}
		
		#endregion

		#endregion
		
		#region ApplyPostSaveKeys
		
		/// <summary>
		/// Sets the key only on entities in the added state; children that already exist keep their
		/// stored foreign key.
		/// </summary>
		private void Apply(esEntityCollectionBase coll, string key, object value)
		{
			foreach(esEntity entity in coll)
			{
				if(entity.es.IsAdded)
				{
					entity.SetProperty(key, value);
				}
			}
		}
		
		/// <summary>
		/// Skips collections that were never read. Example: a new customer gets its Id on save, and
		/// each of its two newly added documents then gets FKCustomers set to that Id.
		/// </summary>
		protected override void ApplyPostSaveKeys() 
		{
			if(_DocumentsCollectionByFKCustomers != null)
			{
				Apply(_DocumentsCollectionByFKCustomers, "FKCustomers", this.Id);
			}
			if(_WorkOrderCollectionByFKCustomer != null)
			{
				Apply(_WorkOrderCollectionByFKCustomer, "FKCustomer", this.Id);
			}
		}
		
		#endregion
					
		/// <summary>
		/// Null until the matching getter first runs, and null again after the setter clears it.
		/// </summary>
		private DocumentsCollection _DocumentsCollectionByFKCustomers;
		private WorkOrderCollection _WorkOrderCollectionByFKCustomer;
	}
}
