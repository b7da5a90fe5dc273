/*
 * Query base for SchemaVersion with one typed item per column: a Guid key and a string version.
 * Name lookup maps property names to these items and gives null for anything else.
 */
#region Using directives

using System;


using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using AldaVio.ProjectFile.DAL;

#endregion

namespace AldaVio.ProjectFile.DAL
{
    [Serializable]
	abstract public class esSchemaVersionQuery : QueryBase
	{
		override protected IMetadata Meta
		{
			get { return SchemaVersionMetadata.Meta(); }
		}

		override protected esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				// Property name "Id" resolves to the database column "ID".
				case "Id": return this.Id;
				case "Version": return this.Version;
				default: return null;
			}
		}

		#region QueryItem Properties

		/// <summary>
		/// Each read creates a new item tied to this query.
		/// </summary>
		public esQueryItem Id
		{
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		}

		public esQueryItem Version
		{
			get { return new esQueryItem(this, "Version", esSystemType.String); }
		}

		#endregion
		
	}
}
