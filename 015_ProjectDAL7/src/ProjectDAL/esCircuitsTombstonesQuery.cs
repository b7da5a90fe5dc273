/*
 * Abstract query base that exposes each column as a query item for building filters. Each getter
 * returns a new esQueryItem bound to this query, with the stored column name and its type, and the
 * shared metadata describes the table.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using System.Security.Permissions;
using System.Xml.XPath;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Runtime.Versioning;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable()]
	abstract public class esCircuitsTombstonesQuery : QueryBase
	{
		#region Properties
		
		#region Id
		
		/// <summary>
		/// The item uses the column name "ID", not the property name Id.
		/// </summary>
		public esQueryItem Id
		{
			get
			{
				return new esQueryItem(this, "ID", esSystemType.Guid);
			}
		}
		
		#endregion
			
		#region DeletedPK
		
		public esQueryItem DeletedPK
		{
			get
			{
				return new esQueryItem(this, "DeletedPK", esSystemType.Guid);
			}
		}
		
		#endregion
			
		#region DeletedDate
		
		public esQueryItem DeletedDate
		{
			get
			{
				return new esQueryItem(this, "DeletedDate", esSystemType.DateTime);
			}
		}
		
		#endregion
		
		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				return CircuitsTombstonesMetadata.Meta();
			}
		}

		/// <summary>
		/// Looks up property names, not column names: "ID" returns null, as does any unknown name.
		/// </summary>
		protected override EntitySpaces.DynamicQuery.esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "Id": return this.Id;
				case "DeletedPK": return this.DeletedPK;
				case "DeletedDate": return this.DeletedDate;
				default: return null;
			}
		}
	}
}
