using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esTodoListCollection : CollectionBase<TodoList>
	{		
		#region Protected Variable Declaration

		/// <summary>
		/// The single query shared by Query, GetDynamicQuery and Load; it is null until first
		/// requested and is replaced by Load.
		/// </summary>
		private TodoListQuery query;

		#endregion

		#region IEntityCollection Members
		
		/// <summary>
		/// Gets the name of this collection.
		/// </summary>
        override protected string GetCollectionName()
        {
            return "TodoListCollection";
        }

		/// <summary>
		/// Gets the associated TodoListMetadata.
		/// </summary>
        override protected IMetadata Meta
        {
            get {  return TodoListMetadata.Meta(); }
        }
		
		#endregion
				
		#region Public Properties
		
		/// <summary>
		/// Gets the associated <see cref="TodoListQuery"/> instance.
		/// </summary>
        [System.ComponentModel.Browsable(false)]
        public TodoListQuery Query
        {
            get
            {
                // Creates and wires the query only on first access, so later reads return the same
                // instance and keep the conditions set on it.
                if (this.query == null)
                {
                    this.query = new TodoListQuery();
                    this.InitQuery(query);
                }

                return this.query;
            }
        }
		#endregion		
		
		#region Load Methods
		
		/// <summary>
		/// Loads this collection from the database using the given query.
		/// </summary>
		public bool Load(TodoListQuery query)
		{
            // Replaces any earlier query, so conditions built on the old Query are dropped before
            // this load runs.
            this.query = query as TodoListQuery;

            this.InitQuery(this.query);

            return this.Query.Load();
		}

		#endregion
		
		#region esDynamicQuery
		
		override protected esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new TodoListQuery();
				this.InitQuery(this.query);
			}

			return this.query;
		}

		#endregion
		
		#region Protected QueryInitializer

		/// <summary>
		/// Used internally.
		/// </summary>
		protected void InitQuery(TodoListQuery query)
		{
            query.OnLoadDelegate = OnQueryLoaded;

			// A connection already set on the query is kept; only a query without one takes the
			// collection's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		/// <summary>
		/// Used internally.
		/// </summary>
		override protected void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((TodoListQuery)query);
		}
		
		#endregion			
	}
}
