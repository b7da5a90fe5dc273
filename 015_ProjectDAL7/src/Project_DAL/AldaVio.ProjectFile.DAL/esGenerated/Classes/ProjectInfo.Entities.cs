using System;
using System.Data.SqlTypes;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Base collection for ProjectInfo rows. It keeps at most one query, which is created on first
	/// use and bound to this collection by InitQuery.
	/// </summary>
	[Serializable]
	abstract public class esProjectInfoCollection : CollectionBase<ProjectInfo>
	{
		private ProjectInfoQuery query;

		/// <summary>
		/// Every instance shares metadata from ProjectInfoMetadata.Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get { return AldaVio.ProjectFile.DAL.ProjectInfoMetadata.Meta(); }
		}
		protected override string GetCollectionName()
		{
			return "ProjectInfoCollection";
		}

		/// <summary>
		/// Lazily creates and binds the query, so it is never null when read. Later reads return
		/// the same instance until Load replaces it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ProjectInfoQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ProjectInfoQuery();
					this.InitQuery(query);
				}

				return this.query;
			}
		}

        /// <summary>
        /// Replaces any cached query, so a query built earlier through Query is dropped. A null
        /// argument makes InitQuery throw a NullReferenceException before anything loads.
        /// </summary>
        public bool Load(AldaVio.ProjectFile.DAL.ProjectInfoQuery query)
        {
            this.query = query;
            // Must run before the load so the collection's load callback and connection are on the
            // passed query. Without it, the results would not reach this collection.
            InitQuery(this.query);

            // Query returns the query just stored, because the field is now non-null. The result
            // is whatever that query's Load reports.
            return this.Query.Load();
        }


		/// <summary>
		/// Same lazy creation as the Query getter. Whichever runs first creates the single query
		/// the other then returns.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ProjectInfoQuery();
				this.InitQuery(query);
			}
																																												
			return this.query;
		}

		/// <summary>
		/// Shared by every path that gives this collection a query: the lazy getter,
		/// GetDynamicQuery, Load and HookupQuery. It points the query's load callback at this
		/// collection and fills in a connection if the query has none.
		/// </summary>
		protected void InitQuery(ProjectInfoQuery query)
		{
			// Set on every call. A query reused by another collection is taken over, and its
			// results then go to this collection.
			query.OnLoadDelegate = this.OnQueryLoaded;

            // A connection already set on the query wins. The collection's connection is only a
            // fallback.
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = (this as IEntityCollection).Connection;
            }
		}

		/// <summary>
		/// The cast throws InvalidCastException for any query that is not a ProjectInfoQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ProjectInfoQuery)query);
		}
	}
	
	/// <summary>
	/// Base query for ProjectInfo. Each column is exposed as a query item carrying the column name
	/// and its system type.
	/// </summary>
	[Serializable]
	abstract public class esProjectInfoQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get { return ProjectInfoMetadata.Meta(); }
		}

        /// <summary>
        /// Maps a property name to its query item. Matching is exact and case-sensitive, so a name
        /// in different casing is treated as unknown.
        /// </summary>
        protected override esQueryItem QueryItemFromName(string name)
        {

			switch (name)
			{
				case "Name": return this.Name;
				case "Description": return this.Description;
				case "CurrentProjectRevision": return this.CurrentProjectRevision;
				case "DateCreated": return this.DateCreated;
				case "DateModified": return this.DateModified;
				case "LastModifiedBy": return this.LastModifiedBy;
				case "TotalEditTime": return this.TotalEditTime;
				case "IsSticky": return this.IsSticky;
				case "CheckedOut": return this.CheckedOut;
				case "CheckedOutBy": return this.CheckedOutBy;
				case "ExpectedReturnDate": return this.ExpectedReturnDate;
				case "Creator": return this.Creator;
				case "Dirty": return this.Dirty;
				case "User1": return this.User1;
				case "User2": return this.User2;
				case "User3": return this.User3;
				case "ProejctInfoGUID": return this.ProejctInfoGUID;
				case "User4": return this.User4;
				case "User5": return this.User5;
				case "ProjectLeadPerson": return this.ProjectLeadPerson;
				case "CreatedOn": return this.CreatedOn;
				case "ModifiedOn": return this.ModifiedOn;
				case "RepGUID": return this.RepGUID;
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
				// Unknown names, including null, give null rather than an exception. Callers must
				// check for it.
				default: return null;
			}
		}
		
		/// <summary>
		/// To get the query item for the database column Name.
		/// </summary>
		public esQueryItem Name
		{
			// Each getter builds a new item on every access, and nothing is cached. The string is
			// the column name the item refers to, and the type fixes how values for that column
			// are treated.
			get { return new esQueryItem(this, "Name", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column Description.
		/// </summary>
		public esQueryItem Description
		{
			get { return new esQueryItem(this, "Description", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column CurrentProjectRevision.
		/// </summary>
		public esQueryItem CurrentProjectRevision
		{
			get { return new esQueryItem(this, "CurrentProjectRevision", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column DateCreated.
		/// </summary>
		public esQueryItem DateCreated
		{
			// DateCreated, DateModified, ExpectedReturnDate, CreatedOn and ModifiedOn are all
			// DateTime items.
			get { return new esQueryItem(this, "DateCreated", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// To get the query item for the database column DateModified.
		/// </summary>
		public esQueryItem DateModified
		{
			get { return new esQueryItem(this, "DateModified", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// To get the query item for the database column LastModifiedBy.
		/// </summary>
		public esQueryItem LastModifiedBy
		{
			get { return new esQueryItem(this, "LastModifiedBy", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column TotalEditTime.
		/// </summary>
		public esQueryItem TotalEditTime
		{
			// Typed as String even though the column name suggests a duration. Comparisons on it
			// therefore follow string rules, not numeric ones.
			get { return new esQueryItem(this, "TotalEditTime", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column IsSticky.
		/// </summary>
		public esQueryItem IsSticky
		{
			get { return new esQueryItem(this, "IsSticky", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column CheckedOut.
		/// </summary>
		public esQueryItem CheckedOut
		{
			get { return new esQueryItem(this, "CheckedOut", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column CheckedOutBy.
		/// </summary>
		public esQueryItem CheckedOutBy
		{
			get { return new esQueryItem(this, "CheckedOutBy", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column ExpectedReturnDate.
		/// </summary>
		public esQueryItem ExpectedReturnDate
		{
			get { return new esQueryItem(this, "ExpectedReturnDate", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// To get the query item for the database column Creator.
		/// </summary>
		public esQueryItem Creator
		{
			get { return new esQueryItem(this, "Creator", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column Dirty.
		/// </summary>
		public esQueryItem Dirty
		{
			get { return new esQueryItem(this, "Dirty", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User1.
		/// </summary>
		public esQueryItem User1
		{
			get { return new esQueryItem(this, "User1", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User2.
		/// </summary>
		public esQueryItem User2
		{
			get { return new esQueryItem(this, "User2", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User3.
		/// </summary>
		public esQueryItem User3
		{
			get { return new esQueryItem(this, "User3", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column ProejctInfoGUID.
		/// </summary>
		public esQueryItem ProejctInfoGUID
		{
			// The column name is spelled exactly as the property, and lookups by name must use the
			// same spelling.
			get { return new esQueryItem(this, "ProejctInfoGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User4.
		/// </summary>
		public esQueryItem User4
		{
			get { return new esQueryItem(this, "User4", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column user5.
		/// </summary>
		public esQueryItem User5
		{
			get { return new esQueryItem(this, "user5", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column ProjectLeadPerson.
		/// </summary>
		public esQueryItem ProjectLeadPerson
		{
			get { return new esQueryItem(this, "ProjectLeadPerson", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column CreatedOn.
		/// </summary>
		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// To get the query item for the database column ModifiedOn.
		/// </summary>
		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 
		
		/// <summary>
		/// To get the query item for the database column RepGUID.
		/// </summary>
		public esQueryItem RepGUID
		{
			// Typed as Guid like ProejctInfoGUID, so values compared against it must be Guid
			// values.
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User6.
		/// </summary>
		public esQueryItem User6
		{
			get { return new esQueryItem(this, "User6", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User7.
		/// </summary>
		public esQueryItem User7
		{
			get { return new esQueryItem(this, "User7", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User8.
		/// </summary>
		public esQueryItem User8
		{
			get { return new esQueryItem(this, "User8", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User9.
		/// </summary>
		public esQueryItem User9
		{
			get { return new esQueryItem(this, "User9", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User10.
		/// </summary>
		public esQueryItem User10
		{
			get { return new esQueryItem(this, "User10", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User11.
		/// </summary>
		public esQueryItem User11
		{
			get { return new esQueryItem(this, "User11", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column User12.
		/// </summary>
		public esQueryItem User12
		{
			get { return new esQueryItem(this, "User12", esSystemType.String); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt1.
		/// </summary>
		public esQueryItem UserInt1
		{
			// The UserInt columns are Int32, so values outside the Int32 range cannot be used with
			// them.
			get { return new esQueryItem(this, "UserInt1", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt2.
		/// </summary>
		public esQueryItem UserInt2
		{
			get { return new esQueryItem(this, "UserInt2", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt3.
		/// </summary>
		public esQueryItem UserInt3
		{
			get { return new esQueryItem(this, "UserInt3", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt4.
		/// </summary>
		public esQueryItem UserInt4
		{
			get { return new esQueryItem(this, "UserInt4", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt5.
		/// </summary>
		public esQueryItem UserInt5
		{
			get { return new esQueryItem(this, "UserInt5", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt6.
		/// </summary>
		public esQueryItem UserInt6
		{
			get { return new esQueryItem(this, "UserInt6", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt7.
		/// </summary>
		public esQueryItem UserInt7
		{
			get { return new esQueryItem(this, "UserInt7", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt8.
		/// </summary>
		public esQueryItem UserInt8
		{
			get { return new esQueryItem(this, "UserInt8", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt9.
		/// </summary>
		public esQueryItem UserInt9
		{
			get { return new esQueryItem(this, "UserInt9", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt10.
		/// </summary>
		public esQueryItem UserInt10
		{
			get { return new esQueryItem(this, "UserInt10", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt11.
		/// </summary>
		public esQueryItem UserInt11
		{
			get { return new esQueryItem(this, "UserInt11", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserInt12.
		/// </summary>
		public esQueryItem UserInt12
		{
			get { return new esQueryItem(this, "UserInt12", esSystemType.Int32); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool1.
		/// </summary>
		public esQueryItem UserBool1
		{
			get { return new esQueryItem(this, "UserBool1", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool2.
		/// </summary>
		public esQueryItem UserBool2
		{
			get { return new esQueryItem(this, "UserBool2", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool3.
		/// </summary>
		public esQueryItem UserBool3
		{
			get { return new esQueryItem(this, "UserBool3", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool4.
		/// </summary>
		public esQueryItem UserBool4
		{
			get { return new esQueryItem(this, "UserBool4", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool5.
		/// </summary>
		public esQueryItem UserBool5
		{
			get { return new esQueryItem(this, "UserBool5", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool6.
		/// </summary>
		public esQueryItem UserBool6
		{
			get { return new esQueryItem(this, "UserBool6", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool7.
		/// </summary>
		public esQueryItem UserBool7
		{
			get { return new esQueryItem(this, "UserBool7", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool8.
		/// </summary>
		public esQueryItem UserBool8
		{
			get { return new esQueryItem(this, "UserBool8", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool9.
		/// </summary>
		public esQueryItem UserBool9
		{
			get { return new esQueryItem(this, "UserBool9", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool10.
		/// </summary>
		public esQueryItem UserBool10
		{
			get { return new esQueryItem(this, "UserBool10", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool11.
		/// </summary>
		public esQueryItem UserBool11
		{
			get { return new esQueryItem(this, "UserBool11", esSystemType.Boolean); }
		} 
		
		/// <summary>
		/// To get the query item for the database column UserBool12.
		/// </summary>
		public esQueryItem UserBool12
		{
			get { return new esQueryItem(this, "UserBool12", esSystemType.Boolean); }
		}
	}
}
