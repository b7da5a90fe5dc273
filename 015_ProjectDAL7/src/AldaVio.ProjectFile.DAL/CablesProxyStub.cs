#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

#endregion

namespace AldaVio.ProjectFile.DAL
{
	/// <summary>
	///  Satisfies the ProxyStub pattern, Provides limited serialization capabilities.
	///
	///  Proxy Stubs are used to serialize esEntity subclasses.
	///    	
	///  WARNING WARNING WARNING - If you change a Proxy Stub.  You need to update the associated Web Reference in your application.
	///
	///   This proxy stub is to be used with asmx web services.
	/// </summary>
	[Serializable, XmlType("CablesProxyStub")]
	public class CablesProxyStub
	{
	    [NonSerialized, XmlIgnore, CLSCompliant(false)]
		public Cables entity;
		
        [NonSerialized, XmlIgnore, CLSCompliant(false)]
        protected esEntity theEntity;

        [NonSerialized, XmlIgnore]
        protected bool dirtyColumnsOnly;

        public CablesProxyStub()
        {
            this.theEntity = this.entity = new Cables();
        }

        public CablesProxyStub(Cables obj)
        {
            this.theEntity = this.entity = obj;
        }

        public CablesProxyStub(Cables obj, bool dirtyColumnsOnly)
        {
            this.theEntity = this.entity = obj;
            this.dirtyColumnsOnly = dirtyColumnsOnly;
        }

		///<summary>
        /// Implicit conversion of the ProxyStub to an ActiveRecord type if the ProxyStub contains an actual Entity.
		///</summary>
		/// <param name="entity">The CablesProxyStub ProxyStub being implicitly converted to an ActiveRecord type.</param>
		/// <returns>If the ProxyStub contains an actual Entity, the entity is returned type-cast as a Cables, otherwise null is returned.</returns>
		public static implicit operator Cables(CablesProxyStub entity)
		{
			return entity.Entity;
		}	
		
		///<summary>
        /// Returns the type of the ProxyStub.
		///</summary>
        public Type GetEntityType()
        {
            return typeof(Cables);
        }
        
		#region Entity Specific Properties

		/// <summary>
		/// Maps to Cables.CableGUID
		/// </summary>
		public Nullable<System.Guid> CableGUID
		{
			get 
			{
				if (this.Entity.es.IsDeleted)
				{
					if(Entity.GetOriginalColumnValue("CableGUID") != null)
					{
						return (System.Guid)Entity.GetOriginalColumnValue("CableGUID");
					}
					else
					{
						return null;
					}
				}
				return this.Entity.CableGUID; 
			}
			set 
			{ 
				this.Entity.CableGUID = value; 
			}
		}

