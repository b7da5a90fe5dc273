/*
 * Defines an abstract data entity for one cable-conductor row. Each table column is exposed as a
 * typed nullable property backed by the EntitySpaces EntityBase value store. A row is loaded by
 * its PtoPID key through either a dynamic query or a stored procedure, chosen by the SQL access
 * type, and the dynamic path ends in Load, which ties a CableConductorsQuery back to this entity.
 * Typed setters enforce column length limits taken from the metadata and raise change
 * notifications. The nested esStrings class is a text view that parses strings into those typed
 * properties, and SetProperty sends null or text input through that view and other values straight
 * to the typed setters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Runtime.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Abstract, so it is used through a concrete subclass. Under DataContract only members marked
	/// DataMember join contract serialization, so the column properties are written while the
	/// cached query and the string view are not.
	/// </summary>
	[Serializable, DataContract]
	abstract public class esCableConductors : EntityBase
	{
		/// <summary>
		/// Adds no setup of its own. Column storage comes from EntityBase and column rules from the
		/// Meta override further down.
		/// </summary>
		public esCableConductors()
		{
		}

		#region Private Methods
		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the load path from the access type configured on this entity's connection:
		/// DynamicSQL builds a filtered query, and any other value calls the stored procedure. The
		/// bool from the chosen path is returned unchanged, so callers test it to see whether the
		/// load reported success.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Guid ptoPID)
		{
			// Only DynamicSQL is tested, so every other access type value, not just a
			// stored-procedure setting, falls into the stored procedure branch.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(ptoPID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(ptoPID);
		}

		/// <summary>
		/// Same dispatch, but the caller supplies the access type and the connection's setting is
		/// ignored for this one call. For example, passing DynamicSQL forces the query path even
		/// when the connection is configured for stored procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Guid ptoPID)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(ptoPID);
			else
				return this.LoadByPrimaryKeyStoredProcedure(ptoPID);
		}

        private bool LoadByPrimaryKeyDynamic(System.Guid ptoPID)
		{

            // A new query object is built for each call instead of reusing the cached Query
            // property, so filters added earlier to that cached query cannot leak into the key
            // lookup.
            CableConductorsQuery query = new CableConductorsQuery();
			// Filters on the key column alone, so the request is for the rows whose PtoPID equals
			// the given Guid.
			query.Where(query.PtoPID == ptoPID);
			// Goes through this class's Load(CableConductorsQuery), which attaches the load
			// callback and connection before running the query and then keeps this query as the
			// entity's Query.
			return this.Load(query);
		}

        private bool LoadByPrimaryKeyStoredProcedure(System.Guid ptoPID)
        {
            esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's own parameter. The procedure
			// name is not written here; it comes from es.spLoadByPrimaryKey.
			parms.Add("PtoPID", ptoPID);
			// Calls base.Load directly with the stored-procedure query type, so this path neither
			// creates nor caches a CableConductorsQuery and leaves the Query property untouched.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Key column used by both load paths. EmitDefaultValue false leaves it out of serialized
		/// output while it is null. Listeners are notified only when the base SetSystemGuid call
		/// returns true.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? PtoPID
		{
			get
			{
				return base.GetSystemGuid("PtoPID");
			}
			
			set
			{
				if(base.SetSystemGuid("PtoPID", value))
					this.OnPropertyChanged("PtoPID");
			}
		}		
		
		/// <summary>
		/// Foreign key column. Unlike the other Guid columns, its setter also resets the cached
		/// related Cables object.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? CableID
		{
			get
			{
				return base.GetSystemGuid("CableID");
			}
			
			set
			{
				if(base.SetSystemGuid("CableID", value))
				{
					#region Update Foreign Entities
					// When the base setter reports a change, the cached Cables reference is
					// cleared and a change is signalled under the UpToCablesByCableID name.
					// Anything bound to that name is told to re-read it, so it does not keep an
					// object that matches the old key.
					this._UpToCablesByCableID = null;
					this.OnPropertyChanged("UpToCablesByCableID");
					#endregion
					
					// CableID's own notification fires after the related-entity one. Both fire
					// only inside the branch where the base setter returned true.
					this.OnPropertyChanged("CableID");
				}
			}
		}		
		
		/// <summary>
		/// Holds the related Cables entity for CableID. In this class, only the CableID setter
		/// touches it, setting it to null. CLSCompliant(false) is needed because a non-private
		/// member whose name starts with an underscore is not CLS compliant.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Cables _UpToCablesByCableID;
		
		/// <summary>
		/// Every text column follows one pattern: the getter reads from the base store, and the
		/// setter checks the length against the column's CharacterMaxLength from the metadata
		/// before anything is stored.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Conn1
		{
			get
			{
				return base.GetSystemString("Conn1");
			}
			
			set
			{
				// A null value skips the check, so null is accepted here. The test is strictly
				// greater-than, so with a limit of 20 a 20-character string is stored and a
				// 21-character string throws before anything is written.
				if(value != null && value.Length > this.Meta.Columns["Conn1"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Conn1", this.Meta.Columns["Conn1"].CharacterMaxLength)); 

				// Reached only once the length check has passed, so an oversized value leaves the
				// previous value in place.
				if(base.SetSystemString("Conn1", value))
					this.OnPropertyChanged("Conn1");
			}
		}		
		
		/// <summary>
		/// Same rule as Conn1, but the limit is looked up by this column's own name, so each text
		/// column can have its own maximum.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Pin1
		{
			get
			{
				return base.GetSystemString("Pin1");
			}
			
			set
			{
				// The literal "Pin1" is used in the lookup, in the message and in the store.
				// Renaming one of them without the others would make the check, the message and
				// the stored column disagree.
				if(value != null && value.Length > this.Meta.Columns["Pin1"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Pin1", this.Meta.Columns["Pin1"].CharacterMaxLength)); 

				if(base.SetSystemString("Pin1", value))
					this.OnPropertyChanged("Pin1");
			}
		}		
		
		/// <summary>
		/// This setter does not turn an empty string into null; it stores "" as given. Only the
		/// esStrings view maps empty text to null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Function1
		{
			get
			{
				return base.GetSystemString("Function1");
			}
			
			set
			{
				// On failure the metadata is read again to build the message, so the limit in the
				// message is the same value that was just tested.
				if(value != null && value.Length > this.Meta.Columns["Function1"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Function1", this.Meta.Columns["Function1"].CharacterMaxLength)); 

				if(base.SetSystemString("Function1", value))
					this.OnPropertyChanged("Function1");
			}
		}		
		
		/// <summary>
		/// The notification is raised after the value is in the base store, so a handler that reads
		/// Conn2 back sees the new text.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Conn2
		{
			get
			{
				return base.GetSystemString("Conn2");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Conn2"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Conn2", this.Meta.Columns["Conn2"].CharacterMaxLength)); 

				if(base.SetSystemString("Conn2", value))
					this.OnPropertyChanged("Conn2");
			}
		}		
		
		/// <summary>
		/// A value exactly at the limit passes. A longer one raises ArgumentOutOfRangeException
		/// whose text names Pin2 and the limit.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Pin2
		{
			get
			{
				return base.GetSystemString("Pin2");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Pin2"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Pin2", this.Meta.Columns["Pin2"].CharacterMaxLength)); 

				if(base.SetSystemString("Pin2", value))
					this.OnPropertyChanged("Pin2");
			}
		}		
		
		/// <summary>
		/// Same length-then-store sequence as Function1, against this column's own metadata entry.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Function2
		{
			get
			{
				return base.GetSystemString("Function2");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Function2"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Function2", this.Meta.Columns["Function2"].CharacterMaxLength)); 

				if(base.SetSystemString("Function2", value))
					this.OnPropertyChanged("Function2");
			}
		}		
		
		/// <summary>
		/// The getter returns whatever the base store holds, which can be null. Use str().CableManu
		/// when an empty string is wanted in place of null.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String CableManu
		{
			get
			{
				return base.GetSystemString("CableManu");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["CableManu"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "CableManu", this.Meta.Columns["CableManu"].CharacterMaxLength)); 

				if(base.SetSystemString("CableManu", value))
					this.OnPropertyChanged("CableManu");
			}
		}		
		
		/// <summary>
		/// Any text within the length limit is accepted as is; no format check is applied to the
		/// value.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String CablePN
		{
			get
			{
				return base.GetSystemString("CablePN");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["CablePN"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "CablePN", this.Meta.Columns["CablePN"].CharacterMaxLength)); 

				if(base.SetSystemString("CablePN", value))
					this.OnPropertyChanged("CablePN");
			}
		}		
		
		/// <summary>
		/// No trimming happens before the length test, so surrounding spaces count toward the
		/// limit.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Conductor
		{
			get
			{
				return base.GetSystemString("Conductor");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Conductor"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Conductor", this.Meta.Columns["Conductor"].CharacterMaxLength)); 

				if(base.SetSystemString("Conductor", value))
					this.OnPropertyChanged("Conductor");
			}
		}		
		
		/// <summary>
		/// Only the length is validated; the content is stored verbatim.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String ColorCode
		{
			get
			{
				return base.GetSystemString("ColorCode");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["ColorCode"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "ColorCode", this.Meta.Columns["ColorCode"].CharacterMaxLength)); 

				if(base.SetSystemString("ColorCode", value))
					this.OnPropertyChanged("ColorCode");
			}
		}		
		
		/// <summary>
		/// Typed as string, so text such as "07" keeps its leading zero. Only the length limit
		/// applies, with no numeric parsing or range check.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String PairNumber
		{
			get
			{
				return base.GetSystemString("PairNumber");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["PairNumber"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "PairNumber", this.Meta.Columns["PairNumber"].CharacterMaxLength)); 

				if(base.SetSystemString("PairNumber", value))
					this.OnPropertyChanged("PairNumber");
			}
		}		
		
		/// <summary>
		/// Same handling as ColorCode, checked against its own column limit.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String PairColorCode
		{
			get
			{
				return base.GetSystemString("PairColorCode");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["PairColorCode"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "PairColorCode", this.Meta.Columns["PairColorCode"].CharacterMaxLength)); 

				if(base.SetSystemString("PairColorCode", value))
					this.OnPropertyChanged("PairColorCode");
			}
		}		
		
		/// <summary>
		/// Typed as string like PairNumber, so no numeric conversion or range check takes place
		/// here.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Gauge
		{
			get
			{
				return base.GetSystemString("Gauge");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Gauge"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Gauge", this.Meta.Columns["Gauge"].CharacterMaxLength)); 

				if(base.SetSystemString("Gauge", value))
					this.OnPropertyChanged("Gauge");
			}
		}		
		
		/// <summary>
		/// Gets the same length check as the short fields, with the limit taken from the metadata.
		/// Text longer than the limit is rejected with an exception rather than truncated.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Notes
		{
			get
			{
				return base.GetSystemString("Notes");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Notes"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Notes", this.Meta.Columns["Notes"].CharacterMaxLength)); 

				if(base.SetSystemString("Notes", value))
					this.OnPropertyChanged("Notes");
			}
		}		
		
		/// <summary>
		/// Plain text column. No link to another row or field is checked or kept up to date here.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Conn1JumperedTo
		{
			get
			{
				return base.GetSystemString("Conn1JumperedTo");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Conn1JumperedTo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Conn1JumperedTo", this.Meta.Columns["Conn1JumperedTo"].CharacterMaxLength)); 

				if(base.SetSystemString("Conn1JumperedTo", value))
					this.OnPropertyChanged("Conn1JumperedTo");
			}
		}		
		
		/// <summary>
		/// Handled exactly like Conn1JumperedTo, against its own column limit.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String Conn2JumperedTo
		{
			get
			{
				return base.GetSystemString("Conn2JumperedTo");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["Conn2JumperedTo"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "Conn2JumperedTo", this.Meta.Columns["Conn2JumperedTo"].CharacterMaxLength)); 

				if(base.SetSystemString("Conn2JumperedTo", value))
					this.OnPropertyChanged("Conn2JumperedTo");
			}
		}		
		
		/// <summary>
		/// Text is stored as given; no list of allowed values is checked here.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String TerminationMethod1
		{
			get
			{
				return base.GetSystemString("TerminationMethod1");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["TerminationMethod1"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "TerminationMethod1", this.Meta.Columns["TerminationMethod1"].CharacterMaxLength)); 

				if(base.SetSystemString("TerminationMethod1", value))
					this.OnPropertyChanged("TerminationMethod1");
			}
		}		
		
		/// <summary>
		/// Same length-checked store as TerminationMethod1.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String TerminationMethod2
		{
			get
			{
				return base.GetSystemString("TerminationMethod2");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["TerminationMethod2"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "TerminationMethod2", this.Meta.Columns["TerminationMethod2"].CharacterMaxLength)); 

				if(base.SetSystemString("TerminationMethod2", value))
					this.OnPropertyChanged("TerminationMethod2");
			}
		}		
		
		/// <summary>
		/// Length-checked text, stored without any other validation.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String DetailSheet
		{
			get
			{
				return base.GetSystemString("DetailSheet");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["DetailSheet"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "DetailSheet", this.Meta.Columns["DetailSheet"].CharacterMaxLength)); 

				if(base.SetSystemString("DetailSheet", value))
					this.OnPropertyChanged("DetailSheet");
			}
		}		
		
		/// <summary>
		/// Nothing in this class fills CreatedBy, CreatedOn or ModifiedOn automatically. They
		/// change only when assigned through these setters or through SetProperty.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String CreatedBy
		{
			get
			{
				return base.GetSystemString("CreatedBy");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["CreatedBy"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "CreatedBy", this.Meta.Columns["CreatedBy"].CharacterMaxLength)); 

				if(base.SetSystemString("CreatedBy", value))
					this.OnPropertyChanged("CreatedBy");
			}
		}		
		
		/// <summary>
		/// Length-checked text. Nothing in this class compares or orders revision values.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String CurrentProjectRevision
		{
			get
			{
				return base.GetSystemString("CurrentProjectRevision");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["CurrentProjectRevision"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "CurrentProjectRevision", this.Meta.Columns["CurrentProjectRevision"].CharacterMaxLength)); 

				if(base.SetSystemString("CurrentProjectRevision", value))
					this.OnPropertyChanged("CurrentProjectRevision");
			}
		}		
		
		/// <summary>
		/// User1 through User12 are text columns with identical handling. They differ only in the
		/// column name used for the store, the notification and the metadata lookup.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User1
		{
			get
			{
				return base.GetSystemString("User1");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User1"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User1", this.Meta.Columns["User1"].CharacterMaxLength)); 

				if(base.SetSystemString("User1", value))
					this.OnPropertyChanged("User1");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User2
		{
			get
			{
				return base.GetSystemString("User2");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User2"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User2", this.Meta.Columns["User2"].CharacterMaxLength)); 

				if(base.SetSystemString("User2", value))
					this.OnPropertyChanged("User2");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User3
		{
			get
			{
				return base.GetSystemString("User3");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User3"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User3", this.Meta.Columns["User3"].CharacterMaxLength)); 

				if(base.SetSystemString("User3", value))
					this.OnPropertyChanged("User3");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User4
		{
			get
			{
				return base.GetSystemString("User4");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User4"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User4", this.Meta.Columns["User4"].CharacterMaxLength)); 

				if(base.SetSystemString("User4", value))
					this.OnPropertyChanged("User4");
			}
		}		
		
		/// <summary>
		/// Date columns have no length or range check. Whatever DateTime the caller passes,
		/// including DateTime.MinValue, is handed to SetSystemDateTime.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? CreatedOn
		{
			get
			{
				return base.GetSystemDateTime("CreatedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("CreatedOn", value))
					this.OnPropertyChanged("CreatedOn");
			}
		}		
		
		/// <summary>
		/// Same handling as CreatedOn. Nothing in this class updates it on save or on any other
		/// change.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.DateTime? ModifiedOn
		{
			get
			{
				return base.GetSystemDateTime("ModifiedOn");
			}
			
			set
			{
				if(base.SetSystemDateTime("ModifiedOn", value))
					this.OnPropertyChanged("ModifiedOn");
			}
		}		
		
		/// <summary>
		/// Unlike CableID, changing this Guid clears no cached related entity and raises a single
		/// notification.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Guid? RepGUID
		{
			get
			{
				return base.GetSystemGuid("RepGUID");
			}
			
			set
			{
				if(base.SetSystemGuid("RepGUID", value))
					this.OnPropertyChanged("RepGUID");
			}
		}		
		
		/// <summary>
		/// Properties are located by column name, not by their position in this class, so User5
		/// behaves like User1 to User4 even though it is declared after the date and Guid columns.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User5
		{
			get
			{
				return base.GetSystemString("User5");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User5"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User5", this.Meta.Columns["User5"].CharacterMaxLength)); 

				if(base.SetSystemString("User5", value))
					this.OnPropertyChanged("User5");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User6
		{
			get
			{
				return base.GetSystemString("User6");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User6"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User6", this.Meta.Columns["User6"].CharacterMaxLength)); 

				if(base.SetSystemString("User6", value))
					this.OnPropertyChanged("User6");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User7
		{
			get
			{
				return base.GetSystemString("User7");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User7"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User7", this.Meta.Columns["User7"].CharacterMaxLength)); 

				if(base.SetSystemString("User7", value))
					this.OnPropertyChanged("User7");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User8
		{
			get
			{
				return base.GetSystemString("User8");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User8"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User8", this.Meta.Columns["User8"].CharacterMaxLength)); 

				if(base.SetSystemString("User8", value))
					this.OnPropertyChanged("User8");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User9
		{
			get
			{
				return base.GetSystemString("User9");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User9"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User9", this.Meta.Columns["User9"].CharacterMaxLength)); 

				if(base.SetSystemString("User9", value))
					this.OnPropertyChanged("User9");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User10
		{
			get
			{
				return base.GetSystemString("User10");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User10"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User10", this.Meta.Columns["User10"].CharacterMaxLength)); 

				if(base.SetSystemString("User10", value))
					this.OnPropertyChanged("User10");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User11
		{
			get
			{
				return base.GetSystemString("User11");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User11"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User11", this.Meta.Columns["User11"].CharacterMaxLength)); 

				if(base.SetSystemString("User11", value))
					this.OnPropertyChanged("User11");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.String User12
		{
			get
			{
				return base.GetSystemString("User12");
			}
			
			set
			{
				if(value != null && value.Length > this.Meta.Columns["User12"].CharacterMaxLength)
					throw new ArgumentOutOfRangeException(String.Format("[{0}] data exceeds {1} characters", "User12", this.Meta.Columns["User12"].CharacterMaxLength)); 

				if(base.SetSystemString("User12", value))
					this.OnPropertyChanged("User12");
			}
		}		
		
		/// <summary>
		/// Integer columns accept any Int32 value or null, with no bounds check. Parsing text such
		/// as "12" happens only in the string view.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt1
		{
			get
			{
				return base.GetSystemInt32("UserInt1");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt1", value))
					this.OnPropertyChanged("UserInt1");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt2
		{
			get
			{
				return base.GetSystemInt32("UserInt2");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt2", value))
					this.OnPropertyChanged("UserInt2");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt3
		{
			get
			{
				return base.GetSystemInt32("UserInt3");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt3", value))
					this.OnPropertyChanged("UserInt3");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt4
		{
			get
			{
				return base.GetSystemInt32("UserInt4");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt4", value))
					this.OnPropertyChanged("UserInt4");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt5
		{
			get
			{
				return base.GetSystemInt32("UserInt5");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt5", value))
					this.OnPropertyChanged("UserInt5");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt6
		{
			get
			{
				return base.GetSystemInt32("UserInt6");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt6", value))
					this.OnPropertyChanged("UserInt6");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt7
		{
			get
			{
				return base.GetSystemInt32("UserInt7");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt7", value))
					this.OnPropertyChanged("UserInt7");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt8
		{
			get
			{
				return base.GetSystemInt32("UserInt8");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt8", value))
					this.OnPropertyChanged("UserInt8");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt9
		{
			get
			{
				return base.GetSystemInt32("UserInt9");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt9", value))
					this.OnPropertyChanged("UserInt9");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt10
		{
			get
			{
				return base.GetSystemInt32("UserInt10");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt10", value))
					this.OnPropertyChanged("UserInt10");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt11
		{
			get
			{
				return base.GetSystemInt32("UserInt11");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt11", value))
					this.OnPropertyChanged("UserInt11");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Int32? UserInt12
		{
			get
			{
				return base.GetSystemInt32("UserInt12");
			}
			
			set
			{
				if(base.SetSystemInt32("UserInt12", value))
					this.OnPropertyChanged("UserInt12");
			}
		}		
		
		/// <summary>
		/// A nullable Boolean has three states: true, false, or null when no value is stored.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool1
		{
			get
			{
				return base.GetSystemBoolean("UserBool1");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool1", value))
					this.OnPropertyChanged("UserBool1");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool2
		{
			get
			{
				return base.GetSystemBoolean("UserBool2");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool2", value))
					this.OnPropertyChanged("UserBool2");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool3
		{
			get
			{
				return base.GetSystemBoolean("UserBool3");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool3", value))
					this.OnPropertyChanged("UserBool3");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool4
		{
			get
			{
				return base.GetSystemBoolean("UserBool4");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool4", value))
					this.OnPropertyChanged("UserBool4");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool5
		{
			get
			{
				return base.GetSystemBoolean("UserBool5");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool5", value))
					this.OnPropertyChanged("UserBool5");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool6
		{
			get
			{
				return base.GetSystemBoolean("UserBool6");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool6", value))
					this.OnPropertyChanged("UserBool6");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool7
		{
			get
			{
				return base.GetSystemBoolean("UserBool7");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool7", value))
					this.OnPropertyChanged("UserBool7");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool8
		{
			get
			{
				return base.GetSystemBoolean("UserBool8");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool8", value))
					this.OnPropertyChanged("UserBool8");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool9
		{
			get
			{
				return base.GetSystemBoolean("UserBool9");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool9", value))
					this.OnPropertyChanged("UserBool9");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool10
		{
			get
			{
				return base.GetSystemBoolean("UserBool10");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool10", value))
					this.OnPropertyChanged("UserBool10");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool11
		{
			get
			{
				return base.GetSystemBoolean("UserBool11");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool11", value))
					this.OnPropertyChanged("UserBool11");
			}
		}		
		
		[DataMember(EmitDefaultValue = false)]
		virtual public System.Boolean? UserBool12
		{
			get
			{
				return base.GetSystemBoolean("UserBool12");
			}
			
			set
			{
				if(base.SetSystemBoolean("UserBool12", value))
					this.OnPropertyChanged("UserBool12");
			}
		}		
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. The
		/// foreach casts every key to string, so a non-string key throws InvalidCastException.
		/// Entries applied before a failing entry stay set, because nothing is rolled back.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets a value by property name from loosely typed input. Mapped column properties are
		/// handled by one of two switches, chosen by whether the value is null or text. Other names
		/// fall back to the entity's extra columns, and unknown names throw.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// The metadata is searched by property name, so only names of mapped columns reach the
			// typed handling below.
			if (this.Meta.Columns.FindByPropertyName(name) != null) 
			{
				// Null and strings go through the esStrings view, which parses text into the
				// column's type. For example, SetProperty("UserInt3", "42") sets str().UserInt3,
				// which calls Convert.ToInt32 and stores 42. Null becomes a null property for
				// every column, because each string-view setter maps null to a null value.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Guid text is parsed by the Guid constructor inside the string view. Text
						// that is not a valid Guid throws FormatException out of SetProperty.
						case "PtoPID": this.str().PtoPID = (string)value; break;
						case "CableID": this.str().CableID = (string)value; break;
						// Text for a text column goes through the view's setter and then the
						// entity setter, so the column's length limit still applies and empty text
						// becomes null.
						case "Conn1": this.str().Conn1 = (string)value; break;
						case "Pin1": this.str().Pin1 = (string)value; break;
						case "Function1": this.str().Function1 = (string)value; break;
						case "Conn2": this.str().Conn2 = (string)value; break;
						case "Pin2": this.str().Pin2 = (string)value; break;
						case "Function2": this.str().Function2 = (string)value; break;
						case "CableManu": this.str().CableManu = (string)value; break;
						case "CablePN": this.str().CablePN = (string)value; break;
						case "Conductor": this.str().Conductor = (string)value; break;
						case "ColorCode": this.str().ColorCode = (string)value; break;
						case "PairNumber": this.str().PairNumber = (string)value; break;
						case "PairColorCode": this.str().PairColorCode = (string)value; break;
						case "Gauge": this.str().Gauge = (string)value; break;
						case "Notes": this.str().Notes = (string)value; break;
						case "Conn1JumperedTo": this.str().Conn1JumperedTo = (string)value; break;
						case "Conn2JumperedTo": this.str().Conn2JumperedTo = (string)value; break;
						case "TerminationMethod1": this.str().TerminationMethod1 = (string)value; break;
						case "TerminationMethod2": this.str().TerminationMethod2 = (string)value; break;
						case "DetailSheet": this.str().DetailSheet = (string)value; break;
						case "CreatedBy": this.str().CreatedBy = (string)value; break;
						case "CurrentProjectRevision": this.str().CurrentProjectRevision = (string)value; break;
						case "User1": this.str().User1 = (string)value; break;
						case "User2": this.str().User2 = (string)value; break;
						case "User3": this.str().User3 = (string)value; break;
						case "User4": this.str().User4 = (string)value; break;
						// Date text is parsed by Convert.ToDateTime with the current culture, so
						// the same string can give different dates under different regional
						// settings.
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
						// Text outside the Int32 range, such as "3000000000", makes
						// Convert.ToInt32 throw OverflowException. Non-numeric text throws
						// FormatException.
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
						// Convert.ToBoolean accepts "True" or "false" in any letter case, but "1"
						// or "yes" throw FormatException.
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
						// A mapped name with no case here is ignored without error.
						default:
							break;
					}
				}
				else
				{
					// Non-null values that are not strings land here, and only the Guid, DateTime,
					// Int32 and Boolean columns have cases. A matching typed value is assigned
					// directly; for example, SetProperty("UserBool2", true) sets UserBool2 to true
					// with no parsing.
					switch (name)
					{
						case "PtoPID":		
							// The type test keeps the nullable cast from throwing. A boxed Int32
							// passed for PtoPID is therefore not assigned to the key.
							if (value == null || value is System.Guid)
								this.PtoPID = (System.Guid?)value;
							OnPropertyChanged("PtoPID"); 
							break;
						case "CableID":		
							if (value == null || value is System.Guid)
								this.CableID = (System.Guid?)value;
							OnPropertyChanged("CableID"); 
							break;
						// The DateTime is stored exactly as given. No culture or time zone
						// conversion applies on this path, unlike text sent through the string
						// view.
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
						// Only a boxed Int32 matches. A boxed long or short holding a small number
						// fails the test, because unboxing needs the exact type.
						case "UserInt1":		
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
						// Only boxed Boolean values match. An integer 1 or 0 is not treated as
						// true or false here.
						case "UserBool1":		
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
						default:
							break;
					}
				}
			}
			else
			{
				// Names that are not mapped properties may still be extra columns held by the
				// entity; those are stored by SetColumn without any type or length check from this
				// class. Any other name is reported in the exception, for example "SetProperty
				// Error: 'Foo' not found".
				if (this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}			
		}	
		
		/// <summary>
		/// Creates the string view on first use and returns that same instance afterwards. The
		/// backing field is NonSerialized, so a deserialized entity starts with null and gets a
		/// fresh view on its first call.
		/// </summary>
		public esStrings str()
		{
			if(esstrings == null)
			{
				esstrings = new esStrings(this);
			}
			return esstrings;
		}

		/// <summary>
		/// Text view over the typed properties. Each getter turns null into an empty string and
		/// formats other values with Convert.ToString. Each setter turns null or empty text into a
		/// null property and parses the rest. Every write goes through the entity's typed setter,
		/// so length limits and change notifications still apply.
		/// </summary>
		public sealed class esStrings
		{
			public esStrings(esCableConductors entity)
			{
				// Keeps a reference to the owning entity, not a copy, so every read reflects the
				// entity's current values.
				this.entity = entity;
			}
			
	
			public System.String PtoPID
			{
				get
				{
					System.Guid? data = entity.PtoPID;
					// Convert.ToString on the Guid gives the standard dashed 36-character form. A
					// null key becomes an empty string rather than null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text and null both clear the key. Other text must be in a format the
					// Guid constructor accepts, or FormatException is thrown and the key stays
					// unchanged.
					if(value == null || value.Length == 0)
						entity.PtoPID = default(System.Guid?);
					else
						entity.PtoPID = new System.Guid?(new System.Guid(value));
				}
			}
			

			public System.String CableID
			{
				get
				{
					System.Guid? data = entity.CableID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Writing through the CableID setter means that text parsed here also clears
					// the cached Cables reference when that setter reports a change.
					if(value == null || value.Length == 0)
						entity.CableID = default(System.Guid?);
					else
						entity.CableID = new System.Guid?(new System.Guid(value));
				}
			}
			

			public System.String Conn1
			{
				get
				{
					System.String data = entity.Conn1;
					// For text columns Convert.ToString returns the same string, so this getter
					// differs from entity.Conn1 only in mapping null to an empty string.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so "" written here reads back as "" while the
					// entity holds null. Through this view, null and an empty string look the
					// same.
					if(value == null || value.Length == 0)
						entity.Conn1 = null;
					else
						entity.Conn1 = System.Convert.ToString(value);
				}
			}
			

			public System.String Pin1
			{
				get
				{
					System.String data = entity.Pin1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Pin1 = null;
					else
						entity.Pin1 = System.Convert.ToString(value);
				}
			}
			

			public System.String Function1
			{
				get
				{
					System.String data = entity.Function1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Function1 = null;
					else
						entity.Function1 = System.Convert.ToString(value);
				}
			}
			

			public System.String Conn2
			{
				get
				{
					System.String data = entity.Conn2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conn2 = null;
					else
						entity.Conn2 = System.Convert.ToString(value);
				}
			}
			

			public System.String Pin2
			{
				get
				{
					System.String data = entity.Pin2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Pin2 = null;
					else
						entity.Pin2 = System.Convert.ToString(value);
				}
			}
			

			public System.String Function2
			{
				get
				{
					System.String data = entity.Function2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Function2 = null;
					else
						entity.Function2 = System.Convert.ToString(value);
				}
			}
			

			public System.String CableManu
			{
				get
				{
					System.String data = entity.CableManu;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CableManu = null;
					else
						entity.CableManu = System.Convert.ToString(value);
				}
			}
			

			public System.String CablePN
			{
				get
				{
					System.String data = entity.CablePN;
					// This getter never returns null, which suits display code that joins text
					// together. The entity property itself can still be null.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CablePN = null;
					else
						entity.CablePN = System.Convert.ToString(value);
				}
			}
			

			public System.String Conductor
			{
				get
				{
					System.String data = entity.Conductor;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conductor = null;
					else
						entity.Conductor = System.Convert.ToString(value);
				}
			}
			

			public System.String ColorCode
			{
				get
				{
					System.String data = entity.ColorCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ColorCode = null;
					else
						entity.ColorCode = System.Convert.ToString(value);
				}
			}
			

			public System.String PairNumber
			{
				get
				{
					System.String data = entity.PairNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PairNumber = null;
					else
						entity.PairNumber = System.Convert.ToString(value);
				}
			}
			

			public System.String PairColorCode
			{
				get
				{
					System.String data = entity.PairColorCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PairColorCode = null;
					else
						entity.PairColorCode = System.Convert.ToString(value);
				}
			}
			

			public System.String Gauge
			{
				get
				{
					System.String data = entity.Gauge;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Gauge = null;
					else
						entity.Gauge = System.Convert.ToString(value);
				}
			}
			

			public System.String Notes
			{
				get
				{
					System.String data = entity.Notes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Whitespace-only text is not empty, so "  " is stored as is rather than
					// becoming null.
					if(value == null || value.Length == 0)
						entity.Notes = null;
					else
						entity.Notes = System.Convert.ToString(value);
				}
			}
			

			public System.String Conn1JumperedTo
			{
				get
				{
					System.String data = entity.Conn1JumperedTo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conn1JumperedTo = null;
					else
						entity.Conn1JumperedTo = System.Convert.ToString(value);
				}
			}
			

			public System.String Conn2JumperedTo
			{
				get
				{
					System.String data = entity.Conn2JumperedTo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Conn2JumperedTo = null;
					else
						entity.Conn2JumperedTo = System.Convert.ToString(value);
				}
			}
			

			public System.String TerminationMethod1
			{
				get
				{
					System.String data = entity.TerminationMethod1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TerminationMethod1 = null;
					else
						entity.TerminationMethod1 = System.Convert.ToString(value);
				}
			}
			

			public System.String TerminationMethod2
			{
				get
				{
					System.String data = entity.TerminationMethod2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.TerminationMethod2 = null;
					else
						entity.TerminationMethod2 = System.Convert.ToString(value);
				}
			}
			

			public System.String DetailSheet
			{
				get
				{
					System.String data = entity.DetailSheet;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DetailSheet = null;
					else
						entity.DetailSheet = System.Convert.ToString(value);
				}
			}
			

			public System.String CreatedBy
			{
				get
				{
					System.String data = entity.CreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedBy = null;
					else
						entity.CreatedBy = System.Convert.ToString(value);
				}
			}
			

			public System.String CurrentProjectRevision
			{
				get
				{
					System.String data = entity.CurrentProjectRevision;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CurrentProjectRevision = null;
					else
						entity.CurrentProjectRevision = System.Convert.ToString(value);
				}
			}
			

			public System.String User1
			{
				get
				{
					System.String data = entity.User1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.User1 = null;
					else
						entity.User1 = System.Convert.ToString(value);
				}
			}
			

			public System.String User2
			{
				get
				{
					System.String data = entity.User2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.User2 = null;
					else
						entity.User2 = System.Convert.ToString(value);
				}
			}
			

			public System.String User3
			{
				get
				{
					System.String data = entity.User3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.User3 = null;
					else
						entity.User3 = System.Convert.ToString(value);
				}
			}
			

			public System.String User4
			{
				get
				{
					System.String data = entity.User4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.User4 = null;
					else
						entity.User4 = System.Convert.ToString(value);
				}
			}
			

			public System.String CreatedOn
			{
				get
				{
					System.DateTime? data = entity.CreatedOn;
					// Convert.ToString formats the date with the current culture, using the
					// general pattern. That pattern leaves out fractions of a second, so writing
					// this text back through the setter drops them.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CreatedOn = default(System.DateTime?);
					else
						entity.CreatedOn = new System.DateTime?(System.Convert.ToDateTime(value));
				}
			}
			

			public System.String ModifiedOn
			{
				get
				{
					System.DateTime? data = entity.ModifiedOn;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text that holds only a date gives midnight of that day, because the parse
					// fills in a zero time.
					if(value == null || value.Length == 0)
						entity.ModifiedOn = default(System.DateTime?);
					else
						entity.ModifiedOn = new System.DateTime?(System.Convert.ToDateTime(value));
				}
			}
			

			public System.String RepGUID
			{
				get
				{
					System.Guid? data = entity.RepGUID;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The Guid constructor also accepts 32 digits without dashes and the forms in
					// braces or parentheses, so each of those forms of the same Guid stores the
					// same value.
					if(value == null || value.Length == 0)
						entity.RepGUID = default(System.Guid?);
					else
						entity.RepGUID = new System.Guid?(new System.Guid(value));
				}
			}
			

			public System.String User5
			{
				get
				{
					System.String data = entity.User5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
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
					// The int is formatted without grouping separators, so 1234 reads back as
					// "1234" and parses again to the same value.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt1 = default(System.Int32?);
					else
						entity.UserInt1 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt2
			{
				get
				{
					System.Int32? data = entity.UserInt2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt2 = default(System.Int32?);
					else
						entity.UserInt2 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt3
			{
				get
				{
					System.Int32? data = entity.UserInt3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt3 = default(System.Int32?);
					else
						entity.UserInt3 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt4
			{
				get
				{
					System.Int32? data = entity.UserInt4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt4 = default(System.Int32?);
					else
						entity.UserInt4 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt5
			{
				get
				{
					System.Int32? data = entity.UserInt5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt5 = default(System.Int32?);
					else
						entity.UserInt5 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt6
			{
				get
				{
					System.Int32? data = entity.UserInt6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt6 = default(System.Int32?);
					else
						entity.UserInt6 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt7
			{
				get
				{
					System.Int32? data = entity.UserInt7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt7 = default(System.Int32?);
					else
						entity.UserInt7 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt8
			{
				get
				{
					System.Int32? data = entity.UserInt8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt8 = default(System.Int32?);
					else
						entity.UserInt8 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt9
			{
				get
				{
					System.Int32? data = entity.UserInt9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt9 = default(System.Int32?);
					else
						entity.UserInt9 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt10
			{
				get
				{
					System.Int32? data = entity.UserInt10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt10 = default(System.Int32?);
					else
						entity.UserInt10 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt11
			{
				get
				{
					System.Int32? data = entity.UserInt11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt11 = default(System.Int32?);
					else
						entity.UserInt11 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserInt12
			{
				get
				{
					System.Int32? data = entity.UserInt12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserInt12 = default(System.Int32?);
					else
						entity.UserInt12 = new System.Int32?(System.Convert.ToInt32(value));
				}
			}
			

			public System.String UserBool1
			{
				get
				{
					System.Boolean? data = entity.UserBool1;
					// A stored true reads back as "True" with a capital T, and the setter accepts
					// that text again.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool1 = default(System.Boolean?);
					else
						entity.UserBool1 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool2
			{
				get
				{
					System.Boolean? data = entity.UserBool2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool2 = default(System.Boolean?);
					else
						entity.UserBool2 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool3
			{
				get
				{
					System.Boolean? data = entity.UserBool3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool3 = default(System.Boolean?);
					else
						entity.UserBool3 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool4
			{
				get
				{
					System.Boolean? data = entity.UserBool4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool4 = default(System.Boolean?);
					else
						entity.UserBool4 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool5
			{
				get
				{
					System.Boolean? data = entity.UserBool5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool5 = default(System.Boolean?);
					else
						entity.UserBool5 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool6
			{
				get
				{
					System.Boolean? data = entity.UserBool6;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool6 = default(System.Boolean?);
					else
						entity.UserBool6 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool7
			{
				get
				{
					System.Boolean? data = entity.UserBool7;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool7 = default(System.Boolean?);
					else
						entity.UserBool7 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool8
			{
				get
				{
					System.Boolean? data = entity.UserBool8;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool8 = default(System.Boolean?);
					else
						entity.UserBool8 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool9
			{
				get
				{
					System.Boolean? data = entity.UserBool9;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool9 = default(System.Boolean?);
					else
						entity.UserBool9 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool10
			{
				get
				{
					System.Boolean? data = entity.UserBool10;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool10 = default(System.Boolean?);
					else
						entity.UserBool10 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool11
			{
				get
				{
					System.Boolean? data = entity.UserBool11;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool11 = default(System.Boolean?);
					else
						entity.UserBool11 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			public System.String UserBool12
			{
				get
				{
					System.Boolean? data = entity.UserBool12;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.UserBool12 = default(System.Boolean?);
					else
						entity.UserBool12 = new System.Boolean?(System.Convert.ToBoolean(value));
				}
			}
			

			/// <summary>
			/// The single owning entity for this view, set once in the constructor.
			/// </summary>
			private esCableConductors entity;
		}
		#endregion
		
		#region Query Logic

		/// <summary>
		/// Returns the column metadata used by the length checks and by SetProperty's name lookup.
		/// Each access calls CableConductorsMetadata.Meta() again; nothing is cached in this class.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return CableConductorsMetadata.Meta();
			}
		}

		/// <summary>
		/// Creates a query on first access and runs InitQuery on it, so a query obtained here is
		/// already tied to this entity's load callback and connection. Later reads return the same
		/// object until Load replaces it.
		/// </summary>
		public CableConductorsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new CableConductorsQuery();
					InitQuery(this.query);
				}
				return this.query;
			}
		}

		public bool Load(CableConductorsQuery query)
		{
			// The caller's query replaces any cached one, so after this call the Query property
			// returns it, with its filters included.
			this.query = query;
			// Hooks the results to this entity through OnQueryLoaded, and supplies a connection if
			// the query has none, before the query runs.
			InitQuery(this.query);
			// Query now returns the object just assigned, so this runs the caller's query rather
			// than creating a new one.
			return this.Query.Load();
		}

		/// <summary>
		/// Sets the load callback to this entity's OnQueryLoaded and supplies this entity's
		/// connection only when the query has none. A connection the caller already set on the
		/// query is kept.
		/// </summary>
		protected void InitQuery(CableConductorsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		/// <summary>
		/// Left out of data contract serialization, so a deserialized entity has no query until
		/// Query or Load creates one.
		/// </summary>
		[IgnoreDataMember]
		private CableConductorsQuery query;
		#endregion
		
    	/// <summary>
    	/// NonSerialized keeps the string view out of binary serialization; str() rebuilds it on
    	/// demand.
    	/// </summary>
    	[NonSerialized]
    	private esStrings esstrings;
	}
}
