using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates a collection of Documents objects.
	/// </summary>
	[Serializable]
	public abstract class esDocumentsCollection : CollectionBase<Documents>
	{
		protected override string GetCollectionName()
		{
			return "DocumentsCollection";
		}

		#region Query Logic
		protected override IMetadata Meta
		{
			get
			{
				return DocumentsMetadata.Meta();
			}
		}
		
		DocumentsQuery query;
		/// <summary>
		/// For the purposes of Dynamic Query based Load you can 
		/// access the query used to populate the current collection.
		/// </summary>
		[Browsable(false)]
		public DocumentsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new DocumentsQuery();
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Loads the current entity via a Dynamic Query API call
		/// as defined by the passed in DocumentsQuery instance.
		/// </summary>
		public bool Load(DocumentsQuery query)
		{
			// The caller's query replaces any earlier one and is changed in place.
			this.query = query;
			InitQuery(this.query);
			return this.Query.Load();
		}
		
		/// <summary>
		/// This creates and wires a query on first use, the same way Query does.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DocumentsQuery();
				InitQuery(this.query);
			}
			return this.query;
		}
		
		protected void InitQuery(DocumentsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es2.HasConnection)
			{
				// The query inherits the collection's connection only when it has none of its own.
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}

		}
		
		/// <summary>
		/// The query passed in must be a DocumentsQuery, or the cast throws InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DocumentsQuery)query);
		}
		#endregion
	}
}
