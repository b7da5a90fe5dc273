/*
 * Base for the drawing tombstone collection that binds it to the shared DrawingsTombstonesMetadata
 * and keeps one dynamic query per collection. Query, Load, GetDynamicQuery and HookupQuery all go
 * through InitQuery. InitQuery points the query's load callback at this collection and gives it
 * the collection's connection when it has none of its own.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Data.Linq;






namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esDrawingsTombstonesCollection : CollectionBase<DrawingsTombstones>
	{
		protected esDrawingsTombstonesCollection()
		{
		}

		protected override IMetadata Meta
		{
			get { return DrawingsTombstonesMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "DrawingsTombstonesCollection";
		}

		#region Query Logic		
		[System.ComponentModel.Browsable(false)]
		public DrawingsTombstonesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingsTombstonesQuery();
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Replaces any earlier query, so later reads of Query return this one.
		/// </summary>
		public bool Load(DrawingsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new DrawingsTombstonesQuery();
				this.InitQuery(query);
			}
			return this.query;
		}
		
		protected void InitQuery(DrawingsTombstonesQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException for a query of any other type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((DrawingsTombstonesQuery)query);
		}
		#endregion

		private DrawingsTombstonesQuery query;		
	}
}
