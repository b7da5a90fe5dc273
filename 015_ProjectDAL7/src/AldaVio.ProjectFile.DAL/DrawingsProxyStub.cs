/*
 * Wraps a Drawings row so it can travel through XML or binary serialization. Each column is a
 * public property whose getter reads from the wrapped entity and whose setter writes straight into
 * it. Getters are filtered by IncludeColumn: with dirtyColumnsOnly set, only columns listed in the
 * entity's ModifiedColumns come back; otherwise every column of a non-deleted row does, and
 * filtered columns read as null. The row state crosses as a string through esRowState and is
 * reapplied by TheRowState, while extra columns cross as a DictionaryEntry array.
 * DrawingsCollectionProxyStub builds a list of these stubs from an entity collection, picking rows
 * by state and appending deleted entities, and GetCollection turns that list back into a
 * DrawingsCollection once.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;

using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	/// Both entity reference fields are excluded from both serializers, so only the public
	/// properties carry data. A stub rebuilt on the receiving side therefore starts from the
	/// parameterless constructor, with a fresh entity and dirtyColumnsOnly false.
	/// </summary>
	[Serializable]
	[XmlType("DrawingsProxyStub")]
	public class DrawingsProxyStub 
	{
		/// <summary>
		/// Public handle on the wrapped row. Every assignment in this class sets it together with
		/// theEntity, so both refer to the same object. Code reading the row should go through
		/// Entity, which recreates the row when this is null.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		public Drawings entity;

		/// <summary>
		/// The same object as entity, typed as the base esEntity. TheRowState and IncludeColumn use
		/// this field directly rather than Entity, so it has to be kept in step whenever entity
		/// changes.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		[CLSCompliant(false)]
		protected esEntity theEntity = null;

		/// <summary>
		/// When true, getters return only the columns named in the entity's ModifiedColumns. It is
		/// not serialized, so it only affects the side that builds the stub, and it is false in any
		/// stub made by the parameterless constructor.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		protected bool dirtyColumnsOnly;

		/// <summary>
		/// Gives the deserializer an empty Drawings to fill. Each property setter that runs during
		/// read-back writes into this new entity.
		/// </summary>
		public DrawingsProxyStub() 
		{
			this.theEntity = this.entity = new Drawings();
		}

		/// <summary>
		/// Wraps an existing row with all columns of a non-deleted row exposed. Only the reference
		/// is stored, so edits made through the stub change the caller's entity.
		/// </summary>
		public DrawingsProxyStub(Drawings obj)
		{
			this.theEntity = this.entity = obj;
		}

		/// <summary>
		/// Used by the collection stub. Passing true limits the getters to columns the entity lists
		/// as modified, so unchanged columns read as null.
		/// </summary>
		public DrawingsProxyStub(Drawings obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}

		/// <summary>
		/// Lets a stub stand in for a Drawings. Because it goes through Entity, a stub whose entity
		/// field is null yields a newly created empty row instead of null.
		/// </summary>
		public static implicit operator Drawings(DrawingsProxyStub entity)
		{
			return entity.Entity;
		}

		/// <summary>
		/// Reports the wrapped type without needing an instance, the same answer as the collection
		/// stub gives.
		/// </summary>
		public System.Type GetEntityType()
		{
			return typeof(Drawings);
		}

		#region Drawings
		
		/// <summary>
		/// Unlike every other column, this one skips IncludeColumn, so it is returned even when
		/// dirtyColumnsOnly filters other columns out. For a deleted row the value comes from
		/// GetOriginalColumnValue, and a null original comes back as null. For example, a deleted
		/// row wrapped with dirtyColumnsOnly false returns its original GUID here, while
		/// DrawingName and every other column read as null, so the deleted row still carries its
		/// GUID.
		/// </summary>
		public System.Guid? DrawingGUID 
		{
			get
			{
				if (this.Entity.es.IsDeleted)
				{
					if(this.Entity.GetOriginalColumnValue("DrawingGUID") == null)
						return null;
					else
						return (System.Guid?)((System.Guid?)this.Entity.GetOriginalColumnValue("DrawingGUID"));
				}
				else
				{
					return this.Entity.DrawingGUID;
				}
			}
		
			// Setters never consult IncludeColumn or the row state. Every assignment, including
			// the ones made during deserialization, goes straight to the entity.
			set
			{
				this.Entity.DrawingGUID = value;
			}
		}

		/// <summary>
		/// This is the pattern for each filtered column: the getter returns the entity value only
		/// when IncludeColumn accepts the column name given as a string, otherwise null. For
		/// example, with dirtyColumnsOnly true and ModifiedColumns holding just "ProjectID", this
		/// returns the entity value while DrawingName returns null.
		/// </summary>
		public System.Guid? ProjectID 
		{
			get
			{
				if (this.IncludeColumn("ProjectID"))
				{
					return this.Entity.ProjectID;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.ProjectID = value;
			}
		}

		/// <summary>
		/// The string passed to IncludeColumn is the column name. For most columns it matches the
		/// property name exactly, but not for every one, so check it against the names recorded in
		/// ModifiedColumns when adding a column.
		/// </summary>
		public System.String DrawingName 
		{
			get
			{
				if (this.IncludeColumn("DrawingName"))
				{
					return this.Entity.DrawingName;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.DrawingName = value;
			}
		}

		public System.String DrawingShort 
		{
			get
			{
				if (this.IncludeColumn("DrawingShort"))
				{
					return this.Entity.DrawingShort;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.DrawingShort = value;
			}
		}

		public System.String DrawingLong 
		{
			get
			{
				if (this.IncludeColumn("DrawingLong"))
				{
					return this.Entity.DrawingLong;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.DrawingLong = value;
			}
		}

		public System.String CurrentRevision 
		{
			get
			{
				if (this.IncludeColumn("CurrentRevision"))
				{
					return this.Entity.CurrentRevision;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.CurrentRevision = value;
			}
		}

		public System.String DrawingNumber 
		{
			get
			{
				if (this.IncludeColumn("DrawingNumber"))
				{
					return this.Entity.DrawingNumber;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.DrawingNumber = value;
			}
		}

		/// <summary>
		/// The name checked is "FSCM", not the property name. List.Contains compares strings
		/// case-sensitively, so the entry in ModifiedColumns must be spelled exactly "FSCM"; an
		/// entry "Fscm" would leave this column out.
		/// </summary>
		public System.String Fscm 
		{
			get
			{
				if (this.IncludeColumn("FSCM"))
				{
					return this.Entity.Fscm;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.Fscm = value;
			}
		}

		public System.String SheetPrefix 
		{
			get
			{
				if (this.IncludeColumn("SheetPrefix"))
				{
					return this.Entity.SheetPrefix;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.SheetPrefix = value;
			}
		}

		public System.String DrawingPath 
		{
			get
			{
				if (this.IncludeColumn("DrawingPath"))
				{
					return this.Entity.DrawingPath;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.DrawingPath = value;
			}
		}

		/// <summary>
		/// Because the type is nullable, a column that was filtered out and a column that is null
		/// in the row both read as null. This getter alone cannot tell the two apart.
		/// </summary>
		public System.Boolean? Locked 
		{
			get
			{
				if (this.IncludeColumn("Locked"))
				{
					return this.Entity.Locked;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.Locked = value;
			}
		}

		public System.String LockedBy 
		{
			get
			{
				if (this.IncludeColumn("LockedBy"))
				{
					return this.Entity.LockedBy;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.LockedBy = value;
			}
		}

		public System.String User1 
		{
			get
			{
				if (this.IncludeColumn("User1"))
				{
					return this.Entity.User1;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User1 = value;
			}
		}

		public System.String User2 
		{
			get
			{
				if (this.IncludeColumn("User2"))
				{
					return this.Entity.User2;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User2 = value;
			}
		}

		public System.String User3 
		{
			get
			{
				if (this.IncludeColumn("User3"))
				{
					return this.Entity.User3;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User3 = value;
			}
		}

		public System.String User4 
		{
			get
			{
				if (this.IncludeColumn("User4"))
				{
					return this.Entity.User4;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User4 = value;
			}
		}

		public System.Boolean? CheckedOut 
		{
			get
			{
				if (this.IncludeColumn("CheckedOut"))
				{
					return this.Entity.CheckedOut;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.CheckedOut = value;
			}
		}

		public System.String CheckedOutBy 
		{
			get
			{
				if (this.IncludeColumn("CheckedOutBy"))
				{
					return this.Entity.CheckedOutBy;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.CheckedOutBy = value;
			}
		}

		/// <summary>
		/// Date columns follow the same rule. An excluded or deleted-row date reads as null, never
		/// as a default DateTime.
		/// </summary>
		public System.DateTime? ExpectedReturnDate 
		{
			get
			{
				if (this.IncludeColumn("ExpectedReturnDate"))
				{
					return this.Entity.ExpectedReturnDate;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.ExpectedReturnDate = value;
			}
		}

		public System.Boolean? ExcludeFromProject 
		{
			get
			{
				if (this.IncludeColumn("ExcludeFromProject"))
				{
					return this.Entity.ExcludeFromProject;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.ExcludeFromProject = value;
			}
		}

		public System.String Status 
		{
			get
			{
				if (this.IncludeColumn("Status"))
				{
					return this.Entity.Status;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.Status = value;
			}
		}

		public System.String CurrentOwner 
		{
			get
			{
				if (this.IncludeColumn("CurrentOwner"))
				{
					return this.Entity.CurrentOwner;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.CurrentOwner = value;
			}
		}

		public System.DateTime? CreatedDate 
		{
			get
			{
				if (this.IncludeColumn("CreatedDate"))
				{
					return this.Entity.CreatedDate;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.CreatedDate = value;
			}
		}

		public System.DateTime? ModifiedDate 
		{
			get
			{
				if (this.IncludeColumn("ModifiedDate"))
				{
					return this.Entity.ModifiedDate;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.ModifiedDate = value;
			}
		}

		public System.DateTime? CreatedOn 
		{
			get
			{
				if (this.IncludeColumn("CreatedOn"))
				{
					return this.Entity.CreatedOn;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.CreatedOn = value;
			}
		}

		public System.DateTime? ModifiedOn 
		{
			get
			{
				if (this.IncludeColumn("ModifiedOn"))
				{
					return this.Entity.ModifiedOn;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.ModifiedOn = value;
			}
		}

		public System.Guid? RepGUID 
		{
			get
			{
				if (this.IncludeColumn("RepGUID"))
				{
					return this.Entity.RepGUID;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.RepGUID = value;
			}
		}

		public System.String User5 
		{
			get
			{
				if (this.IncludeColumn("User5"))
				{
					return this.Entity.User5;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User5 = value;
			}
		}

		public System.String User6 
		{
			get
			{
				if (this.IncludeColumn("User6"))
				{
					return this.Entity.User6;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User6 = value;
			}
		}

		public System.String User7 
		{
			get
			{
				if (this.IncludeColumn("User7"))
				{
					return this.Entity.User7;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User7 = value;
			}
		}

		public System.String User8 
		{
			get
			{
				if (this.IncludeColumn("User8"))
				{
					return this.Entity.User8;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User8 = value;
			}
		}

		public System.String User9 
		{
			get
			{
				if (this.IncludeColumn("User9"))
				{
					return this.Entity.User9;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User9 = value;
			}
		}

		public System.String User10 
		{
			get
			{
				if (this.IncludeColumn("User10"))
				{
					return this.Entity.User10;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User10 = value;
			}
		}

		public System.String User11 
		{
			get
			{
				if (this.IncludeColumn("User11"))
				{
					return this.Entity.User11;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User11 = value;
			}
		}

		public System.String User12 
		{
			get
			{
				if (this.IncludeColumn("User12"))
				{
					return this.Entity.User12;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User12 = value;
			}
		}

		/// <summary>
		/// The twelve integer columns are filtered the same way, so a null here can mean filtered
		/// out as well as a stored null.
		/// </summary>
		public System.Int32? UserInt1 
		{
			get
			{
				if (this.IncludeColumn("UserInt1"))
				{
					return this.Entity.UserInt1;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt1 = value;
			}
		}

		public System.Int32? UserInt2 
		{
			get
			{
				if (this.IncludeColumn("UserInt2"))
				{
					return this.Entity.UserInt2;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt2 = value;
			}
		}

		public System.Int32? UserInt3 
		{
			get
			{
				if (this.IncludeColumn("UserInt3"))
				{
					return this.Entity.UserInt3;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt3 = value;
			}
		}

		public System.Int32? UserInt4 
		{
			get
			{
				if (this.IncludeColumn("UserInt4"))
				{
					return this.Entity.UserInt4;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt4 = value;
			}
		}

		public System.Int32? UserInt5 
		{
			get
			{
				if (this.IncludeColumn("UserInt5"))
				{
					return this.Entity.UserInt5;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt5 = value;
			}
		}

		public System.Int32? UserInt6 
		{
			get
			{
				if (this.IncludeColumn("UserInt6"))
				{
					return this.Entity.UserInt6;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt6 = value;
			}
		}

		public System.Int32? UserInt7 
		{
			get
			{
				if (this.IncludeColumn("UserInt7"))
				{
					return this.Entity.UserInt7;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt7 = value;
			}
		}

		public System.Int32? UserInt8 
		{
			get
			{
				if (this.IncludeColumn("UserInt8"))
				{
					return this.Entity.UserInt8;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt8 = value;
			}
		}

		public System.Int32? UserInt9 
		{
			get
			{
				if (this.IncludeColumn("UserInt9"))
				{
					return this.Entity.UserInt9;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt9 = value;
			}
		}

		public System.Int32? UserInt10 
		{
			get
			{
				if (this.IncludeColumn("UserInt10"))
				{
					return this.Entity.UserInt10;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt10 = value;
			}
		}

		public System.Int32? UserInt11 
		{
			get
			{
				if (this.IncludeColumn("UserInt11"))
				{
					return this.Entity.UserInt11;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt11 = value;
			}
		}

		public System.Int32? UserInt12 
		{
			get
			{
				if (this.IncludeColumn("UserInt12"))
				{
					return this.Entity.UserInt12;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserInt12 = value;
			}
		}

		/// <summary>
		/// The twelve boolean user columns behave like Locked: null covers both excluded and unset.
		/// </summary>
		public System.Boolean? UserBool1 
		{
			get
			{
				if (this.IncludeColumn("UserBool1"))
				{
					return this.Entity.UserBool1;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool1 = value;
			}
		}

		public System.Boolean? UserBool2 
		{
			get
			{
				if (this.IncludeColumn("UserBool2"))
				{
					return this.Entity.UserBool2;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool2 = value;
			}
		}

		public System.Boolean? UserBool3 
		{
			get
			{
				if (this.IncludeColumn("UserBool3"))
				{
					return this.Entity.UserBool3;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool3 = value;
			}
		}

		public System.Boolean? UserBool4 
		{
			get
			{
				if (this.IncludeColumn("UserBool4"))
				{
					return this.Entity.UserBool4;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool4 = value;
			}
		}

		public System.Boolean? UserBool5 
		{
			get
			{
				if (this.IncludeColumn("UserBool5"))
				{
					return this.Entity.UserBool5;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool5 = value;
			}
		}

		public System.Boolean? UserBool6 
		{
			get
			{
				if (this.IncludeColumn("UserBool6"))
				{
					return this.Entity.UserBool6;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool6 = value;
			}
		}

		public System.Boolean? UserBool7 
		{
			get
			{
				if (this.IncludeColumn("UserBool7"))
				{
					return this.Entity.UserBool7;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool7 = value;
			}
		}

		public System.Boolean? UserBool8 
		{
			get
			{
				if (this.IncludeColumn("UserBool8"))
				{
					return this.Entity.UserBool8;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool8 = value;
			}
		}

		public System.Boolean? UserBool9 
		{
			get
			{
				if (this.IncludeColumn("UserBool9"))
				{
					return this.Entity.UserBool9;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool9 = value;
			}
		}

		public System.Boolean? UserBool10 
		{
			get
			{
				if (this.IncludeColumn("UserBool10"))
				{
					return this.Entity.UserBool10;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool10 = value;
			}
		}

		public System.Boolean? UserBool11 
		{
			get
			{
				if (this.IncludeColumn("UserBool11"))
				{
					return this.Entity.UserBool11;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool11 = value;
			}
		}

		public System.Boolean? UserBool12 
		{
			get
			{
				if (this.IncludeColumn("UserBool12"))
				{
					return this.Entity.UserBool12;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.UserBool12 = value;
			}
		}

		/// <summary>
		/// Whenever this column is included, the whole byte array is handed over with the stub. For
		/// a live row, dirtyColumnsOnly is what keeps an unchanged blob out of the serialized form,
		/// since without it every column of a non-deleted row is included.
		/// </summary>
		public System.Byte[] FileBlob 
		{
			get
			{
				if (this.IncludeColumn("FileBlob"))
				{
					return this.Entity.FileBlob;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.FileBlob = value;
			}
		}

		/// <summary>
		/// Checked under "MD5", not "Md5", so ModifiedColumns must record that exact casing for
		/// this column to appear under dirtyColumnsOnly.
		/// </summary>
		public System.String Md5 
		{
			get
			{
				if (this.IncludeColumn("MD5"))
				{
					return this.Entity.Md5;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.Md5 = value;
			}
		}

		public System.DateTime? FileTimeStamp 
		{
			get
			{
				if (this.IncludeColumn("FileTimeStamp"))
				{
					return this.Entity.FileTimeStamp;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.FileTimeStamp = value;
			}
		}

		public System.String OldPath 
		{
			get
			{
				if (this.IncludeColumn("OldPath"))
				{
					return this.Entity.OldPath;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.OldPath = value;
			}
		}

		public System.String OldFileName 
		{
			get
			{
				if (this.IncludeColumn("OldFileName"))
				{
					return this.Entity.OldFileName;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.OldFileName = value;
			}
		}

		public System.String OldHash 
		{
			get
			{
				if (this.IncludeColumn("OldHash"))
				{
					return this.Entity.OldHash;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.OldHash = value;
			}
		}

		public System.DateTime? OldTimeStamp 
		{
			get
			{
				if (this.IncludeColumn("OldTimeStamp"))
				{
					return this.Entity.OldTimeStamp;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.OldTimeStamp = value;
			}
		}

		/// <summary>
		/// The later string user columns repeat the filtered pattern unchanged. Each one names its
		/// own column for IncludeColumn.
		/// </summary>
		public System.String User13 
		{
			get
			{
				if (this.IncludeColumn("User13"))
				{
					return this.Entity.User13;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User13 = value;
			}
		}

		public System.String User14 
		{
			get
			{
				if (this.IncludeColumn("User14"))
				{
					return this.Entity.User14;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User14 = value;
			}
		}

		public System.String User15 
		{
			get
			{
				if (this.IncludeColumn("User15"))
				{
					return this.Entity.User15;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User15 = value;
			}
		}

		public System.String User16 
		{
			get
			{
				if (this.IncludeColumn("User16"))
				{
					return this.Entity.User16;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User16 = value;
			}
		}

		public System.String User17 
		{
			get
			{
				if (this.IncludeColumn("User17"))
				{
					return this.Entity.User17;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User17 = value;
			}
		}

		public System.String User18 
		{
			get
			{
				if (this.IncludeColumn("User18"))
				{
					return this.Entity.User18;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User18 = value;
			}
		}

		public System.String User19 
		{
			get
			{
				if (this.IncludeColumn("User19"))
				{
					return this.Entity.User19;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User19 = value;
			}
		}

		public System.String User20 
		{
			get
			{
				if (this.IncludeColumn("User20"))
				{
					return this.Entity.User20;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User20 = value;
			}
		}

		public System.String User21 
		{
			get
			{
				if (this.IncludeColumn("User21"))
				{
					return this.Entity.User21;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User21 = value;
			}
		}

		public System.String User22 
		{
			get
			{
				if (this.IncludeColumn("User22"))
				{
					return this.Entity.User22;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User22 = value;
			}
		}

		public System.String User23 
		{
			get
			{
				if (this.IncludeColumn("User23"))
				{
					return this.Entity.User23;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User23 = value;
			}
		}

		public System.String User24 
		{
			get
			{
				if (this.IncludeColumn("User24"))
				{
					return this.Entity.User24;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User24 = value;
			}
		}

		public System.String User25 
		{
			get
			{
				if (this.IncludeColumn("User25"))
				{
					return this.Entity.User25;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User25 = value;
			}
		}

		public System.String User26 
		{
			get
			{
				if (this.IncludeColumn("User26"))
				{
					return this.Entity.User26;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User26 = value;
			}
		}

		public System.String User27 
		{
			get
			{
				if (this.IncludeColumn("User27"))
				{
					return this.Entity.User27;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User27 = value;
			}
		}

		public System.String User28 
		{
			get
			{
				if (this.IncludeColumn("User28"))
				{
					return this.Entity.User28;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User28 = value;
			}
		}

		public System.String User29 
		{
			get
			{
				if (this.IncludeColumn("User29"))
				{
					return this.Entity.User29;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User29 = value;
			}
		}

		public System.String User30 
		{
			get
			{
				if (this.IncludeColumn("User30"))
				{
					return this.Entity.User30;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User30 = value;
			}
		}

		public System.String User31 
		{
			get
			{
				if (this.IncludeColumn("User31"))
				{
					return this.Entity.User31;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User31 = value;
			}
		}

		public System.String User32 
		{
			get
			{
				if (this.IncludeColumn("User32"))
				{
					return this.Entity.User32;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User32 = value;
			}
		}

		public System.String User33 
		{
			get
			{
				if (this.IncludeColumn("User33"))
				{
					return this.Entity.User33;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User33 = value;
			}
		}

		public System.String User34 
		{
			get
			{
				if (this.IncludeColumn("User34"))
				{
					return this.Entity.User34;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User34 = value;
			}
		}

		public System.String User35 
		{
			get
			{
				if (this.IncludeColumn("User35"))
				{
					return this.Entity.User35;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User35 = value;
			}
		}

		public System.String User36 
		{
			get
			{
				if (this.IncludeColumn("User36"))
				{
					return this.Entity.User36;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User36 = value;
			}
		}

		public System.String User37 
		{
			get
			{
				if (this.IncludeColumn("User37"))
				{
					return this.Entity.User37;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User37 = value;
			}
		}

		public System.String User38 
		{
			get
			{
				if (this.IncludeColumn("User38"))
				{
					return this.Entity.User38;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User38 = value;
			}
		}

		public System.String User39 
		{
			get
			{
				if (this.IncludeColumn("User39"))
				{
					return this.Entity.User39;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User39 = value;
			}
		}

		public System.String User40 
		{
			get
			{
				if (this.IncludeColumn("User40"))
				{
					return this.Entity.User40;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User40 = value;
			}
		}

		public System.String User41 
		{
			get
			{
				if (this.IncludeColumn("User41"))
				{
					return this.Entity.User41;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User41 = value;
			}
		}

		public System.String User42 
		{
			get
			{
				if (this.IncludeColumn("User42"))
				{
					return this.Entity.User42;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User42 = value;
			}
		}

		public System.String User43 
		{
			get
			{
				if (this.IncludeColumn("User43"))
				{
					return this.Entity.User43;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User43 = value;
			}
		}

		public System.String User44 
		{
			get
			{
				if (this.IncludeColumn("User44"))
				{
					return this.Entity.User44;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User44 = value;
			}
		}

		public System.String User45 
		{
			get
			{
				if (this.IncludeColumn("User45"))
				{
					return this.Entity.User45;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User45 = value;
			}
		}

		public System.String User46 
		{
			get
			{
				if (this.IncludeColumn("User46"))
				{
					return this.Entity.User46;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User46 = value;
			}
		}

		public System.String User47 
		{
			get
			{
				if (this.IncludeColumn("User47"))
				{
					return this.Entity.User47;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User47 = value;
			}
		}

		public System.String User48 
		{
			get
			{
				if (this.IncludeColumn("User48"))
				{
					return this.Entity.User48;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User48 = value;
			}
		}

		public System.String User49 
		{
			get
			{
				if (this.IncludeColumn("User49"))
				{
					return this.Entity.User49;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User49 = value;
			}
		}

		public System.String User50 
		{
			get
			{
				if (this.IncludeColumn("User50"))
				{
					return this.Entity.User50;
				}
				else
				{
					return null;
				}
			}
		
			set
			{
				this.Entity.User50 = value;
			}
		}


		/// <summary>
		/// Carries the row state as text so it survives serialization. XmlSerializer writes
		/// elements in declaration order, and this property is declared after all column
		/// properties. So on read-back the column setters have already run when this setter applies
		/// the state.
		/// </summary>
		public string esRowState
		{
			get
			{
				return TheRowState;
			}

			set
			{
				TheRowState = value;
			}
		}

		/// <summary>
		/// Exposes the entity's own list of changed column names, the same list IncludeColumn
		/// consults. The setter appends with AddRange instead of replacing, so names already in the
		/// list stay. Because this property follows esRowState, its names arrive after the state
		/// has been reapplied.
		/// </summary>
		public List<string> ModifiedColumns
		{
			get
			{
				return this.Entity.es.ModifiedColumns;
			}

			set
			{
				this.Entity.es.ModifiedColumns.AddRange(value);
			}
		}

		/// <summary>
		/// Dictionary view for code only. It is hidden from XmlSerializer, which cannot write a
		/// Dictionary, so the XML goes through _x_ExtraColumns instead.
		/// </summary>
		[XmlIgnore]
		public System.Collections.Generic.Dictionary<string, object> esExtraColumns
		{
			get
			{
				return Entity.GetExtraColumns();
			}
			set
			{
				Entity.SetExtraColumns(value);
			}
		}

		/// <summary>
		/// XML form of the extra columns: a DictionaryEntry array, built fresh on every read from
		/// the entity's current dictionary. Changes made to the returned array do not reach the
		/// entity.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", Type = typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get 
			{
				Dictionary<string, object> dictObj = Entity.GetExtraColumns();
				// Sized from the dictionary count so the loop fills every slot. For example, extra
				// columns {"Total": 5, "Rank": 2} give a two-element array in the dictionary's
				// enumeration order.
				System.Collections.DictionaryEntry[] arr = new System.Collections.DictionaryEntry[dictObj.Count];

				int i = 0;
				foreach (KeyValuePair<string, object> kv in dictObj)
				{
					System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
					de.Key = kv.Key;
					de.Value = kv.Value;
					arr[i] = de;
					i ++;
				}

				return arr;
			}
			set 
			{
				// Builds a new dictionary and hands it to SetExtraColumns. Each key is cast to
				// string, so a non-string key throws InvalidCastException. Dictionary.Add throws
				// ArgumentException on a repeated key and ArgumentNullException on a null one. An
				// empty array yields an empty dictionary.
				Dictionary<string, object> dictObj = new Dictionary<string,object>();
				
				for (int i = 0; i < value.Length; i++)
				{
					dictObj.Add((string)value[i].Key, value[i].Value);
				}

				Entity.SetExtraColumns(dictObj);
			}
		}

		/// <summary>
		/// Main access path to the wrapped row. When the field is null, the getter creates an empty
		/// Drawings and assigns it to theEntity as well. The setter also updates both fields,
		/// keeping them pointing at one object.
		/// </summary>
		[XmlIgnore]
		public Drawings Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new Drawings();
				}

				return this.entity;
			}

			set
			{
				this.theEntity = this.entity = value;
			}
		}

		#endregion

		#region Protected Members

		/// <summary>
		/// The getter reports the entity's RowState enum name, for example "Modified". The setter
		/// calls AcceptChanges first in every case and then applies the requested state: nothing
		/// more for "Unchanged", an explicit RowState for "Added" or "Modified", and MarkAsDeleted
		/// for "Deleted". Any other string, null included, matches no case and leaves the entity
		/// untouched.
		/// </summary>
		protected string TheRowState
		{
			get
			{
				return theEntity.es.RowState.ToString();
			}

			set
			{
				switch (value)
				{
					case "Unchanged":
						{
							this.theEntity.AcceptChanges();
							break;
						}
					case "Added":
						{
							this.theEntity.AcceptChanges();
							// Order matters: the state is set after AcceptChanges, so this
							// assigned value is the one left on the entity.
							this.theEntity.es.RowState = esDataRowState.Added;
							break;
						}
					case "Modified":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.es.RowState = esDataRowState.Modified;
							break;
						}
					case "Deleted":
						{
							this.theEntity.AcceptChanges();
							this.theEntity.MarkAsDeleted();
							break;
						}
				}
			}
		}

		/// <summary>
		/// Decides which column getters return data. With dirtyColumnsOnly, a column counts only if
		/// its exact name is in ModifiedColumns, and a null list counts as none; the deleted state
		/// is not checked on this path. Without it, every column counts unless the row is deleted.
		/// For example, a deleted row wrapped with false gives false for every name, while the same
		/// row wrapped with true and ModifiedColumns ["Status"] gives true for "Status".
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool includeColumn = false;

			if (this.dirtyColumnsOnly)
			{
				if (this.theEntity.es.ModifiedColumns != null &&
					 this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					includeColumn = true;
				}
			}
			else
			{
				if (!this.theEntity.es.IsDeleted)
				{ 
					includeColumn = true;
				}	
			}

			return includeColumn;
		}
		#endregion
	}

	/// <summary>
	/// Serializable list of drawing stubs. The public Collection field is what the serializers
	/// carry. The rebuilt DrawingsCollection is cached in a field that is never serialized, so each
	/// side builds its own.
	/// </summary>
	[Serializable]
	[XmlType("DrawingsCollectionProxyStub")]
	public class DrawingsCollectionProxyStub 
	{
		[NonSerialized]
		[XmlIgnore]
		private DrawingsCollection _coll = null;

		/// <summary>
		/// Filled by the three-argument constructor on the sending side, or by the deserializer on
		/// the receiving side. GetCollection reads it only on its first call.
		/// </summary>
		public List<DrawingsProxyStub> Collection = new List<DrawingsProxyStub>();

		#region Constructors

		/// <summary>
		/// Leaves Collection empty until a deserializer or derived code fills it.
		/// </summary>
		protected DrawingsCollectionProxyStub()
		{
		}

		/// <summary>
		/// Keeps every live row in a tracked state with all columns readable, plus all deleted
		/// entities.
		/// </summary>
		public DrawingsCollectionProxyStub(esEntityCollection<Drawings> coll) : this(coll, false, false){}

		/// <summary>
		/// dirtyRowsOnly drops unchanged rows, while columns stay unfiltered.
		/// </summary>
		public DrawingsCollectionProxyStub(esEntityCollection<Drawings> coll, bool dirtyRowsOnly) : this(coll, dirtyRowsOnly, false){}

		#endregion

		#region Casts

		/// <summary>
		/// Every cast returns the same cached collection from GetCollection, not a new one per
		/// cast.
		/// </summary>
		public static implicit operator DrawingsCollection (DrawingsCollectionProxyStub proxyStubCollection)
		{
			return proxyStubCollection.GetCollection();
		}

		#endregion

		public System.Type GetEntityType()
		{
			return typeof(Drawings);
		}

		/// <summary>
		/// Walks the live rows, always keeping Added and Modified ones and keeping Unchanged ones
		/// only when dirtyRowsOnly is false; rows in any other state are skipped here. Deleted
		/// entities are then appended after the live rows, regardless of dirtyRowsOnly. For
		/// example, rows Added, Unchanged and Modified plus one deleted entity, with dirtyRowsOnly
		/// true, give three stubs in this order: Added, Modified, deleted.
		/// </summary>
		public DrawingsCollectionProxyStub(esEntityCollection<Drawings> coll, bool dirtyRowsOnly, 
							bool dirtyColumnsOnly)
		{
			foreach(Drawings entity in coll)
			{
				switch (entity.RowState)
				{
					case EntitySpaces.Interfaces.esDataRowState.Added:
					case EntitySpaces.Interfaces.esDataRowState.Modified:
					{
						// dirtyColumnsOnly is passed unchanged to every stub, deleted ones
						// included.
						Collection.Add(new DrawingsProxyStub(entity, dirtyColumnsOnly));
						break;
					}
					case EntitySpaces.Interfaces.esDataRowState.Unchanged:
					{
						if(dirtyRowsOnly == false)
							Collection.Add(new DrawingsProxyStub(entity, dirtyColumnsOnly));
						break;
					}
				}
			}

            // A collection without a deletion list contributes only its live rows.
            if (coll.es.DeletedEntities != null)
            {
				foreach(Drawings entity in coll.es.DeletedEntities)
				{
					Collection.Add(new DrawingsProxyStub(entity, dirtyColumnsOnly));
				}
            }
		}

		#region Public Methods

		/// <summary>
		/// On the first call, builds a DrawingsCollection by attaching each stub's Entity in list
		/// order, then returns that cached object on every later call. Stubs added to Collection
		/// after the first call are never attached. Because it goes through Entity, a stub with a
		/// null entity contributes a new empty Drawings.
		/// </summary>
		public DrawingsCollection GetCollection()
		{
			if(this._coll == null)
			{
				this._coll = new DrawingsCollection();

				foreach(DrawingsProxyStub itemProxy in this.Collection)
				{
					this._coll.AttachEntity(itemProxy.Entity);
				}
			}

			return this._coll;
		}

		#endregion
	}
}
