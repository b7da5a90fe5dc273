/*
 * Supplies the typed column handles used to build ProjectRevisions queries with EntitySpaces
 * DynamicQuery. Each column property returns a new esQueryItem bound to this query, carrying the
 * column name from ProjectRevisionsMetadata and an esSystemType that matches the entity's property
 * type. QueryItemFromName maps a column name string to those same handles, so the QueryBase
 * machinery can resolve columns given as text. Meta ties the query to the same metadata the
 * collection uses, so the query and the loaded collection agree on the schema.
 */
namespace AldaVio.ProjectFile.DAL
{
	using System;
	using System.Data.SqlClient;
	
	using AldaVio.ES.Common;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;

	/// <summary>
	/// This class is abstract, and the collection creates the concrete ProjectRevisionsQuery with
	/// new ProjectRevisionsQuery().
	/// </summary>
	[Serializable]
	abstract public class esProjectRevisionsQuery : QueryBase
	{
		/// <summary>
		/// This returns the same ProjectRevisionsMetadata.Meta() as the collection's Meta, so both
		/// read one shared schema.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ProjectRevisionsMetadata.Meta();
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive against the property names. For example, "UserInt3"
		/// yields an Int32 handle for UserInt3, while "userint3" or an unknown name falls to
		/// default and returns null rather than throwing. Callers must therefore check for null. A
		/// new column needs both a case here and a property below, or resolving it by name will
		/// fail.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				case "PrjRevGUID": return this.PrjRevGUID;
				case "ProjectID": return this.ProjectID;
				case "RevisionName": return this.RevisionName;
				case "RevisionDescription": return this.RevisionDescription;
				case "RevisionDate": return this.RevisionDate;
				case "Current": return this.Current;
				case "ArchivePath": return this.ArchivePath;
				case "Notes": return this.Notes;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
				case "User5": return this.User5;
				case "User6": return this.User6;
				case "User7": return this.User7;
				case "User8": return this.User8;
				case "User9": return this.User9;
				case "User10": return this.User10;
				case "User11": return this.User11;
				case "User12": return this.User12;
				case "UserInt1": return this.UserInt1;
				case "UserInt2": return this.UserInt2;
				case "UserInt3": return this.UserInt3;
				case "UserInt4": return this.UserInt4;
				case "UserInt5": return this.UserInt5;
				case "UserInt6": return this.UserInt6;
				case "UserInt7": return this.UserInt7;
				case "UserInt8": return this.UserInt8;
				case "UserInt9": return this.UserInt9;
				case "UserInt10": return this.UserInt10;
				case "UserInt11": return this.UserInt11;
				case "UserInt12": return this.UserInt12;
				case "UserBool1": return this.UserBool1;
				case "UserBool2": return this.UserBool2;
				case "UserBool3": return this.UserBool3;
				case "UserBool4": return this.UserBool4;
				case "UserBool5": return this.UserBool5;
				case "UserBool6": return this.UserBool6;
				case "UserBool7": return this.UserBool7;
				case "UserBool8": return this.UserBool8;
				case "UserBool9": return this.UserBool9;
				case "UserBool10": return this.UserBool10;
				case "UserBool11": return this.UserBool11;
				case "UserBool12": return this.UserBool12;
				// A null result means the name did not match any column in this switch.
				default: return null; 
			}
		}
		
		/// <summary>
		/// Every access constructs a fresh esQueryItem bound to this query instance. Handles are
		/// never cached, so using a handle in Where or OrderBy ties that clause to the query it
		/// came from.
		/// </summary>
		public esQueryItem PrjRevGUID
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.PrjRevGUID, esSystemType.Guid); }
		} 
		
		/// <summary>
		/// Typed as Guid like PrjRevGUID and RepGUID, matching the entity's Nullable Guid property.
		/// </summary>
		public esQueryItem ProjectID
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.ProjectID, esSystemType.Guid); }
		} 
		
		public esQueryItem RevisionName
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.RevisionName, esSystemType.String); }
		} 
		
		public esQueryItem RevisionDescription
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.RevisionDescription, esSystemType.String); }
		} 
		
		/// <summary>
		/// RevisionDate, CreatedOn and ModifiedOn are typed as DateTime. Comparisons against them
		/// are built as date values, not strings.
		/// </summary>
		public esQueryItem RevisionDate
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.RevisionDate, esSystemType.DateTime); }
		} 
		
		public esQueryItem Current
		{
			// The Boolean type matches the entity's Nullable Boolean Current property.
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.Current, esSystemType.Boolean); }
		} 
		
		public esQueryItem ArchivePath
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.ArchivePath, esSystemType.String); }
		} 
		
		public esQueryItem Notes
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.Notes, esSystemType.String); }
		} 
		
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.CreatedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.ModifiedOn, esSystemType.DateTime); }
		} 
		
		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.RepGUID, esSystemType.Guid); }
		} 
		
		/// <summary>
		/// User5 through User12 are all typed as String.
		/// </summary>
		public esQueryItem User5
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.User5, esSystemType.String); }
		} 
		
		public esQueryItem User6
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.User6, esSystemType.String); }
		} 
		
		public esQueryItem User7
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.User7, esSystemType.String); }
		} 
		
		public esQueryItem User8
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.User8, esSystemType.String); }
		} 
		
		public esQueryItem User9
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.User9, esSystemType.String); }
		} 
		
		public esQueryItem User10
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.User10, esSystemType.String); }
		} 
		
		public esQueryItem User11
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.User11, esSystemType.String); }
		} 
		
		public esQueryItem User12
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.User12, esSystemType.String); }
		} 
		
		/// <summary>
		/// UserInt1 through UserInt12 are typed as Int32, matching the Nullable Int32 properties on
		/// the entity and the proxy stub.
		/// </summary>
		public esQueryItem UserInt1
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt1, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt2
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt2, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt3
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt3, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt4
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt4, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt5
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt5, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt6
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt6, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt7
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt7, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt8
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt8, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt9
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt9, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt10
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt10, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt11
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt11, esSystemType.Int32); }
		} 
		
		public esQueryItem UserInt12
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserInt12, esSystemType.Int32); }
		} 
		
		/// <summary>
		/// UserBool1 through UserBool12 are typed as Boolean. Together with the Int32 and String
		/// groups, these cover every user column listed in QueryItemFromName.
		/// </summary>
		public esQueryItem UserBool1
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool1, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool2
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool2, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool3
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool3, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool4
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool4, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool5
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool5, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool6
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool6, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool7
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool7, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool8
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool8, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool9
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool9, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool10
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool10, esSystemType.Boolean); }
		} 
		
		public esQueryItem UserBool11
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool11, esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// This is the last handle and matches the final case in QueryItemFromName. Keep the switch
		/// and these properties in step.
		/// </summary>
		public esQueryItem UserBool12
		{
			get { return new esQueryItem(this, ProjectRevisionsMetadata.ColumnNames.UserBool12, esSystemType.Boolean); }
		} 
		
	}
}
