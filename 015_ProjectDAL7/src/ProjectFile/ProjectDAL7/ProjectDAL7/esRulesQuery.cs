/*
 * Dynamic query surface for the Rules table. Each column property returns a fresh esQueryItem
 * bound to this query with the column's name and system type, used to build filters such as
 * RuleGuid == value. QueryItemFromName lets the base class look those items up by property name.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRulesQuery : QueryBase
	{
		protected esRulesQuery()
		{
		}

		override protected IMetadata Meta
		{
			get
			{
				return RulesMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Matching is exact and case-sensitive on property names; an unknown name such as
		/// "ruleGuid" returns null.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "RuleGuid": return this.RuleGuid;
				case "Context": return this.Context;
				case "ExecutionOrder": return this.ExecutionOrder;
				case "Expression": return this.Expression;
				case "Description": return this.Description;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				default: return null;
			}
		}
		
		#region QueryItems
		
		/// <summary>
		/// A new item is built on every read, so two reads give separate objects for the same
		/// column.
		/// </summary>
		public esQueryItem RuleGuid
		{
			get { return new esQueryItem(this, RulesMetadata.ColumnNames.RuleGuid, esSystemType.Guid); }
		}
		
		public esQueryItem Context
		{
			get { return new esQueryItem(this, RulesMetadata.ColumnNames.Context, esSystemType.String); }
		}
		
		public esQueryItem ExecutionOrder
		{
			get { return new esQueryItem(this, RulesMetadata.ColumnNames.ExecutionOrder, esSystemType.Int16); }
		}
		
		public esQueryItem Expression
		{
			get { return new esQueryItem(this, RulesMetadata.ColumnNames.Expression, esSystemType.String); }
		}
		
		public esQueryItem Description
		{
			get { return new esQueryItem(this, RulesMetadata.ColumnNames.Description, esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, RulesMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, RulesMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		#endregion
		
	}
}