		/// <summary>
		/// Maps to Cables.CableID
		/// </summary>
		public Nullable<System.Int32> CableID
		{
			get
			{
                if (this.IncludeColumn("CableID")) return this.Entity.CableID;
                return null;
			}
			
			set
			{
                this.Entity.CableID = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CableTypeManu
		/// </summary>
		public System.String CableTypeManu
		{
			get
			{
                if (this.IncludeColumn("CableTypeManu")) return this.Entity.CableTypeManu;
                return null;
			}
			
			set
			{
                this.Entity.CableTypeManu = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CableType
		/// </summary>
		public System.String CableType
		{
			get
			{
                if (this.IncludeColumn("CableType")) return this.Entity.CableType;
                return null;
			}
			
			set
			{
                this.Entity.CableType = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CableNoPrefix
		/// </summary>
		public System.String CableNoPrefix
		{
			get
			{
                if (this.IncludeColumn("CableNoPrefix")) return this.Entity.CableNoPrefix;
                return null;
			}
			
			set
			{
                this.Entity.CableNoPrefix = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CableMask
		/// </summary>
		public System.String CableMask
		{
			get
			{
                if (this.IncludeColumn("CableMask")) return this.Entity.CableMask;
                return null;
			}
			
			set
			{
                this.Entity.CableMask = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CableNo
		/// </summary>
		public System.String CableNo
		{
			get
			{
                if (this.IncludeColumn("CableNo")) return this.Entity.CableNo;
                return null;
			}
			
			set
			{
                this.Entity.CableNo = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CableNoSuffix
		/// </summary>
		public System.String CableNoSuffix
		{
			get
			{
                if (this.IncludeColumn("CableNoSuffix")) return this.Entity.CableNoSuffix;
                return null;
			}
			
			set
			{
                this.Entity.CableNoSuffix = value;
			}
		}

		/// <summary>
		/// Maps to Cables.SRCSys
		/// </summary>
		public System.String SRCSys
		{
			get
			{
                if (this.IncludeColumn("SRCSys")) return this.Entity.SRCSys;
                return null;
			}
			
			set
			{
                this.Entity.SRCSys = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DestSys
		/// </summary>
		public System.String DestSys
		{
			get
			{
                if (this.IncludeColumn("DestSys")) return this.Entity.DestSys;
                return null;
			}
			
			set
			{
                this.Entity.DestSys = value;
			}
		}

		/// <summary>
		/// Maps to Cables.SRCPin
		/// </summary>
		public System.String SRCPin
		{
			get
			{
                if (this.IncludeColumn("SRCPin")) return this.Entity.SRCPin;
                return null;
			}
			
			set
			{
                this.Entity.SRCPin = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DestPin
		/// </summary>
		public System.String DestPin
		{
			get
			{
                if (this.IncludeColumn("DestPin")) return this.Entity.DestPin;
                return null;
			}
			
			set
			{
                this.Entity.DestPin = value;
			}
		}

		/// <summary>
		/// Maps to Cables.SRCLoc
		/// </summary>
		public System.String SRCLoc
		{
			get
			{
                if (this.IncludeColumn("SRCLoc")) return this.Entity.SRCLoc;
                return null;
			}
			
			set
			{
                this.Entity.SRCLoc = value;
			}
		}

		/// <summary>
		/// Maps to Cables.SRCEl
		/// </summary>
		public System.String SRCEl
		{
			get
			{
                if (this.IncludeColumn("SRCEl")) return this.Entity.SRCEl;
                return null;
			}
			
			set
			{
                this.Entity.SRCEl = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DestLoc
		/// </summary>
		public System.String DestLoc
		{
			get
			{
                if (this.IncludeColumn("DestLoc")) return this.Entity.DestLoc;
                return null;
			}
			
			set
			{
                this.Entity.DestLoc = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DestEl
		/// </summary>
		public System.String DestEl
		{
			get
			{
                if (this.IncludeColumn("DestEl")) return this.Entity.DestEl;
                return null;
			}
			
			set
			{
                this.Entity.DestEl = value;
			}
		}

		/// <summary>
		/// Maps to Cables.SRCConn
		/// </summary>
		public System.String SRCConn
		{
			get
			{
                if (this.IncludeColumn("SRCConn")) return this.Entity.SRCConn;
                return null;
			}
			
			set
			{
                this.Entity.SRCConn = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DestConn
		/// </summary>
		public System.String DestConn
		{
			get
			{
                if (this.IncludeColumn("DestConn")) return this.Entity.DestConn;
                return null;
			}
			
			set
			{
                this.Entity.DestConn = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Integrator
		/// </summary>
		public System.String Integrator
		{
			get
			{
                if (this.IncludeColumn("Integrator")) return this.Entity.Integrator;
                return null;
			}
			
			set
			{
                this.Entity.Integrator = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Sheet
		/// </summary>
		public System.String Sheet
		{
			get
			{
                if (this.IncludeColumn("Sheet")) return this.Entity.Sheet;
                return null;
			}
			
			set
			{
                this.Entity.Sheet = value;
			}
		}

		/// <summary>
		/// Maps to Cables.SRCAlias
		/// </summary>
		public System.String SRCAlias
		{
			get
			{
                if (this.IncludeColumn("SRCAlias")) return this.Entity.SRCAlias;
                return null;
			}
			
			set
			{
                this.Entity.SRCAlias = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DSTAlias
		/// </summary>
		public System.String DSTAlias
		{
			get
			{
                if (this.IncludeColumn("DSTAlias")) return this.Entity.DSTAlias;
                return null;
			}
			
			set
			{
                this.Entity.DSTAlias = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Available
		/// </summary>
		public Nullable<System.Boolean> Available
		{
			get
			{
                if (this.IncludeColumn("Available")) return this.Entity.Available;
                return null;
			}
			
			set
			{
                this.Entity.Available = value;
			}
		}

		/// <summary>
		/// Maps to Cables.SignalType
		/// </summary>
		public System.String SignalType
		{
			get
			{
                if (this.IncludeColumn("SignalType")) return this.Entity.SignalType;
                return null;
			}
			
			set
			{
                this.Entity.SignalType = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Length
		/// </summary>
		public Nullable<System.Double> Length
		{
			get
			{
                if (this.IncludeColumn("Length")) return this.Entity.Length;
                return null;
			}
			
			set
			{
                this.Entity.Length = value;
			}
		}

		/// <summary>
		/// Maps to Cables.ReplacedBY
		/// </summary>
		public System.String ReplacedBY
		{
			get
			{
                if (this.IncludeColumn("ReplacedBY")) return this.Entity.ReplacedBY;
                return null;
			}
			
			set
			{
                this.Entity.ReplacedBY = value;
			}
		}

		/// <summary>
		/// Maps to Cables.MultiCore
		/// </summary>
		public Nullable<System.Boolean> MultiCore
		{
			get
			{
                if (this.IncludeColumn("MultiCore")) return this.Entity.MultiCore;
                return null;
			}
			
			set
			{
                this.Entity.MultiCore = value;
			}
		}

		/// <summary>
		/// Maps to Cables.AvailableCores
		/// </summary>
		public Nullable<System.Boolean> AvailableCores
		{
			get
			{
                if (this.IncludeColumn("AvailableCores")) return this.Entity.AvailableCores;
                return null;
			}
			
			set
			{
                this.Entity.AvailableCores = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DateOriginated
		/// </summary>
		public Nullable<System.DateTime> DateOriginated
		{
			get
			{
                if (this.IncludeColumn("DateOriginated")) return this.Entity.DateOriginated;
                return null;
			}
			
			set
			{
                this.Entity.DateOriginated = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DateModified
		/// </summary>
		public Nullable<System.DateTime> DateModified
		{
			get
			{
                if (this.IncludeColumn("DateModified")) return this.Entity.DateModified;
                return null;
			}
			
			set
			{
                this.Entity.DateModified = value;
			}
		}

		/// <summary>
		/// Maps to Cables.ProjectRevision
		/// </summary>
		public System.String ProjectRevision
		{
			get
			{
                if (this.IncludeColumn("ProjectRevision")) return this.Entity.ProjectRevision;
                return null;
			}
			
			set
			{
                this.Entity.ProjectRevision = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Status
		/// </summary>
		public System.String Status
		{
			get
			{
                if (this.IncludeColumn("Status")) return this.Entity.Status;
                return null;
			}
			
			set
			{
                this.Entity.Status = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Owner
		/// </summary>
		public System.String Owner
		{
			get
			{
                if (this.IncludeColumn("Owner")) return this.Entity.Owner;
                return null;
			}
			
			set
			{
                this.Entity.Owner = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CreatedBy
		/// </summary>
		public System.String CreatedBy
		{
			get
			{
                if (this.IncludeColumn("CreatedBy")) return this.Entity.CreatedBy;
                return null;
			}
			
			set
			{
                this.Entity.CreatedBy = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User1
		/// </summary>
		public System.String User1
		{
			get
			{
                if (this.IncludeColumn("User1")) return this.Entity.User1;
                return null;
			}
			
			set
			{
                this.Entity.User1 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User2
		/// </summary>
		public System.String User2
		{
			get
			{
                if (this.IncludeColumn("User2")) return this.Entity.User2;
                return null;
			}
			
			set
			{
                this.Entity.User2 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User3
		/// </summary>
		public System.String User3
		{
			get
			{
                if (this.IncludeColumn("User3")) return this.Entity.User3;
                return null;
			}
			
			set
			{
                this.Entity.User3 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User4
		/// </summary>
		public System.String User4
		{
			get
			{
                if (this.IncludeColumn("User4")) return this.Entity.User4;
                return null;
			}
			
			set
			{
                this.Entity.User4 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.IsSDReversed
		/// </summary>
		public Nullable<System.Boolean> IsSDReversed
		{
			get
			{
                if (this.IncludeColumn("IsSDReversed")) return this.Entity.IsSDReversed;
                return null;
			}
			
			set
			{
                this.Entity.IsSDReversed = value;
			}
		}

		/// <summary>
		/// Maps to Cables.IsVirtual
		/// </summary>
		public Nullable<System.Boolean> IsVirtual
		{
			get
			{
                if (this.IncludeColumn("IsVirtual")) return this.Entity.IsVirtual;
                return null;
			}
			
			set
			{
                this.Entity.IsVirtual = value;
			}
		}

		/// <summary>
		/// Maps to Cables.IsJumper
		/// </summary>
		public Nullable<System.Boolean> IsJumper
		{
			get
			{
                if (this.IncludeColumn("IsJumper")) return this.Entity.IsJumper;
                return null;
			}
			
			set
			{
                this.Entity.IsJumper = value;
			}
		}

		/// <summary>
		/// Maps to Cables.IsHorizontal
		/// </summary>
		public Nullable<System.Boolean> IsHorizontal
		{
			get
			{
                if (this.IncludeColumn("IsHorizontal")) return this.Entity.IsHorizontal;
                return null;
			}
			
			set
			{
                this.Entity.IsHorizontal = value;
			}
		}

		/// <summary>
		/// Maps to Cables.IsRiser
		/// </summary>
		public Nullable<System.Boolean> IsRiser
		{
			get
			{
                if (this.IncludeColumn("IsRiser")) return this.Entity.IsRiser;
                return null;
			}
			
			set
			{
                this.Entity.IsRiser = value;
			}
		}

		/// <summary>
		/// Maps to Cables.IsBackbone
		/// </summary>
		public Nullable<System.Boolean> IsBackbone
		{
			get
			{
                if (this.IncludeColumn("IsBackbone")) return this.Entity.IsBackbone;
                return null;
			}
			
			set
			{
                this.Entity.IsBackbone = value;
			}
		}

		/// <summary>
		/// Maps to Cables.IsLockDelete
		/// </summary>
		public Nullable<System.Boolean> IsLockDelete
		{
			get
			{
                if (this.IncludeColumn("IsLockDelete")) return this.Entity.IsLockDelete;
                return null;
			}
			
			set
			{
                this.Entity.IsLockDelete = value;
			}
		}

		/// <summary>
		/// Maps to Cables.FiberMode
		/// </summary>
		public System.String FiberMode
		{
			get
			{
                if (this.IncludeColumn("FiberMode")) return this.Entity.FiberMode;
                return null;
			}
			
			set
			{
                this.Entity.FiberMode = value;
			}
		}

		/// <summary>
		/// Maps to Cables.NamedPath
		/// </summary>
		public System.String NamedPath
		{
			get
			{
                if (this.IncludeColumn("NamedPath")) return this.Entity.NamedPath;
                return null;
			}
			
			set
			{
                this.Entity.NamedPath = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CktNo
		/// </summary>
		public System.String CktNo
		{
			get
			{
                if (this.IncludeColumn("CktNo")) return this.Entity.CktNo;
                return null;
			}
			
			set
			{
                this.Entity.CktNo = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CktStrandNumber
		/// </summary>
		public Nullable<System.Int32> CktStrandNumber
		{
			get
			{
                if (this.IncludeColumn("CktStrandNumber")) return this.Entity.CktStrandNumber;
                return null;
			}
			
			set
			{
                this.Entity.CktStrandNumber = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CktOrdinal
		/// </summary>
		public Nullable<System.Int32> CktOrdinal
		{
			get
			{
                if (this.IncludeColumn("CktOrdinal")) return this.Entity.CktOrdinal;
                return null;
			}
			
			set
			{
                this.Entity.CktOrdinal = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CktSrc
		/// </summary>
		public System.String CktSrc
		{
			get
			{
                if (this.IncludeColumn("CktSrc")) return this.Entity.CktSrc;
                return null;
			}
			
			set
			{
                this.Entity.CktSrc = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CktDst
		/// </summary>
		public System.String CktDst
		{
			get
			{
                if (this.IncludeColumn("CktDst")) return this.Entity.CktDst;
                return null;
			}
			
			set
			{
                this.Entity.CktDst = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CktID
		/// </summary>
		public Nullable<System.Guid> CktID
		{
			get
			{
                if (this.IncludeColumn("CktID")) return this.Entity.CktID;
                return null;
			}
			
			set
			{
                this.Entity.CktID = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CreatedOn
		/// </summary>
		public Nullable<System.DateTime> CreatedOn
		{
			get
			{
                if (this.IncludeColumn("CreatedOn")) return this.Entity.CreatedOn;
                return null;
			}
			
			set
			{
                this.Entity.CreatedOn = value;
			}
		}

		/// <summary>
		/// Maps to Cables.ModifiedOn
		/// </summary>
		public Nullable<System.DateTime> ModifiedOn
		{
			get
			{
                if (this.IncludeColumn("ModifiedOn")) return this.Entity.ModifiedOn;
                return null;
			}
			
			set
			{
                this.Entity.ModifiedOn = value;
			}
		}

		/// <summary>
		/// Maps to Cables.RepGUID
		/// </summary>
		public Nullable<System.Guid> RepGUID
		{
			get
			{
                if (this.IncludeColumn("RepGUID")) return this.Entity.RepGUID;
                return null;
			}
			
			set
			{
                this.Entity.RepGUID = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User5
		/// </summary>
		public System.String User5
		{
			get
			{
                if (this.IncludeColumn("User5")) return this.Entity.User5;
                return null;
			}
			
			set
			{
                this.Entity.User5 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User6
		/// </summary>
		public System.String User6
		{
			get
			{
                if (this.IncludeColumn("User6")) return this.Entity.User6;
                return null;
			}
			
			set
			{
                this.Entity.User6 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User7
		/// </summary>
		public System.String User7
		{
			get
			{
                if (this.IncludeColumn("User7")) return this.Entity.User7;
                return null;
			}
			
			set
			{
                this.Entity.User7 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User8
		/// </summary>
		public System.String User8
		{
			get
			{
                if (this.IncludeColumn("User8")) return this.Entity.User8;
                return null;
			}
			
			set
			{
                this.Entity.User8 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User9
		/// </summary>
		public System.String User9
		{
			get
			{
                if (this.IncludeColumn("User9")) return this.Entity.User9;
                return null;
			}
			
			set
			{
                this.Entity.User9 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User10
		/// </summary>
		public System.String User10
		{
			get
			{
                if (this.IncludeColumn("User10")) return this.Entity.User10;
                return null;
			}
			
			set
			{
                this.Entity.User10 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User11
		/// </summary>
		public System.String User11
		{
			get
			{
                if (this.IncludeColumn("User11")) return this.Entity.User11;
                return null;
			}
			
			set
			{
                this.Entity.User11 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.User12
		/// </summary>
		public System.String User12
		{
			get
			{
                if (this.IncludeColumn("User12")) return this.Entity.User12;
                return null;
			}
			
			set
			{
                this.Entity.User12 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt1
		/// </summary>
		public Nullable<System.Int32> UserInt1
		{
			get
			{
                if (this.IncludeColumn("UserInt1")) return this.Entity.UserInt1;
                return null;
			}
			
			set
			{
                this.Entity.UserInt1 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt2
		/// </summary>
		public Nullable<System.Int32> UserInt2
		{
			get
			{
                if (this.IncludeColumn("UserInt2")) return this.Entity.UserInt2;
                return null;
			}
			
			set
			{
                this.Entity.UserInt2 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt3
		/// </summary>
		public Nullable<System.Int32> UserInt3
		{
			get
			{
                if (this.IncludeColumn("UserInt3")) return this.Entity.UserInt3;
                return null;
			}
			
			set
			{
                this.Entity.UserInt3 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt4
		/// </summary>
		public Nullable<System.Int32> UserInt4
		{
			get
			{
                if (this.IncludeColumn("UserInt4")) return this.Entity.UserInt4;
                return null;
			}
			
			set
			{
                this.Entity.UserInt4 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt5
		/// </summary>
		public Nullable<System.Int32> UserInt5
		{
			get
			{
                if (this.IncludeColumn("UserInt5")) return this.Entity.UserInt5;
                return null;
			}
			
			set
			{
                this.Entity.UserInt5 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt6
		/// </summary>
		public Nullable<System.Int32> UserInt6
		{
			get
			{
                if (this.IncludeColumn("UserInt6")) return this.Entity.UserInt6;
                return null;
			}
			
			set
			{
                this.Entity.UserInt6 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt7
		/// </summary>
		public Nullable<System.Int32> UserInt7
		{
			get
			{
                if (this.IncludeColumn("UserInt7")) return this.Entity.UserInt7;
                return null;
			}
			
			set
			{
                this.Entity.UserInt7 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt8
		/// </summary>
		public Nullable<System.Int32> UserInt8
		{
			get
			{
                if (this.IncludeColumn("UserInt8")) return this.Entity.UserInt8;
                return null;
			}
			
			set
			{
                this.Entity.UserInt8 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt9
		/// </summary>
		public Nullable<System.Int32> UserInt9
		{
			get
			{
                if (this.IncludeColumn("UserInt9")) return this.Entity.UserInt9;
                return null;
			}
			
			set
			{
                this.Entity.UserInt9 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt10
		/// </summary>
		public Nullable<System.Int32> UserInt10
		{
			get
			{
                if (this.IncludeColumn("UserInt10")) return this.Entity.UserInt10;
                return null;
			}
			
			set
			{
                this.Entity.UserInt10 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt11
		/// </summary>
		public Nullable<System.Int32> UserInt11
		{
			get
			{
                if (this.IncludeColumn("UserInt11")) return this.Entity.UserInt11;
                return null;
			}
			
			set
			{
                this.Entity.UserInt11 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserInt12
		/// </summary>
		public Nullable<System.Int32> UserInt12
		{
			get
			{
                if (this.IncludeColumn("UserInt12")) return this.Entity.UserInt12;
                return null;
			}
			
			set
			{
                this.Entity.UserInt12 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool1
		/// </summary>
		public Nullable<System.Boolean> UserBool1
		{
			get
			{
                if (this.IncludeColumn("UserBool1")) return this.Entity.UserBool1;
                return null;
			}
			
			set
			{
                this.Entity.UserBool1 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool2
		/// </summary>
		public Nullable<System.Boolean> UserBool2
		{
			get
			{
                if (this.IncludeColumn("UserBool2")) return this.Entity.UserBool2;
                return null;
			}
			
			set
			{
                this.Entity.UserBool2 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool3
		/// </summary>
		public Nullable<System.Boolean> UserBool3
		{
			get
			{
                if (this.IncludeColumn("UserBool3")) return this.Entity.UserBool3;
                return null;
			}
			
			set
			{
                this.Entity.UserBool3 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool4
		/// </summary>
		public Nullable<System.Boolean> UserBool4
		{
			get
			{
                if (this.IncludeColumn("UserBool4")) return this.Entity.UserBool4;
                return null;
			}
			
			set
			{
                this.Entity.UserBool4 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool5
		/// </summary>
		public Nullable<System.Boolean> UserBool5
		{
			get
			{
                if (this.IncludeColumn("UserBool5")) return this.Entity.UserBool5;
                return null;
			}
			
			set
			{
                this.Entity.UserBool5 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool6
		/// </summary>
		public Nullable<System.Boolean> UserBool6
		{
			get
			{
                if (this.IncludeColumn("UserBool6")) return this.Entity.UserBool6;
                return null;
			}
			
			set
			{
                this.Entity.UserBool6 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool7
		/// </summary>
		public Nullable<System.Boolean> UserBool7
		{
			get
			{
                if (this.IncludeColumn("UserBool7")) return this.Entity.UserBool7;
                return null;
			}
			
			set
			{
                this.Entity.UserBool7 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool8
		/// </summary>
		public Nullable<System.Boolean> UserBool8
		{
			get
			{
                if (this.IncludeColumn("UserBool8")) return this.Entity.UserBool8;
                return null;
			}
			
			set
			{
                this.Entity.UserBool8 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool9
		/// </summary>
		public Nullable<System.Boolean> UserBool9
		{
			get
			{
                if (this.IncludeColumn("UserBool9")) return this.Entity.UserBool9;
                return null;
			}
			
			set
			{
                this.Entity.UserBool9 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool10
		/// </summary>
		public Nullable<System.Boolean> UserBool10
		{
			get
			{
                if (this.IncludeColumn("UserBool10")) return this.Entity.UserBool10;
                return null;
			}
			
			set
			{
                this.Entity.UserBool10 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool11
		/// </summary>
		public Nullable<System.Boolean> UserBool11
		{
			get
			{
                if (this.IncludeColumn("UserBool11")) return this.Entity.UserBool11;
                return null;
			}
			
			set
			{
                this.Entity.UserBool11 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.UserBool12
		/// </summary>
		public Nullable<System.Boolean> UserBool12
		{
			get
			{
                if (this.IncludeColumn("UserBool12")) return this.Entity.UserBool12;
                return null;
			}
			
			set
			{
                this.Entity.UserBool12 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.CoreNumber
		/// </summary>
		public Nullable<System.Int32> CoreNumber
		{
			get
			{
                if (this.IncludeColumn("CoreNumber")) return this.Entity.CoreNumber;
                return null;
			}
			
			set
			{
                this.Entity.CoreNumber = value;
			}
		}

		/// <summary>
		/// Maps to Cables.SRCdB
		/// </summary>
		public System.String SRCdB
		{
			get
			{
                if (this.IncludeColumn("SRCdB")) return this.Entity.SRCdB;
                return null;
			}
			
			set
			{
                this.Entity.SRCdB = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DSTdB
		/// </summary>
		public System.String DSTdB
		{
			get
			{
                if (this.IncludeColumn("DSTdB")) return this.Entity.DSTdB;
                return null;
			}
			
			set
			{
                this.Entity.DSTdB = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Deleted
		/// </summary>
		public Nullable<System.Boolean> Deleted
		{
			get
			{
                if (this.IncludeColumn("Deleted")) return this.Entity.Deleted;
                return null;
			}
			
			set
			{
                this.Entity.Deleted = value;
			}
		}

		/// <summary>
		/// Maps to Cables.ModifiedBy
		/// </summary>
		public System.String ModifiedBy
		{
			get
			{
                if (this.IncludeColumn("ModifiedBy")) return this.Entity.ModifiedBy;
                return null;
			}
			
			set
			{
                this.Entity.ModifiedBy = value;
			}
		}

		/// <summary>
		/// Maps to Cables.EndOfLife
		/// </summary>
		public Nullable<System.Boolean> EndOfLife
		{
			get
			{
                if (this.IncludeColumn("EndOfLife")) return this.Entity.EndOfLife;
                return null;
			}
			
			set
			{
                this.Entity.EndOfLife = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Narrative
		/// </summary>
		public System.String Narrative
		{
			get
			{
                if (this.IncludeColumn("Narrative")) return this.Entity.Narrative;
                return null;
			}
			
			set
			{
                this.Entity.Narrative = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Vendor1
		/// </summary>
		public System.String Vendor1
		{
			get
			{
                if (this.IncludeColumn("Vendor1")) return this.Entity.Vendor1;
                return null;
			}
			
			set
			{
                this.Entity.Vendor1 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.Vendor2
		/// </summary>
		public System.String Vendor2
		{
			get
			{
                if (this.IncludeColumn("Vendor2")) return this.Entity.Vendor2;
                return null;
			}
			
			set
			{
                this.Entity.Vendor2 = value;
			}
		}

		/// <summary>
		/// Maps to Cables.IsBlindPatch
		/// </summary>
		public Nullable<System.Boolean> IsBlindPatch
		{
			get
			{
                if (this.IncludeColumn("IsBlindPatch")) return this.Entity.IsBlindPatch;
                return null;
			}
			
			set
			{
                this.Entity.IsBlindPatch = value;
			}
		}

		/// <summary>
		/// Maps to Cables.DestSheet
		/// </summary>
		public System.String DestSheet
		{
			get
			{
                if (this.IncludeColumn("DestSheet")) return this.Entity.DestSheet;
                return null;
			}
			
			set
			{
                this.Entity.DestSheet = value;
			}
		}

		/// <summary>
		/// Gets the base entity row state for use in proxy stub consumers.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}

		/// <summary>
		/// Gets the base entity modified columns collection for use in proxy stub consumers.
		/// </summary>
		public System.Collections.Generic.List<string> ModifiedColumns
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
		/// Persistence of extra columns requires special handling since you can't assume any column will come back during serialization
		/// thus we can only work with the actual list of extra columns present at the time hence this explicit property.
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
		/// Serialization of extra columns requires special handling since you can't assume any column will come back during serialization
		/// thus we can only work with the actual list of extra columns present at the time hence this explicit property.
		/// </summary>
		[System.Xml.Serialization.XmlArray("_x_ExtraColumns")]
		[System.Xml.Serialization.XmlArrayItem("_x_ExtraColumns", typeof(System.Collections.DictionaryEntry))]
		public System.Collections.DictionaryEntry[] _x_ExtraColumns
		{
			get
			{

				System.Collections.Generic.Dictionary<string, object> selColumns = Entity.GetExtraColumns();
				System.Collections.DictionaryEntry[] customKeys = new System.Collections.DictionaryEntry[selColumns.Count];

				int ctr = 0;
				foreach (System.Collections.Generic.KeyValuePair<string, object> kvp in selColumns)
				{
					System.Collections.DictionaryEntry c = new System.Collections.DictionaryEntry();
					c.Key = kvp.Key;
					c.Value = kvp.Value;

					customKeys[ctr] = c;
					ctr++;
				}
				return customKeys;
			}
			set
			{
				System.Collections.Generic.Dictionary<string, object> selColumns = new System.Collections.Generic.Dictionary<string, object>();
				for (int i = 0; i < value.Length; i++)
				{ 
					selColumns.Add((string)value[i].Key, value[i].Value);
				}
				Entity.SetExtraColumns(selColumns);
			}
		}		
				
		/// <summary>
		/// Gets the base entity for use in proxy stub consumers.
		/// </summary>
		[XmlIgnore]
		public Cables Entity
		{
			get
			{
				if (this.entity == null)
				{
					this.theEntity = this.entity = new Cables();
				}

				return this.entity;
			}
			set
			{
				this.theEntity = this.entity = value; 
			}
		}
		
		/// <summary>
        /// Gets or sets the entity's RowState.  Useful when utilizing dirty rows only when transmitting collections.
        /// Row states can be temporarily changed and then reverted to their original states to influence the 
        /// serialization of collections of ProxyStub objects.
        /// Entity.AcceptChanges() is called to finalize a row state when the RowState is set.
		/// </summary>
        /// <remarks>
        /// Since proxy stub objects have only a subset of the entity's full capabilities, you can't just
        /// call item.Entity.AcceptChanges() anymore.
        /// </remarks>
        ///<value>This is a string so Xml serialization is clean and easy to follow.</value>
        protected string TheRowState
        {
            get
            {
                return this.theEntity.es.RowState.ToString();
            }
            set
            {
                switch (value)
                {
                    case "Added":
                    case "Deleted":
                    case "Modified":
                        {
                            this.theEntity.AcceptChanges();

                            if (value == "Added")
                            {
                                this.theEntity.es.RowState = esDataRowState.Added;
                            }
                            else if (value == "Modified")
                            {
                                this.theEntity.es.RowState = esDataRowState.Modified;
                            }
                            else if (value == "Deleted")
                            {
                                this.theEntity.MarkAsDeleted();
                            }
                            break;
                        }

                    case "Unchanged":
                        {
                            this.theEntity.AcceptChanges();
                            break;
                        }
                }
            }
        }
        
		#endregion
				
		#region ProxyStub Helper Functions
		
		/// <summary>
        /// Determines whether to include the specified column in the proxy stub.  Used in 
        /// conjunction with export dirty rows only flag to fine tune what data gets persisted
        /// across where wires.
		/// </summary>
		/// <param name="columnName">The string value of the orginal entities column name</param>
		/// <returns>True if the column should be included in the result set or False if it should not.</returns>
        protected bool IncludeColumn(string columnName)
        {
            bool returnValue = false;

            if (dirtyColumnsOnly)
            {
                if (this.theEntity.es.ModifiedColumns != null &&
                    this.theEntity.es.ModifiedColumns.Contains(columnName))
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            else
            {
                if (this.theEntity.es.IsDeleted)
                {
                    returnValue = false;
                }
                else
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }
        		
		#endregion
		
	}
}
