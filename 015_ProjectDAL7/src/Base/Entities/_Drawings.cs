using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esDrawingsCollection : CollectionBase<Drawings>
	{
		#region Meta Data Properties

		protected override IMetadata Meta { get { return DrawingsMetadata.Meta(); } }

		protected override string GetCollectionName()
		{

			return "DrawingsCollection";
		}

		[BrowsableAttribute(false)]
		public DrawingsQuery Query
		{
			get 
			{
				if(null == query)
				{
					query = new DrawingsQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(DrawingsQuery query)
		{
#if !PocketPC 
			this.query = query;
#endif
			this.InitQuery(this.query);
			return this.Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(null == query)
			{
				query = new DrawingsQuery();
				this.InitQuery(query);
			}
			return query;
		}

		protected void InitQuery(DrawingsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((DrawingsQuery)query);
		}

		#endregion

		DrawingsQuery query;
	}
}
