/*
 * Supports data access for the DrawingRevisions table through EntitySpaces with three types. An
 * abstract collection base lazily creates one DrawingRevisionsQuery and wires it to itself. An
 * abstract query base exposes every column as a typed esQueryItem and maps column names to those
 * items. A serializable proxy stub wraps one DrawingRevisions entity so its column values, row
 * state, modified-column list and extra columns can be written out and later reapplied through
 * property setters. The collection's getters and Load share a single query field, and each query
 * they store first passes through InitQuery. The stub's column getters consult IncludeColumn,
 * which depends on the dirtyColumnsOnly flag and on whether the entity is deleted.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using AldaVio.ProjectFile.DAL;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Encapsulates the 'DrawingRevisions' table
	/// </summary>

	[Serializable]
	public abstract class esDrawingRevisionsCollection : CollectionBase<DrawingRevisions>
	{
		#region Convenience Methods

        #region Query Logic
		/// <summary>
		/// Binds the query to this collection by setting its load delegate to OnQueryLoaded. It
		/// copies the collection's connection only when the query has none, so a connection set on
		/// the query beforehand is kept. GetDynamicQuery, Load, the Query getter and HookupQuery
		/// all route through here, so each query the collection uses is wired the same way.
		/// </summary>
		protected void InitQuery(DrawingRevisionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
        #endregion

		#region Dynamic Query Methods

            /// <summary>
            /// Shares the query field with the Query property, so a query built through Query is
            /// the one returned here. It is created and initialised only on first use and reused
            /// after that.
            /// </summary>
            protected override esDynamicQuery GetDynamicQuery()
            {
                if (this.query == null)
                {
                    this.query = new DrawingRevisionsQuery();
                    this.InitQuery(this.query);
                }
                return this.query;
            }

            /// <summary>
            /// The cast throws InvalidCastException if the framework passes a query that is not a
            /// DrawingRevisionsQuery or a subclass of it.
            /// </summary>
            protected override void HookupQuery(esDynamicQuery query)
            {
                this.InitQuery((DrawingRevisionsQuery)query);
            }

		#endregion


		/// <summary>
		/// Replaces any query the collection held before, so later reads of Query or
		/// GetDynamicQuery return the caller's query rather than a fresh one. It returns whatever
		/// that query's Load reports.
		/// </summary>
		public bool Load(DrawingRevisionsQuery query)
		{
			this.query = query;
			this.InitQuery(query);
            // Query now returns the field just assigned, so no new query is created on this call.
            return this.Query.Load();            
		}	
	
		#endregion

		/// <summary>
		/// Uses the same DrawingRevisionsMetadata.Meta() source as the query base, so the
		/// collection and its queries describe the same columns.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return DrawingRevisionsMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Returns a fixed name string; it does not depend on any instance state.
		/// </summary>
		override protected string GetCollectionName()
		{
			return "DrawingRevisionsCollection";
		} 

        #region Public Properties
		
		/// <summary>
		/// Hidden from designer property grids by BrowsableAttribute(false). The first read creates
		/// and initialises the query, and every later read returns that same instance until Load
		/// swaps it.
		/// </summary>
		[BrowsableAttribute(false)]
		public DrawingRevisionsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new DrawingRevisionsQuery();
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		#endregion
		
		#region Private Variables
		/// <summary>
		/// Null until GetDynamicQuery, Query or Load first fills it. It is the single query shared
		/// by all three.
		/// </summary>
		private DrawingRevisionsQuery query;
		#endregion
	}
	



	/// <summary>
	/// Abstract query base that turns column names into esQueryItem objects for building
	/// DrawingRevisions queries.
	/// </summary>
	[Serializable]
	abstract public class esDrawingRevisionsQuery : QueryBase
	{
        override protected IMetadata Meta
        {
            get
            {
                return DrawingRevisionsMetadata.Meta();
            }
        }

        #region QueryItemFromName
        /// <summary>
        /// Resolves a column name by exact, case-sensitive match against the switch cases. Any
        /// other name, including one that differs only in case such as "revisionname", returns
        /// null, so callers must handle a null item.
        /// </summary>
        protected override esQueryItem QueryItemFromName(string name)
		{
			switch (name)
			{
				case "DwgRevGUID": return this.DwgRevGUID;
				case "DrawingID": return this.DrawingID;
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
				// Names with no matching case land here and yield null rather than throwing.
				default: return null;
			}
		}
		#endregion 
		
		#region esQueryItems

		/// <summary>
		/// Each getter builds a new esQueryItem on every read, bound to this query with the column
		/// name and its esSystemType. Two reads of the same property therefore return distinct
		/// objects.
		/// </summary>
		public esQueryItem DwgRevGUID
		{
			get { return new esQueryItem(this, "DwgRevGUID", esSystemType.Guid); }
		} 

		public esQueryItem DrawingID
		{
			get { return new esQueryItem(this, "DrawingID", esSystemType.Guid); }
		} 

		public esQueryItem RevisionName
		{
			get { return new esQueryItem(this, "RevisionName", esSystemType.String); }
		} 

		public esQueryItem RevisionDescription
		{
			get { return new esQueryItem(this, "RevisionDescription", esSystemType.String); }
		} 

		public esQueryItem RevisionDate
		{
			// RevisionDate, CreatedOn and ModifiedOn are typed as DateTime. The GUID columns
			// (DwgRevGUID, DrawingID, RepGUID) use Guid, and the free-text columns use String.
			get { return new esQueryItem(this, "RevisionDate", esSystemType.DateTime); }
		} 

		public esQueryItem Current
		{
			// Current is typed Boolean, matching the nullable bool exposed for it on the proxy
			// stub.
			get { return new esQueryItem(this, "Current", esSystemType.Boolean); }
		} 

		public esQueryItem ArchivePath
		{
			get { return new esQueryItem(this, "ArchivePath", esSystemType.String); }
		} 

		public esQueryItem Notes
		{
			get { return new esQueryItem(this, "Notes", esSystemType.String); }
		} 

		public esQueryItem CreatedOn
		{
			get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
		} 

		public esQueryItem ModifiedOn
		{
			get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
		} 

		public esQueryItem RepGUID
		{
			get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
		} 

		/// <summary>
		/// The string user columns here run from User5 through User12.
		/// </summary>
		public esQueryItem User5
		{
			get { return new esQueryItem(this, "User5", esSystemType.String); }
		} 

		public esQueryItem User6
		{
			get { return new esQueryItem(this, "User6", esSystemType.String); }
		} 

		public esQueryItem User7
		{
			get { return new esQueryItem(this, "User7", esSystemType.String); }
		} 

		public esQueryItem User8
		{
			get { return new esQueryItem(this, "User8", esSystemType.String); }
		} 

		public esQueryItem User9
		{
			get { return new esQueryItem(this, "User9", esSystemType.String); }
		} 

		public esQueryItem User10
		{
			get { return new esQueryItem(this, "User10", esSystemType.String); }
		} 

		public esQueryItem User11
		{
			get { return new esQueryItem(this, "User11", esSystemType.String); }
		} 

		public esQueryItem User12
		{
			get { return new esQueryItem(this, "User12", esSystemType.String); }
		} 

		/// <summary>
		/// UserInt1 through UserInt12 are typed Int32, matching the int? properties on the proxy
		/// stub.
		/// </summary>
		public esQueryItem UserInt1
		{
			get { return new esQueryItem(this, "UserInt1", esSystemType.Int32); }
		} 

		public esQueryItem UserInt2
		{
			get { return new esQueryItem(this, "UserInt2", esSystemType.Int32); }
		} 

		public esQueryItem UserInt3
		{
			get { return new esQueryItem(this, "UserInt3", esSystemType.Int32); }
		} 

		public esQueryItem UserInt4
		{
			get { return new esQueryItem(this, "UserInt4", esSystemType.Int32); }
		} 

		public esQueryItem UserInt5
		{
			get { return new esQueryItem(this, "UserInt5", esSystemType.Int32); }
		} 

		public esQueryItem UserInt6
		{
			get { return new esQueryItem(this, "UserInt6", esSystemType.Int32); }
		} 

		public esQueryItem UserInt7
		{
			get { return new esQueryItem(this, "UserInt7", esSystemType.Int32); }
		} 

		public esQueryItem UserInt8
		{
			get { return new esQueryItem(this, "UserInt8", esSystemType.Int32); }
		} 

		public esQueryItem UserInt9
		{
			get { return new esQueryItem(this, "UserInt9", esSystemType.Int32); }
		} 

		public esQueryItem UserInt10
		{
			get { return new esQueryItem(this, "UserInt10", esSystemType.Int32); }
		} 

		public esQueryItem UserInt11
		{
			get { return new esQueryItem(this, "UserInt11", esSystemType.Int32); }
		} 

		public esQueryItem UserInt12
		{
			get { return new esQueryItem(this, "UserInt12", esSystemType.Int32); }
		} 

		/// <summary>
		/// UserBool1 through UserBool12 are typed Boolean, matching the bool? properties on the
		/// proxy stub.
		/// </summary>
		public esQueryItem UserBool1
		{
			get { return new esQueryItem(this, "UserBool1", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool2
		{
			get { return new esQueryItem(this, "UserBool2", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool3
		{
			get { return new esQueryItem(this, "UserBool3", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool4
		{
			get { return new esQueryItem(this, "UserBool4", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool5
		{
			get { return new esQueryItem(this, "UserBool5", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool6
		{
			get { return new esQueryItem(this, "UserBool6", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool7
		{
			get { return new esQueryItem(this, "UserBool7", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool8
		{
			get { return new esQueryItem(this, "UserBool8", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool9
		{
			get { return new esQueryItem(this, "UserBool9", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool10
		{
			get { return new esQueryItem(this, "UserBool10", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool11
		{
			get { return new esQueryItem(this, "UserBool11", esSystemType.Boolean); }
		} 

		public esQueryItem UserBool12
		{
			get { return new esQueryItem(this, "UserBool12", esSystemType.Boolean); }
		} 	
		
		#endregion
		
	}
	


	/// <summary>
	/// Serialisation wrapper around one DrawingRevisions entity. The XmlType attribute sets the
	/// element type name used by XmlSerializer to DrawingRevisionsProxyStub.
	/// </summary>
	[Serializable]
	[XmlType("DrawingRevisionsProxyStub")]
    public class DrawingRevisionsProxyStub
	{
		#region Data Proxy
		
        /// <summary>
        /// Excluded from both binary and XML output. Each constructor and the Entity setter assign
        /// it together with theEntity, so the two fields stay in step when changed through those
        /// paths.
        /// </summary>
        [NonSerialized, XmlIgnore, CLSCompliant(false)]
        public DrawingRevisions entity;
		
        /// <summary>
        /// esEntity-typed view of the same object as entity. TheRowState and IncludeColumn read
        /// state through it.
        /// </summary>
        [NonSerialized, XmlIgnore, CLSCompliant(false)]
        protected esEntity theEntity = null;
        
        /// <summary>
        /// False unless the two-argument constructor sets it. When true, column getters return
        /// values only for columns listed in ModifiedColumns.
        /// </summary>
        [NonSerialized, XmlIgnore]
        protected bool dirtyColumnsOnly = false;
		
		/// <summary>
		/// Parameterless constructor, as XmlSerializer requires. It starts with a new, empty
		/// DrawingRevisions entity.
		/// </summary>
		public DrawingRevisionsProxyStub()
		{
			this.theEntity = this.entity = new DrawingRevisions();
		}
		
		/// <summary>
		/// Wraps the caller's entity without copying it, so changes made through the stub are made
		/// on that entity.
		/// </summary>
		public DrawingRevisionsProxyStub(DrawingRevisions obj)
		{
			this.theEntity = this.entity = obj;
		}
		
		/// <summary>
		/// Same as the one-argument constructor, plus the flag that limits column getters to
		/// modified columns.
		/// </summary>
		public DrawingRevisionsProxyStub(DrawingRevisions obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		
		/// <summary>
		/// Goes through the Entity getter, so a stub whose entity is null converts to a newly
		/// created DrawingRevisions. A null stub reference throws NullReferenceException.
		/// </summary>
		public static implicit operator DrawingRevisions(DrawingRevisionsProxyStub entity)
		{
			return entity.Entity;
		}
		#endregion
		
		/// <summary>
		/// Always reports DrawingRevisions, whatever entity instance the stub holds.
		/// </summary>
		public System.Type GetEntityType()
		{
			return typeof(DrawingRevisions);
		}
		
		/// <summary> 
		/// Maps to DrawingRevisions.DwgRevGUID
		/// </summary>
		public System.Guid? DwgRevGUID
		{
			// Unlike the other columns, this getter skips IncludeColumn, so it returns a value
			// even when dirtyColumnsOnly is set or the row is deleted. For a deleted entity it
			// reads the original column value instead of the current one.
			get
			{
				if(this.Entity.es.IsDeleted)
				{
					// Casting a null original value to Guid? gives null rather than throwing.
					return (System.Guid?)Entity.GetOriginalColumnValue("DwgRevGUID");
				}
				
				return Entity.DwgRevGUID;
			}
			set
			{
				Entity.DwgRevGUID = value;
			}
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.DrawingID
		/// </summary>
		public System.Guid? DrawingID
		{
			get
			{
				// Gated by IncludeColumn. For example, with dirtyColumnsOnly true and
				// ModifiedColumns holding only "Notes", this returns null while Notes returns the
				// entity's value. With dirtyColumnsOnly false and a deleted entity, every gated
				// column returns null.
				if ( IncludeColumn("DrawingID") )
					return Entity.DrawingID;
				else
					return default(System.Guid?);
			}
			// Setters ignore IncludeColumn and always write through to the entity.
			set { Entity.DrawingID = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.RevisionName
		/// </summary>
		public System.String RevisionName
		{
			get
			{
				if ( IncludeColumn("RevisionName") )
					return Entity.RevisionName;
				else
					return default(System.String);
			}
			set { Entity.RevisionName = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.RevisionDescription
		/// </summary>
		public System.String RevisionDescription
		{
			get
			{
				if ( IncludeColumn("RevisionDescription") )
					return Entity.RevisionDescription;
				else
					return default(System.String);
			}
			set { Entity.RevisionDescription = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.RevisionDate
		/// </summary>
		public System.DateTime? RevisionDate
		{
			get
			{
				if ( IncludeColumn("RevisionDate") )
					return Entity.RevisionDate;
				else
					return default(System.DateTime?);
			}
			set { Entity.RevisionDate = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.Current
		/// </summary>
		public System.Boolean? Current
		{
			get
			{
				// default(System.Boolean?) is null, not false. An excluded column therefore reads
				// exactly like a column whose stored value is null.
				if ( IncludeColumn("Current") )
					return Entity.Current;
				else
					return default(System.Boolean?);
			}
			set { Entity.Current = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.ArchivePath
		/// </summary>
		public System.String ArchivePath
		{
			get
			{
				if ( IncludeColumn("ArchivePath") )
					return Entity.ArchivePath;
				else
					return default(System.String);
			}
			set { Entity.ArchivePath = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.Notes
		/// </summary>
		public System.String Notes
		{
			get
			{
				if ( IncludeColumn("Notes") )
					return Entity.Notes;
				else
					return default(System.String);
			}
			set { Entity.Notes = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.CreatedOn
		/// </summary>
		public System.DateTime? CreatedOn
		{
			get
			{
				if ( IncludeColumn("CreatedOn") )
					return Entity.CreatedOn;
				else
					return default(System.DateTime?);
			}
			set { Entity.CreatedOn = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.ModifiedOn
		/// </summary>
		public System.DateTime? ModifiedOn
		{
			get
			{
				if ( IncludeColumn("ModifiedOn") )
					return Entity.ModifiedOn;
				else
					return default(System.DateTime?);
			}
			set { Entity.ModifiedOn = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.RepGUID
		/// </summary>
		public System.Guid? RepGUID
		{
			get
			{
				if ( IncludeColumn("RepGUID") )
					return Entity.RepGUID;
				else
					return default(System.Guid?);
			}
			set { Entity.RepGUID = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.User5
		/// </summary>
		public System.String User5
		{
			get
			{
				// Same gating as DrawingID. An excluded string column yields null.
				if ( IncludeColumn("User5") )
					return Entity.User5;
				else
					return default(System.String);
			}
			set { Entity.User5 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.User6
		/// </summary>
		public System.String User6
		{
			get
			{
				if ( IncludeColumn("User6") )
					return Entity.User6;
				else
					return default(System.String);
			}
			set { Entity.User6 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.User7
		/// </summary>
		public System.String User7
		{
			get
			{
				if ( IncludeColumn("User7") )
					return Entity.User7;
				else
					return default(System.String);
			}
			set { Entity.User7 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.User8
		/// </summary>
		public System.String User8
		{
			get
			{
				if ( IncludeColumn("User8") )
					return Entity.User8;
				else
					return default(System.String);
			}
			set { Entity.User8 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.User9
		/// </summary>
		public System.String User9
		{
			get
			{
				if ( IncludeColumn("User9") )
					return Entity.User9;
				else
					return default(System.String);
			}
			set { Entity.User9 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.User10
		/// </summary>
		public System.String User10
		{
			get
			{
				if ( IncludeColumn("User10") )
					return Entity.User10;
				else
					return default(System.String);
			}
			set { Entity.User10 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.User11
		/// </summary>
		public System.String User11
		{
			get
			{
				if ( IncludeColumn("User11") )
					return Entity.User11;
				else
					return default(System.String);
			}
			set { Entity.User11 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.User12
		/// </summary>
		public System.String User12
		{
			get
			{
				if ( IncludeColumn("User12") )
					return Entity.User12;
				else
					return default(System.String);
			}
			set { Entity.User12 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt1
		/// </summary>
		public System.Int32? UserInt1
		{
			get
			{
				// An excluded int column yields null rather than 0.
				if ( IncludeColumn("UserInt1") )
					return Entity.UserInt1;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt1 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt2
		/// </summary>
		public System.Int32? UserInt2
		{
			get
			{
				if ( IncludeColumn("UserInt2") )
					return Entity.UserInt2;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt2 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt3
		/// </summary>
		public System.Int32? UserInt3
		{
			get
			{
				if ( IncludeColumn("UserInt3") )
					return Entity.UserInt3;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt3 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt4
		/// </summary>
		public System.Int32? UserInt4
		{
			get
			{
				if ( IncludeColumn("UserInt4") )
					return Entity.UserInt4;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt4 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt5
		/// </summary>
		public System.Int32? UserInt5
		{
			get
			{
				if ( IncludeColumn("UserInt5") )
					return Entity.UserInt5;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt5 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt6
		/// </summary>
		public System.Int32? UserInt6
		{
			get
			{
				if ( IncludeColumn("UserInt6") )
					return Entity.UserInt6;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt6 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt7
		/// </summary>
		public System.Int32? UserInt7
		{
			get
			{
				if ( IncludeColumn("UserInt7") )
					return Entity.UserInt7;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt7 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt8
		/// </summary>
		public System.Int32? UserInt8
		{
			get
			{
				if ( IncludeColumn("UserInt8") )
					return Entity.UserInt8;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt8 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt9
		/// </summary>
		public System.Int32? UserInt9
		{
			get
			{
				if ( IncludeColumn("UserInt9") )
					return Entity.UserInt9;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt9 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt10
		/// </summary>
		public System.Int32? UserInt10
		{
			get
			{
				if ( IncludeColumn("UserInt10") )
					return Entity.UserInt10;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt10 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt11
		/// </summary>
		public System.Int32? UserInt11
		{
			get
			{
				if ( IncludeColumn("UserInt11") )
					return Entity.UserInt11;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt11 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserInt12
		/// </summary>
		public System.Int32? UserInt12
		{
			get
			{
				if ( IncludeColumn("UserInt12") )
					return Entity.UserInt12;
				else
					return default(System.Int32?);
			}
			set { Entity.UserInt12 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool1
		/// </summary>
		public System.Boolean? UserBool1
		{
			get
			{
				// An excluded bool column yields null rather than false.
				if ( IncludeColumn("UserBool1") )
					return Entity.UserBool1;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool1 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool2
		/// </summary>
		public System.Boolean? UserBool2
		{
			get
			{
				if ( IncludeColumn("UserBool2") )
					return Entity.UserBool2;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool2 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool3
		/// </summary>
		public System.Boolean? UserBool3
		{
			get
			{
				if ( IncludeColumn("UserBool3") )
					return Entity.UserBool3;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool3 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool4
		/// </summary>
		public System.Boolean? UserBool4
		{
			get
			{
				if ( IncludeColumn("UserBool4") )
					return Entity.UserBool4;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool4 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool5
		/// </summary>
		public System.Boolean? UserBool5
		{
			get
			{
				if ( IncludeColumn("UserBool5") )
					return Entity.UserBool5;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool5 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool6
		/// </summary>
		public System.Boolean? UserBool6
		{
			get
			{
				if ( IncludeColumn("UserBool6") )
					return Entity.UserBool6;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool6 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool7
		/// </summary>
		public System.Boolean? UserBool7
		{
			get
			{
				if ( IncludeColumn("UserBool7") )
					return Entity.UserBool7;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool7 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool8
		/// </summary>
		public System.Boolean? UserBool8
		{
			get
			{
				if ( IncludeColumn("UserBool8") )
					return Entity.UserBool8;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool8 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool9
		/// </summary>
		public System.Boolean? UserBool9
		{
			get
			{
				if ( IncludeColumn("UserBool9") )
					return Entity.UserBool9;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool9 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool10
		/// </summary>
		public System.Boolean? UserBool10
		{
			get
			{
				if ( IncludeColumn("UserBool10") )
					return Entity.UserBool10;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool10 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool11
		/// </summary>
		public System.Boolean? UserBool11
		{
			get
			{
				if ( IncludeColumn("UserBool11") )
					return Entity.UserBool11;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool11 = value; }
		}
		

		/// <summary> 
		/// Maps to DrawingRevisions.UserBool12
		/// </summary>
		public System.Boolean? UserBool12
		{
			get
			{
				// The last gated column follows the same rule as every other column after
				// DwgRevGUID.
				if ( IncludeColumn("UserBool12") )
					return Entity.UserBool12;
				else
					return default(System.Boolean?);
			}
			set { Entity.UserBool12 = value; }
		}
		

		/// <summary>
		/// Exposes the entity's row state as plain text so it can be serialised and later reapplied
		/// through the setter.
		/// </summary>
		public string esRowState
		{
			get { return TheRowState; }
			set { TheRowState = value; }
		}

		protected string TheRowState
		{
            get
            {
                // Returns the esDataRowState enum name, for example "Modified".
                return this.theEntity.es.RowState.ToString();
            }
            set
            {
                // Each recognised state first calls AcceptChanges to settle the entity, then
                // forces the target state: Added and Modified set RowState directly, Deleted calls
                // MarkAsDeleted, and Unchanged stops after AcceptChanges. Matching is
                // case-sensitive, and any other string leaves the entity untouched.
                switch (value)
                {
                    case "Added":          theEntity.AcceptChanges(); theEntity.es.RowState = esDataRowState.Added; break;
                    case "Unchanged":      theEntity.AcceptChanges();  break;
                    case "Modified":       theEntity.AcceptChanges(); theEntity.es.RowState = esDataRowState.Modified; break;
                    case "Deleted":        theEntity.AcceptChanges();  theEntity.MarkAsDeleted(); break;
                }
            }
		}

        /// <summary>
        /// Reads the entity's own list. The setter appends with AddRange instead of replacing, so
        /// assigning the same list twice adds every name twice. Assigning null makes AddRange throw
        /// ArgumentNullException.
        /// </summary>
        public List<string> ModifiedColumns
        {
            get { return this.Entity.es.ModifiedColumns; }
            set { this.Entity.es.ModifiedColumns.AddRange(value); }
        }

        /// <summary>
        /// Marked XmlIgnore because XmlSerializer cannot serialise dictionaries. _x_ExtraColumns
        /// carries the same data as an array.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, object> esExtraColumns
        {
            get { return this.Entity.GetExtraColumns(); }
            set { this.Entity.SetExtraColumns(value); }
        }


        [XmlArray("_x_ExtraColumns")]
        [XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
        public System.Collections.DictionaryEntry[] _x_ExtraColumns
        {
            // Copies each key/value pair into a DictionaryEntry array sized to the dictionary's
            // count, in the dictionary's enumeration order. For example, two extra columns give a
            // two-element array.
            get
            {
                Dictionary<string, object> extra = Entity.GetExtraColumns();
                System.Collections.DictionaryEntry[] extraColumns = new System.Collections.DictionaryEntry[extra.Count];
                int i = 0;
                foreach (KeyValuePair<string, object> item in extra)
                {
                    System.Collections.DictionaryEntry s = new System.Collections.DictionaryEntry();
                    s.Key = item.Key;
                    s.Value = item.Value;
                    extraColumns[i] = s;
                    i++;
                }
                return extraColumns;
            }

            // Rebuilds a dictionary from the array and passes it to SetExtraColumns. A duplicate
            // key makes Dictionary.Add throw ArgumentException. A non-string key fails the cast
            // with InvalidCastException, and a null key throws ArgumentNullException.
            set
            {
                Dictionary<string, object> extraColumns = new Dictionary<string, object>();
                for (int i = 0; i < value.Length; i++)
                {
                    extraColumns.Add((string)value[i].Key, value[i].Value);
                }
                Entity.SetExtraColumns(extraColumns);
            }
        }

        /// <summary>
        /// Used internally by Entity Spaces, don't call or use.
        /// </summary> 
        [XmlIgnore]
        public DrawingRevisions Entity
        {
            // Creates an empty DrawingRevisions on first access if none is held, and sets both
            // entity and theEntity so later calls see one shared object.
            get
            {
                if (this.entity == null)
                {
                    this.theEntity = this.entity = new DrawingRevisions();                                                          
                }
                return this.entity;
            }
            set
            {
                // Setting through this property keeps theEntity aligned with entity. Writing the
                // public entity field directly would not.
                this.theEntity = this.entity = value;
            }
        }
        
        /// <summary>
        /// Used internally by Entity Spaces, don't call or use
        /// </summary>  
        protected bool IncludeColumn(string columnName)
        {
            // Decides whether a column getter exposes its value. In dirty-only mode a column is
            // included only if its exact name is in ModifiedColumns, and deletion is not
            // consulted. Otherwise every column is included unless the entity is deleted.
            bool include = false;
            
            if (this.dirtyColumnsOnly)
            {
                // A null ModifiedColumns list counts as no modified columns, so every gated column
                // is excluded.
                if (this.theEntity.es.ModifiedColumns != null &&
                    this.theEntity.es.ModifiedColumns.Contains(columnName))
                {
                    include = true;
                }
            }
            else
            {
                // In full mode the deleted flag alone decides. A deleted entity exposes only
                // DwgRevGUID, through that property's own original-value path.
                include = !this.theEntity.es.IsDeleted;
            }

            return include;
        }
	}

}
