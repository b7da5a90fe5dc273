namespace AldaVio.ProjectFile.DAL {
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.ComponentModel;
	using System.Collections;
	
	using AldaVio.ES.Common;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// Abstract base for a collection of ProjectRevisions. A single query instance is shared by
	/// Query, Load and GetDynamicQuery, so conditions set through one are seen by the others.
	/// </summary>
	[Serializable]
	abstract public class esProjectRevisionsCollection : CollectionBase<ProjectRevisions>
	{
		private ProjectRevisionsQuery query;

		protected override IMetadata Meta
		{
			get
			{
				return ProjectRevisionsMetadata.Meta();
			}
		}

		/// <summary>
		/// Gets the name of the collection.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "ProjectRevisionsCollection";
		}
	
		/// <summary>
		/// Gets an instance of ProjectRevisionsQuery so you can specify
		/// and execute a query to load many ProjectRevisions objects.
		/// </summary>
		[BrowsableAttribute( false )]
		public ProjectRevisionsQuery Query
		{
			get
			{
				// The query is built once and then reused, so later reads return the same instance
				// with any conditions already added to it.
				if ( this.query == null )
				{
					this.query = new ProjectRevisionsQuery();
					this.InitQuery(query);				
				}
		
				return this.query;
			}
		}
		
		/// <summary>
		/// <para>
		///		Load all rows into the REAL (not the query!) collection using the
		///		passed in ProjectRevisionsQuery expression.
		/// </para>
		/// </summary>
		/// <param name="query">
		///		The <see cref="ProjectRevisionsQuery">ProjectRevisionsQuery</see> expression used to populate the collection.
		/// </param>
		/// <remarks>
		/// <para>
		///	<pre><code>
		/// ProjectRevisionsCollection coll = new ProjectRevisionsCollection();
		/// coll.query.Where(coll.query.Name == "Fred");
		/// coll.query.OrderBy(coll.query.ID.Descending);
		/// 
		/// if(coll.Load(query))
		/// {
		///		//
		///		// Do something with the newly loaded data
		///		//
		/// }
		///	</code></pre>
		/// <para>
		/// You are now free to do whatever you want with the REAL collection. It can be
		/// saved, filtered, thrown out the window. . . just about anything you want
		/// to do with it you can do, except for use the .Query property to make another 
		/// query, since EntitySpaces does lazy query transfers.
		/// </para>
		/// </para>
		/// </remarks>
		/// <returns>true on success, false if an exception is thrown</returns>
		public bool Load(ProjectRevisionsQuery query)
		{
			// Load replaces the stored query, so afterwards Query and GetDynamicQuery return the
			// passed query rather than any earlier one.
			this.query = query;
			// This must run before Load so the results come back to this collection and the query
			// has a connection.
			this.InitQuery(this.query);			
			return this.Query.Load();
		}

		/// <summary>
		/// This esDynamicQuery instance is used as the default instance for lazy loading,
		/// you can use it to specify additional parameters before any lazy loads are done.
		/// If you do so, it's best to reset the instance after your query i.e.
		///
		///	<code>
		/// ProjectRevisionsCollection coll = new ProjectRevisionsCollection();
		/// 
		///	coll.DefaultQuery.Order.Add("Id", EntitySpaces.DynamicQuery.esOrderByDir.Ascending);
		///	
		///	coll.Query.LoadAll();
		///
		///	coll.ResetDefaultQuery(); // very important to do this.
		/// </code>
		///	
		/// </summary>
		/// <value>esDynamicQuery</value>
		/// <returns>AldaVio.ProjectFile.DAL.ProjectRevisionsQuery</returns>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ProjectRevisionsQuery();
				InitQuery(this.query);
			}

			return this.query;
		}
		
		protected void InitQuery(ProjectRevisionsQuery query)
		{
			// Loaded rows are passed back through this delegate into this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection already set on the query is kept; only a query without one takes the
			// collection's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// The cast assumes the framework always passes a ProjectRevisionsQuery; any other type
		/// throws InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectRevisionsQuery)query);
		}


	}
}
