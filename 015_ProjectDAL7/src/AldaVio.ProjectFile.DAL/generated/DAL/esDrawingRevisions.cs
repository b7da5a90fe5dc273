/*
 * Maps one row of a drawing-revision table onto an EntitySpaces entity. Typed nullable properties
 * read and write named columns through the EntityBase get and set helpers, and each setter raises
 * a change notification only when the base setter returns true. Loading by key runs either a
 * DrawingRevisionsQuery filtered on DwgRevGUID or the stored procedure named by
 * es.spLoadByPrimaryKey, chosen by SQL access type. SetProperty routes values by name: null and
 * strings go through the esStrings text converters returned by str(), and other values go to the
 * typed properties. The query and the esStrings helper are built lazily on first use and kept in
 * fields for later calls.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract, so instances come from a derived class. It is marked for both binary serialization
	/// and data contracts, and each column property carries DataMember with EmitDefaultValue false,
	/// so a column that holds null is left out of the data contract output.
	/// </summary>
	[Serializable]
	[DataContract]
	abstract public class esDrawingRevisions : EntityBase
	{
		/// <summary>
		/// Cached parent Drawings object for the current DrawingID. The DrawingID setter sets this
		/// back to null whenever the key changes, so a cached object for the old key is not kept
		/// alongside the new key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Drawings _UpToDrawingsByDrawingID;
		
		#region Load

		/// <summary>
		/// Chooses the load path from the entity's own connection setting. DynamicSQL builds a
		/// query, and every other access type falls through to the stored procedure. The bool from
		/// Load is passed back unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid dwgRevGUID)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(dwgRevGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(dwgRevGUID);
		}

        /// <summary>
        /// Same dispatch as the overload above, but the caller's sqlAccessType replaces the
        /// connection setting. Only the exact value DynamicSQL selects the query path; any other
        /// value selects the stored procedure.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Guid dwgRevGUID)
		{
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(dwgRevGUID);
			else
				return LoadByPrimaryKeyStoredProcedure(dwgRevGUID);
		}

		/// <summary>
		/// Query path of the primary-key load. It filters on DwgRevGUID equality and reuses
		/// Load(DrawingRevisionsQuery), so the filter stays attached to this entity afterwards.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Guid dwgRevGUID)
		{
			DrawingRevisionsQuery query = new DrawingRevisionsQuery();
			// The Where clause compares the key column to the given Guid. Because DwgRevGUID is
			// the primary key, this filter selects at most one row.
			query.Where(query.DwgRevGUID == dwgRevGUID);
			// Load stores this query in the entity's query field and wires its load callback, so
			// after this call the Query property returns this filtered query and not a fresh one.
			return Load(query);
		}
		
		/// <summary>
		/// Stored-procedure path of the primary-key load. The procedure name is read from
		/// es.spLoadByPrimaryKey and is not fixed in this class.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Guid dwgRevGUID)
		{
			esParameters parms = new esParameters();
			// The parameter name "DwgRevGUID" must match the parameter the stored procedure
			// declares, or the call cannot bind the key.
			parms.Add("DwgRevGUID", dwgRevGUID);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		/// <summary>
		/// Primary key read by both LoadByPrimaryKey paths. The getter returns null when the column
		/// holds no value. The setter raises DwgRevGUID only when SetSystemGuid returns true.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? DwgRevGUID
		{
			get
			{
				return base.GetSystemGuid("DwgRevGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("DwgRevGUID", value))
					OnPropertyChanged("DwgRevGUID");
			}
		}
		
		/// <summary>
		/// Foreign key to the parent drawing. It is the only property here whose change also resets
		/// related state, namely the cached _UpToDrawingsByDrawingID.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? DrawingID
		{
			get
			{
				return base.GetSystemGuid("DrawingID");
			}
			
			set
			{
				// Everything in the braces runs only when SetSystemGuid returns true. When it
				// returns false, the cached parent and both notifications are left as they are.
				if(base.SetSystemGuid("DrawingID", value))
				{
					// The cache is cleared before any notification fires. A listener reacting to
					// UpToDrawingsByDrawingID therefore finds it already null, not still holding
					// the parent for the old key.
					this._UpToDrawingsByDrawingID = null;
					this.OnPropertyChanged("UpToDrawingsByDrawingID");
					// The key's own notification comes last, after the navigation property has
					// been reported as changed.
					OnPropertyChanged("DrawingID");
				}
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String RevisionName
		{
			get
			{
				return base.GetSystemString("RevisionName");
			}
			
			set
			{
				// The limit is the metadata column's CharacterMaxLength, looked up on every
				// assignment. A null value skips the check, and a string exactly at the limit
				// passes. For example, with a limit of 50, a 50-character name is stored, and a
				// 51-character one throws before SetSystemString runs, so the previous value stays
				// in place.
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["RevisionName"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "RevisionName", DrawingRevisionsMetadata.Meta().Columns["RevisionName"].CharacterMaxLength));

				// The notification fires only when SetSystemString returns true; a rejected or
				// oversized value never reaches this line.
				if (base.SetSystemString("RevisionName", value))
					OnPropertyChanged("RevisionName");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String RevisionDescription
		{
			get
			{
				return base.GetSystemString("RevisionDescription");
			}
			
			set
			{
				// Same guard as RevisionName, checked against this column's own
				// CharacterMaxLength. An empty string has length 0 and passes.
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["RevisionDescription"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "RevisionDescription", DrawingRevisionsMetadata.Meta().Columns["RevisionDescription"].CharacterMaxLength));

				if (base.SetSystemString("RevisionDescription", value))
					OnPropertyChanged("RevisionDescription");
			}
		}
		
		/// <summary>
		/// Nullable DateTime column with no range or length check. Assigning null clears it.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? RevisionDate
		{
			get
			{
				return base.GetSystemDateTime("RevisionDate");
			}
			
			set
			{
				if(base.SetSystemDateTime("RevisionDate", value))
					OnPropertyChanged("RevisionDate");
			}
		}
		
		/// <summary>
		/// Nullable Boolean, so the column has three states: true, false and null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? Current
		{
			get
			{
				return base.GetSystemBoolean("Current");
			}
			
			set
			{
				if(base.SetSystemBoolean("Current", value))
					OnPropertyChanged("Current");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String ArchivePath
		{
			get
			{
				return base.GetSystemString("ArchivePath");
			}
			
			set
			{
				// ArchivePath is only length-checked here. Nothing in this class checks the path's
				// format or whether it exists.
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["ArchivePath"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "ArchivePath", DrawingRevisionsMetadata.Meta().Columns["ArchivePath"].CharacterMaxLength));

				if (base.SetSystemString("ArchivePath", value))
					OnPropertyChanged("ArchivePath");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String Notes
		{
			get
			{
				return base.GetSystemString("Notes");
			}
			
			set
			{
				// Notes follows the same limit rule. An oversized value throws
				// ArgumentOutOfRangeException from the setter, and no notification fires.
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["Notes"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "Notes", DrawingRevisionsMetadata.Meta().Columns["Notes"].CharacterMaxLength));

				if (base.SetSystemString("Notes", value))
					OnPropertyChanged("Notes");
			}
		}
		
		/// <summary>
		/// Set like any other column. Nothing in this class fills CreatedOn or ModifiedOn on its
		/// own, so callers supply both values.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					OnPropertyChanged("CreatedOn");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					OnPropertyChanged("ModifiedOn");
			}
		}
		
		/// <summary>
		/// Plain nullable Guid. Unlike DrawingID, it has no cached related object, so its setter
		/// only notifies.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					OnPropertyChanged("RepGUID");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}
			
			set
			{
				// User5 through User12 each check their own metadata column, so the limits can
				// differ from one user field to the next.
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["User5"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User5", DrawingRevisionsMetadata.Meta().Columns["User5"].CharacterMaxLength));

				if (base.SetSystemString("User5", value))
					OnPropertyChanged("User5");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}
			
			set
			{
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["User6"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User6", DrawingRevisionsMetadata.Meta().Columns["User6"].CharacterMaxLength));

				if (base.SetSystemString("User6", value))
					OnPropertyChanged("User6");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}
			
			set
			{
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["User7"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User7", DrawingRevisionsMetadata.Meta().Columns["User7"].CharacterMaxLength));

				if (base.SetSystemString("User7", value))
					OnPropertyChanged("User7");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}
			
			set
			{
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["User8"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User8", DrawingRevisionsMetadata.Meta().Columns["User8"].CharacterMaxLength));

				if (base.SetSystemString("User8", value))
					OnPropertyChanged("User8");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}
			
			set
			{
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["User9"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User9", DrawingRevisionsMetadata.Meta().Columns["User9"].CharacterMaxLength));

				if (base.SetSystemString("User9", value))
					OnPropertyChanged("User9");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}
			
			set
			{
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["User10"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User10", DrawingRevisionsMetadata.Meta().Columns["User10"].CharacterMaxLength));

				if (base.SetSystemString("User10", value))
					OnPropertyChanged("User10");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User11
		{
			get
			{
				return base.GetSystemString("User11");
			}
			
			set
			{
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["User11"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User11", DrawingRevisionsMetadata.Meta().Columns["User11"].CharacterMaxLength));

				if (base.SetSystemString("User11", value))
					OnPropertyChanged("User11");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.String User12
		{
			get
			{
				return base.GetSystemString("User12");
			}
			
			set
			{
				if(value != null && value.Length > DrawingRevisionsMetadata.Meta().Columns["User12"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(string.Format("[{0}] data exceeds {1} characters", "User12", DrawingRevisionsMetadata.Meta().Columns["User12"].CharacterMaxLength));

				if (base.SetSystemString("User12", value))
					OnPropertyChanged("User12");
			}
		}
		
		/// <summary>
		/// UserInt1 through UserInt12 are nullable Int32 columns with no range check beyond what
		/// the Int32 type itself allows.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt1
		{
			get
			{
				return base.GetSystemInt32("UserInt1");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt1", value))
					OnPropertyChanged("UserInt1");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt2
		{
			get
			{
				return base.GetSystemInt32("UserInt2");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt2", value))
					OnPropertyChanged("UserInt2");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt3
		{
			get
			{
				return base.GetSystemInt32("UserInt3");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt3", value))
					OnPropertyChanged("UserInt3");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt4
		{
			get
			{
				return base.GetSystemInt32("UserInt4");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt4", value))
					OnPropertyChanged("UserInt4");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt5
		{
			get
			{
				return base.GetSystemInt32("UserInt5");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt5", value))
					OnPropertyChanged("UserInt5");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt6
		{
			get
			{
				return base.GetSystemInt32("UserInt6");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt6", value))
					OnPropertyChanged("UserInt6");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt7
		{
			get
			{
				return base.GetSystemInt32("UserInt7");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt7", value))
					OnPropertyChanged("UserInt7");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt8
		{
			get
			{
				return base.GetSystemInt32("UserInt8");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt8", value))
					OnPropertyChanged("UserInt8");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt9
		{
			get
			{
				return base.GetSystemInt32("UserInt9");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt9", value))
					OnPropertyChanged("UserInt9");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt10
		{
			get
			{
				return base.GetSystemInt32("UserInt10");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt10", value))
					OnPropertyChanged("UserInt10");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt11
		{
			get
			{
				return base.GetSystemInt32("UserInt11");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt11", value))
					OnPropertyChanged("UserInt11");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Int32? UserInt12
		{
			get
			{
				return base.GetSystemInt32("UserInt12");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt12", value))
					OnPropertyChanged("UserInt12");
			}
		}
		
		/// <summary>
		/// UserBool1 through UserBool12 are nullable Boolean columns and behave like Current: true,
		/// false or null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool1
		{
			get
			{
				return base.GetSystemBoolean("UserBool1");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool1", value))
					OnPropertyChanged("UserBool1");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool2
		{
			get
			{
				return base.GetSystemBoolean("UserBool2");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool2", value))
					OnPropertyChanged("UserBool2");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool3
		{
			get
			{
				return base.GetSystemBoolean("UserBool3");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool3", value))
					OnPropertyChanged("UserBool3");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool4
		{
			get
			{
				return base.GetSystemBoolean("UserBool4");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool4", value))
					OnPropertyChanged("UserBool4");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool5
		{
			get
			{
				return base.GetSystemBoolean("UserBool5");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool5", value))
					OnPropertyChanged("UserBool5");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool6
		{
			get
			{
				return base.GetSystemBoolean("UserBool6");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool6", value))
					OnPropertyChanged("UserBool6");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool7
		{
			get
			{
				return base.GetSystemBoolean("UserBool7");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool7", value))
					OnPropertyChanged("UserBool7");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool8
		{
			get
			{
				return base.GetSystemBoolean("UserBool8");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool8", value))
					OnPropertyChanged("UserBool8");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool9
		{
			get
			{
				return base.GetSystemBoolean("UserBool9");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool9", value))
					OnPropertyChanged("UserBool9");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool10
		{
			get
			{
				return base.GetSystemBoolean("UserBool10");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool10", value))
					OnPropertyChanged("UserBool10");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool11
		{
			get
			{
				return base.GetSystemBoolean("UserBool11");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool11", value))
					OnPropertyChanged("UserBool11");
			}
		}
		
		[DataMember(EmitDefaultValue = false)]
		public virtual System.Boolean? UserBool12
		{
			get
			{
				return base.GetSystemBoolean("UserBool12");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool12", value))
					OnPropertyChanged("UserBool12");
			}
		}
		
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. An empty
		/// dictionary changes nothing. Keys must be strings, or the foreach cast throws
		/// InvalidCastException. If one entry throws, the entries applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a column by property name. A name the metadata does not know as a property goes to
		/// the ContainsColumn fallback. A known name with a null or string value goes through the
		/// text converters. A known name with any other value needs a matching runtime type on the
		/// typed path.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// FindByPropertyName searches the metadata returned by Meta, so the names accepted
			// here are those of the metadata's property list, not only the cases written below.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take the text route even for typed columns. For example,
				// SetProperty("UserInt1", "42") runs str().UserInt1 = "42", which converts to 42.
				// SetProperty("UserInt1", null) reaches the same setter and clears the column.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Each case casts to string, which is valid here because the outer test
						// admitted only null or System.String. A known name missing from this list
						// falls out of the switch with nothing set.
						case "DwgRevGUID": this.str().DwgRevGUID = (string)value; break;							
						case "DrawingID": this.str().DrawingID = (string)value; break;							
						case "RevisionName": this.str().RevisionName = (string)value; break;							
						case "RevisionDescription": this.str().RevisionDescription = (string)value; break;							
						case "RevisionDate": this.str().RevisionDate = (string)value; break;							
						case "Current": this.str().Current = (string)value; break;							
						case "ArchivePath": this.str().ArchivePath = (string)value; break;							
						case "Notes": this.str().Notes = (string)value; break;							
						case "CreatedOn": this.str().CreatedOn = (string)value; break;							
						case "ModifiedOn": this.str().ModifiedOn = (string)value; break;							
						case "RepGUID": this.str().RepGUID = (string)value; break;							
						case "User5": this.str().User5 = (string)value; break;							
						case "User6": this.str().User6 = (string)value; break;							
						case "User7": this.str().User7 = (string)value; break;							
						case "User8": this.str().User8 = (string)value; break;							
						case "User9": this.str().User9 = (string)value; break;							
						case "User10": this.str().User10 = (string)value; break;							
						case "User11": this.str().User11 = (string)value; break;							
						case "User12": this.str().User12 = (string)value; break;							
						case "UserInt1": this.str().UserInt1 = (string)value; break;							
						case "UserInt2": this.str().UserInt2 = (string)value; break;							
						case "UserInt3": this.str().UserInt3 = (string)value; break;							
						case "UserInt4": this.str().UserInt4 = (string)value; break;							
						case "UserInt5": this.str().UserInt5 = (string)value; break;							
						case "UserInt6": this.str().UserInt6 = (string)value; break;							
						case "UserInt7": this.str().UserInt7 = (string)value; break;							
						case "UserInt8": this.str().UserInt8 = (string)value; break;							
						case "UserInt9": this.str().UserInt9 = (string)value; break;							
						case "UserInt10": this.str().UserInt10 = (string)value; break;							
						case "UserInt11": this.str().UserInt11 = (string)value; break;							
						case "UserInt12": this.str().UserInt12 = (string)value; break;							
						case "UserBool1": this.str().UserBool1 = (string)value; break;							
						case "UserBool2": this.str().UserBool2 = (string)value; break;							
						case "UserBool3": this.str().UserBool3 = (string)value; break;							
						case "UserBool4": this.str().UserBool4 = (string)value; break;							
						case "UserBool5": this.str().UserBool5 = (string)value; break;							
						case "UserBool6": this.str().UserBool6 = (string)value; break;							
						case "UserBool7": this.str().UserBool7 = (string)value; break;							
						case "UserBool8": this.str().UserBool8 = (string)value; break;							
						case "UserBool9": this.str().UserBool9 = (string)value; break;							
						case "UserBool10": this.str().UserBool10 = (string)value; break;							
						case "UserBool11": this.str().UserBool11 = (string)value; break;							
						case "UserBool12": this.str().UserBool12 = (string)value; break;							
					}
				}
				else
				{
					// Only non-null, non-string values get here. The string columns (RevisionName,
					// RevisionDescription, ArchivePath, Notes and User5 to User12) have no case
					// below, so a non-string value for them reaches default and is ignored.
					switch (name)
					{
						case "DwgRevGUID":
							
							// The is test needs a boxed Guid exactly. When the type differs, the
							// assignment is skipped, but the notification on the next line still
							// fires and the stored value stays as it was.
							if (value == null || value is System.Guid)
								this.DwgRevGUID = (System.Guid?)value;
							// This notification runs whether or not the line above assigned
							// anything. When it did assign, the property setter may already have
							// raised the same name, so listeners can receive it twice.
							OnPropertyChanged("DwgRevGUID");
							break;
							
						case "DrawingID":
							
							// Assigning through the DrawingID property, not the raw column, keeps
							// the cached parent reset that the property setter performs.
							if (value == null || value is System.Guid)
								this.DrawingID = (System.Guid?)value;
							OnPropertyChanged("DrawingID");
							break;
							
						case "RevisionDate":
							
							// Only a boxed System.DateTime passes. A DateTimeOffset or a date held
							// in another type leaves RevisionDate unchanged.
							if (value == null || value is System.DateTime)
								this.RevisionDate = (System.DateTime?)value;
							OnPropertyChanged("RevisionDate");
							break;
							
						case "Current":
							
							// Only a boxed bool is accepted on this path. A number such as 1 is
							// not converted; text like "true" has already been handled by the
							// string branch above.
							if (value == null || value is System.Boolean)
								this.Current = (System.Boolean?)value;
							OnPropertyChanged("Current");
							break;
							
						case "CreatedOn":
							
							if (value == null || value is System.DateTime)
								this.CreatedOn = (System.DateTime?)value;
							OnPropertyChanged("CreatedOn");
							break;
							
						case "ModifiedOn":
							
							if (value == null || value is System.DateTime)
								this.ModifiedOn = (System.DateTime?)value;
							OnPropertyChanged("ModifiedOn");
							break;
							
						case "RepGUID":
							
							if (value == null || value is System.Guid)
								this.RepGUID = (System.Guid?)value;
							OnPropertyChanged("RepGUID");
							break;
							
						case "UserInt1":
							
							// The Int32 test is exact. A boxed Int64 or Int16 does not match, so
							// passing 5L leaves UserInt1 unchanged even though 5 would fit.
							if (value == null || value is System.Int32)
								this.UserInt1 = (System.Int32?)value;
							OnPropertyChanged("UserInt1");
							break;
							
						case "UserInt2":
							
							if (value == null || value is System.Int32)
								this.UserInt2 = (System.Int32?)value;
							OnPropertyChanged("UserInt2");
							break;
							
						case "UserInt3":
							
							if (value == null || value is System.Int32)
								this.UserInt3 = (System.Int32?)value;
							OnPropertyChanged("UserInt3");
							break;
							
						case "UserInt4":
							
							if (value == null || value is System.Int32)
								this.UserInt4 = (System.Int32?)value;
							OnPropertyChanged("UserInt4");
							break;
							
						case "UserInt5":
							
							if (value == null || value is System.Int32)
								this.UserInt5 = (System.Int32?)value;
							OnPropertyChanged("UserInt5");
							break;
							
						case "UserInt6":
							
							if (value == null || value is System.Int32)
								this.UserInt6 = (System.Int32?)value;
							OnPropertyChanged("UserInt6");
							break;
							
						case "UserInt7":
							
							if (value == null || value is System.Int32)
								this.UserInt7 = (System.Int32?)value;
							OnPropertyChanged("UserInt7");
							break;
							
						case "UserInt8":
							
							if (value == null || value is System.Int32)
								this.UserInt8 = (System.Int32?)value;
							OnPropertyChanged("UserInt8");
							break;
							
						case "UserInt9":
							
							if (value == null || value is System.Int32)
								this.UserInt9 = (System.Int32?)value;
							OnPropertyChanged("UserInt9");
							break;
							
						case "UserInt10":
							
							if (value == null || value is System.Int32)
								this.UserInt10 = (System.Int32?)value;
							OnPropertyChanged("UserInt10");
							break;
							
						case "UserInt11":
							
							if (value == null || value is System.Int32)
								this.UserInt11 = (System.Int32?)value;
							OnPropertyChanged("UserInt11");
							break;
							
						case "UserInt12":
							
							if (value == null || value is System.Int32)
								this.UserInt12 = (System.Int32?)value;
							OnPropertyChanged("UserInt12");
							break;
							
						case "UserBool1":
							
							// Same pattern for each UserBool column: a boxed bool is assigned,
							// anything else is dropped, and a notification follows either way.
							if (value == null || value is System.Boolean)
								this.UserBool1 = (System.Boolean?)value;
							OnPropertyChanged("UserBool1");
							break;
							
						case "UserBool2":
							
							if (value == null || value is System.Boolean)
								this.UserBool2 = (System.Boolean?)value;
							OnPropertyChanged("UserBool2");
							break;
							
						case "UserBool3":
							
							if (value == null || value is System.Boolean)
								this.UserBool3 = (System.Boolean?)value;
							OnPropertyChanged("UserBool3");
							break;
							
						case "UserBool4":
							
							if (value == null || value is System.Boolean)
								this.UserBool4 = (System.Boolean?)value;
							OnPropertyChanged("UserBool4");
							break;
							
						case "UserBool5":
							
							if (value == null || value is System.Boolean)
								this.UserBool5 = (System.Boolean?)value;
							OnPropertyChanged("UserBool5");
							break;
							
						case "UserBool6":
							
							if (value == null || value is System.Boolean)
								this.UserBool6 = (System.Boolean?)value;
							OnPropertyChanged("UserBool6");
							break;
							
						case "UserBool7":
							
							if (value == null || value is System.Boolean)
								this.UserBool7 = (System.Boolean?)value;
							OnPropertyChanged("UserBool7");
							break;
							
						case "UserBool8":
							
							if (value == null || value is System.Boolean)
								this.UserBool8 = (System.Boolean?)value;
							OnPropertyChanged("UserBool8");
							break;
							
						case "UserBool9":
							
							if (value == null || value is System.Boolean)
								this.UserBool9 = (System.Boolean?)value;
							OnPropertyChanged("UserBool9");
							break;
							
						case "UserBool10":
							
							if (value == null || value is System.Boolean)
								this.UserBool10 = (System.Boolean?)value;
							OnPropertyChanged("UserBool10");
							break;
							
						case "UserBool11":
							
							if (value == null || value is System.Boolean)
								this.UserBool11 = (System.Boolean?)value;
							OnPropertyChanged("UserBool11");
							break;
							
						case "UserBool12":
							
							if (value == null || value is System.Boolean)
								this.UserBool12 = (System.Boolean?)value;
							OnPropertyChanged("UserBool12");
							break;
							
						// Reached by string-typed columns given a non-string value, and by any
						// other name the metadata knows but this switch does not list. In both
						// cases nothing is set.
						default:
							break;
					}
				}
			}
			else
			{
				// Fallback for names that are not known properties. A column the entity contains
				// is written through SetColumn. Otherwise a general Exception names the missing
				// property.
				if (this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Sets no state. The query and esstrings fields stay null until Query, Load or str() first
		/// creates them.
		/// </summary>
		public esDrawingRevisions()
		{
		}
	
		/// <summary>
		/// Builds the text view on first call and returns the same instance afterwards. The field
		/// is NonSerialized, so after binary deserialization it starts as null and is rebuilt here
		/// on the next call.
		/// </summary>
		public esStrings str()
		{
			if (esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}
		
		/// <summary>
		/// Supplies the column metadata that SetProperty searches with FindByPropertyName.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return DrawingRevisionsMetadata.Meta();
			}
		}
		
		#region Query Logic
		/// <summary>
		/// Created and initialized once on first read. Load(DrawingRevisionsQuery) can replace it
		/// later with a caller's query.
		/// </summary>
		public DrawingRevisionsQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new DrawingRevisionsQuery();
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// The order matters. The query is stored first and then initialized, so when this.Query is
		/// read it finds the field already set and returns the caller's query instead of building a
		/// new one.
		/// </summary>
		public bool Load(DrawingRevisionsQuery query)
		{
			this.query = query;
			this.InitQuery(this.query);
			// The bool returned by the query's Load is passed back unchanged to
			// LoadByPrimaryKeyDynamic and to other callers.
			return this.Query.Load();
		}
		
		/// <summary>
		/// Connects a query to this entity. The load callback sends the query's results back
		/// through OnQueryLoaded, and a connection is copied from the entity only when the query
		/// lacks one.
		/// </summary>
		protected void InitQuery(DrawingRevisionsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already set on the query is kept. This lets a caller run a query on a
			// different connection than the entity's own.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		/// <summary>
		/// Excluded from the data contract, so a deserialized copy starts with no query, and the
		/// Query property builds a fresh one on first use.
		/// </summary>
		[IgnoreDataMember]
		private DrawingRevisionsQuery query;
		
		/// <summary>
		/// Lazily filled by str(). It is excluded from binary serialization because it holds only a
		/// back reference to this entity.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region String Properties
		
		/// <summary>
		/// Text view over the entity. Each property reads the typed value as a string and parses
		/// strings back into the typed property, so every check and notification of the typed
		/// setters still applies.
		/// </summary>
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps the entity it was created for. All reads and writes go through that entity,
			/// never through a copy.
			/// </summary>
			public esStrings(esDrawingRevisions entity)
			{
				this.entity = entity;
			}

			public System.String DwgRevGUID
			{
				get
				{
					System.Guid? data = entity.DwgRevGUID;
					// A null Guid reads as an empty string. A set value uses the default Guid text
					// form, 32 hex digits in hyphenated groups.
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					// Null or empty text clears the key. Other text goes to the Guid constructor,
					// which throws FormatException on text it cannot parse, before the entity is
					// touched.
					if (value == null || value.Length == 0)
						entity.DwgRevGUID = null;
					else
						entity.DwgRevGUID = new System.Guid(value);
				}
			}

			public System.String DrawingID
			{
				get
				{
					System.Guid? data = entity.DrawingID;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.DrawingID = null;
					else
						entity.DrawingID = new System.Guid(value);
				}
			}

			public System.String RevisionName
			{
				get
				{
					System.String data = entity.RevisionName;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					// Empty text is stored as null, so "" and null cannot be told apart after a
					// round trip: both read back as "". The length limit still applies through the
					// entity setter.
					if (value == null || value.Length == 0)
						entity.RevisionName = null;
					else
						entity.RevisionName = System.Convert.ToString(value);
				}
			}

			public System.String RevisionDescription
			{
				get
				{
					System.String data = entity.RevisionDescription;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.RevisionDescription = null;
					else
						entity.RevisionDescription = System.Convert.ToString(value);
				}
			}

			public System.String RevisionDate
			{
				get
				{
					System.DateTime? data = entity.RevisionDate;
					// DateTime ToString and Convert.ToDateTime both use the current culture, so
					// text written under one culture can fail to parse, or parse as a different
					// date, under another.
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					// An empty string clears the date. Text Convert.ToDateTime cannot parse throws
					// FormatException, and the old value is kept.
					if (value == null || value.Length == 0)
						entity.RevisionDate = null;
					else
						entity.RevisionDate = System.Convert.ToDateTime(value);
				}
			}

			public System.String Current
			{
				get
				{
					System.Boolean? data = entity.Current;
					// Reads as "True" or "False", or "" when null.
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					// Convert.ToBoolean accepts "True" and "False" in any letter case, with
					// surrounding spaces. Text such as "1" or "yes" throws FormatException.
					if (value == null || value.Length == 0)
						entity.Current = null;
					else
						entity.Current = System.Convert.ToBoolean(value);
				}
			}

			public System.String ArchivePath
			{
				get
				{
					System.String data = entity.ArchivePath;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ArchivePath = null;
					else
						entity.ArchivePath = System.Convert.ToString(value);
				}
			}

			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Notes = null;
					else
						entity.Notes = System.Convert.ToString(value);
				}
			}

			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.CreatedOn = null;
					else
						entity.CreatedOn = System.Convert.ToDateTime(value);
				}
			}

			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ModifiedOn = null;
					else
						entity.ModifiedOn = System.Convert.ToDateTime(value);
				}
			}

			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					// Same Guid parsing as DwgRevGUID, except that RepGUID has no cached related
					// object to reset.
					if (value == null || value.Length == 0)
						entity.RepGUID = null;
					else
						entity.RepGUID = new System.Guid(value);
				}
			}

			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					// For string columns, Convert.ToString of a string returns that string, so
					// only the empty-string-to-null rule and the entity's length check change the
					// value.
					if (value == null || value.Length == 0)
						entity.User5 = null;
					else
						entity.User5 = System.Convert.ToString(value);
				}
			}

			public System.String User6
			{
				get
				{
					System.String data = entity.User6;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User6 = null;
					else
						entity.User6 = System.Convert.ToString(value);
				}
			}

			public System.String User7
			{
				get
				{
					System.String data = entity.User7;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User7 = null;
					else
						entity.User7 = System.Convert.ToString(value);
				}
			}

			public System.String User8
			{
				get
				{
					System.String data = entity.User8;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User8 = null;
					else
						entity.User8 = System.Convert.ToString(value);
				}
			}

			public System.String User9
			{
				get
				{
					System.String data = entity.User9;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User9 = null;
					else
						entity.User9 = System.Convert.ToString(value);
				}
			}

			public System.String User10
			{
				get
				{
					System.String data = entity.User10;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User10 = null;
					else
						entity.User10 = System.Convert.ToString(value);
				}
			}

			public System.String User11
			{
				get
				{
					System.String data = entity.User11;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User11 = null;
					else
						entity.User11 = System.Convert.ToString(value);
				}
			}

			public System.String User12
			{
				get
				{
					System.String data = entity.User12;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.User12 = null;
					else
						entity.User12 = System.Convert.ToString(value);
				}
			}

			public System.String UserInt1
			{
				get
				{
					System.Int32? data = entity.UserInt1;
					// An integer reads back in its plain decimal form, for example 42 as "42".
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					// For example, "42" becomes 42. "4.5" throws FormatException and "99999999999"
					// throws OverflowException, and in both cases the column keeps its previous
					// value.
					if (value == null || value.Length == 0)
						entity.UserInt1 = null;
					else
						entity.UserInt1 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt2
			{
				get
				{
					System.Int32? data = entity.UserInt2;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt2 = null;
					else
						entity.UserInt2 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt3
			{
				get
				{
					System.Int32? data = entity.UserInt3;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt3 = null;
					else
						entity.UserInt3 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt4
			{
				get
				{
					System.Int32? data = entity.UserInt4;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt4 = null;
					else
						entity.UserInt4 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt5
			{
				get
				{
					System.Int32? data = entity.UserInt5;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt5 = null;
					else
						entity.UserInt5 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt6
			{
				get
				{
					System.Int32? data = entity.UserInt6;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt6 = null;
					else
						entity.UserInt6 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt7
			{
				get
				{
					System.Int32? data = entity.UserInt7;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt7 = null;
					else
						entity.UserInt7 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt8
			{
				get
				{
					System.Int32? data = entity.UserInt8;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt8 = null;
					else
						entity.UserInt8 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt9
			{
				get
				{
					System.Int32? data = entity.UserInt9;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt9 = null;
					else
						entity.UserInt9 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt10
			{
				get
				{
					System.Int32? data = entity.UserInt10;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt10 = null;
					else
						entity.UserInt10 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt11
			{
				get
				{
					System.Int32? data = entity.UserInt11;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt11 = null;
					else
						entity.UserInt11 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserInt12
			{
				get
				{
					System.Int32? data = entity.UserInt12;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserInt12 = null;
					else
						entity.UserInt12 = System.Convert.ToInt32(value);
				}
			}

			public System.String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					// A null bool reads as "", so an unset UserBool1 and one cleared through this
					// setter look the same.
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					// Parsed like Current, so only true or false text in some letter case is
					// accepted.
					if (value == null || value.Length == 0)
						entity.UserBool1 = null;
					else
						entity.UserBool1 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool2
			{
				get
				{
					System.Boolean? data = entity.UserBool2;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool2 = null;
					else
						entity.UserBool2 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool3
			{
				get
				{
					System.Boolean? data = entity.UserBool3;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool3 = null;
					else
						entity.UserBool3 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool4
			{
				get
				{
					System.Boolean? data = entity.UserBool4;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool4 = null;
					else
						entity.UserBool4 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool5
			{
				get
				{
					System.Boolean? data = entity.UserBool5;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool5 = null;
					else
						entity.UserBool5 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool6
			{
				get
				{
					System.Boolean? data = entity.UserBool6;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool6 = null;
					else
						entity.UserBool6 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool7
			{
				get
				{
					System.Boolean? data = entity.UserBool7;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool7 = null;
					else
						entity.UserBool7 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool8
			{
				get
				{
					System.Boolean? data = entity.UserBool8;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool8 = null;
					else
						entity.UserBool8 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool9
			{
				get
				{
					System.Boolean? data = entity.UserBool9;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool9 = null;
					else
						entity.UserBool9 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool10
			{
				get
				{
					System.Boolean? data = entity.UserBool10;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool10 = null;
					else
						entity.UserBool10 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool11
			{
				get
				{
					System.Boolean? data = entity.UserBool11;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool11 = null;
					else
						entity.UserBool11 = System.Convert.ToBoolean(value);
				}
			}

			public System.String UserBool12
			{
				get
				{
					System.Boolean? data = entity.UserBool12;
					// Last of the boolean text accessors. Like every property of this class, it
					// converts through the entity's typed property and adds no state of its own.
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.UserBool12 = null;
					else
						entity.UserBool12 = System.Convert.ToBoolean(value);
				}
			}
			

			/// <summary>
			/// The only field of the helper. It is set once in the constructor, so edits made
			/// through str() change this entity and raise its notifications.
			/// </summary>
			private esDrawingRevisions entity;
		}
		#endregion
		
	}
}
