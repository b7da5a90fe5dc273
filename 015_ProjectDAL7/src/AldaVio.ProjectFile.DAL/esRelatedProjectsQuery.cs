/*
 * Defines the abstract base query for RelatedProjects, exposing one esQueryItem per column with
 * the column's name from RelatedProjectsMetadata and its system type. Each property builds a new
 * item bound to this query on every access, so items keep no state between uses. QueryItemFromName
 * maps a property name string to those same items, which lets code pick columns by name at run
 * time.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esRelatedProjectsQuery : QueryBase
	{
		protected esRelatedProjectsQuery()
		{
		}

		protected override IMetadata Meta
		{
			get
			{
				return RelatedProjectsMetadata.Meta();
			}
		}

		/// <summary>
		/// Names must match the property names exactly, case included. Any other name returns null,
		/// so a misspelled name yields null rather than an exception.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "RelatedProjGUID": return this.RelatedProjGUID;
				case "ProjectName": return this.ProjectName;
				case "ProjectDescription": return this.ProjectDescription;
				case "ProjectConnectionMode": return this.ProjectConnectionMode;
				case "Path": return this.Path;
				case "ConnectionString": return this.ConnectionString;
				case "Host": return this.Host;
				case "User": return this.User;
				case "Password": return this.Password;
				case "ProjectLocatorFileXML": return this.ProjectLocatorFileXML;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				default: return null;
			}
		}

		public esQueryItem RelatedProjGUID
		{
			// Tagged as Guid, matching the nullable Guid key property on the entity.
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.RelatedProjGUID, esSystemType.Guid); }
		}
		
		public esQueryItem ProjectName
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.ProjectName, esSystemType.String); }
		}
		
		public esQueryItem ProjectDescription
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.ProjectDescription, esSystemType.String); }
		}
		
		public esQueryItem ProjectConnectionMode
		{
			// Tagged as Boolean, matching the entity's nullable Boolean property.
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.ProjectConnectionMode, esSystemType.Boolean); }
		}
		
		public esQueryItem Path
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.Path, esSystemType.String); }
		}
		
		public esQueryItem ConnectionString
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.ConnectionString, esSystemType.String); }
		}
		
		public esQueryItem Host
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.Host, esSystemType.String); }
		}
		
		public esQueryItem User
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.User, esSystemType.String); }
		}
		
		public esQueryItem Password
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.Password, esSystemType.String); }
		}
		
		public esQueryItem ProjectLocatorFileXML
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.ProjectLocatorFileXML, esSystemType.String); }
		}
		
		public esQueryItem CreatedOn
		{
			// Tagged as DateTime, matching CreatedOn on the entity.
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		}
		
		public esQueryItem RepGUID
		{
			// Tagged as Guid like the key column, although it is not part of the primary key load.
			get { return new esQueryItem(this, RelatedProjectsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		}
	}
}
