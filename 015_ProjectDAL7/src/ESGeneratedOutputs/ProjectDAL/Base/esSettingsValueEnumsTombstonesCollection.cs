/*
 * Holds a list of SettingsValueEnumsTombstones rows along with the single query that fills it.
 * Query, Load and GetDynamicQuery share the query field and create it on first need. Each of them
 * passes the query through InitQuery, which points load results at OnQueryLoaded and gives the
 * query the collection's connection when it has none.
 */
#pragma warning disable 1591

namespace AldaVio.ProjectFile.DAL
{
	using System;
	using EntitySpaces.Interfaces;	
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	using System.Collections;
	using System.ComponentModel;

	/// <summary>
	/// Encapsulates the 'SettingsValueEnumsTombstones' table
	/// </summary>

	[Serializable]
	public abstract class esSettingsValueEnumsTombstonesCollection : CollectionBase<SettingsValueEnumsTombstones>
	{
		private SettingsValueEnumsTombstonesQuery query;

		#region Protected Property

		protected override IMetadata Meta
		{
			get
			{
				return SettingsValueEnumsTombstonesMetadata.Meta();
			}
		}
		
		override protected string GetCollectionName()
		{
			return "SettingsValueEnumsTombstonesCollection";
		} 
		#endregion


		[BrowsableAttribute( false )]
		public SettingsValueEnumsTombstonesQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new SettingsValueEnumsTombstonesQuery();
					this.InitQuery(this.query);
				}
		
				return this.query;
			}
		}		

		/// <summary>
		/// The passed query replaces the stored one before loading, so Query returns it afterwards.
		/// </summary>
		public bool Load(SettingsValueEnumsTombstonesQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			return Query.Load();
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new SettingsValueEnumsTombstonesQuery();
				this.InitQuery(this.query);
			}
			return this.query;
		}

		protected void InitQuery(SettingsValueEnumsTombstonesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded; 
 
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;				
			}
		}

		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class hands over a query of another
			// type.
			this.InitQuery((SettingsValueEnumsTombstonesQuery)query);
		}

		protected esSettingsValueEnumsTombstonesCollection()
		{
		}
	}
}
