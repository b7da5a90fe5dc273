/*
 * Exposes one Circuits entity through public read/write properties so that it can be serialized as
 * XML or binary data, and turns it back into an entity on the receiving side. The entity is held
 * twice, in entity typed as Circuits and in theEntity typed as esEntity, and every constructor and
 * the Entity setter assign both together. Column getters ask IncludeColumn whether to return the
 * value or null, based on dirtyColumnsOnly, the entity's ModifiedColumns list and its deleted
 * flag, while setters always write through. Row state travels as a string through esRowState, and
 * extra columns travel as a DictionaryEntry array through _x_ExtraColumns.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[XmlType(TypeName="CircuitsProxyStub")]
	public class CircuitsProxyStub
	{
		#region Static Constructor
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// XmlSerializer calls a parameterless constructor, and this one creates an empty Circuits
		/// so each property setter has an entity to write into.
		/// </summary>
		public CircuitsProxyStub()
		{			
			this.theEntity = this.entity = new Circuits();
		}
		
		/// <summary>
		/// Wraps the given entity by reference and leaves dirtyColumnsOnly false, so getters return
		/// every column unless the entity is deleted.
		/// </summary>
		public CircuitsProxyStub(Circuits obj)
		{
			this.theEntity = this.entity = obj;
		}
				
		/// <summary>
		/// With dirtyColumnsOnly true, getters return only the columns named in the entity's
		/// ModifiedColumns and return null for the rest.
		/// </summary>
		public CircuitsProxyStub(Circuits obj, bool dirtyColumnsOnly)
		{
			this.theEntity = this.entity = obj;
			this.dirtyColumnsOnly = dirtyColumnsOnly;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Goes through Entity, so a stub whose entity field is null converts to a new empty
		/// Circuits rather than to null.
		/// </summary>
		public static implicit operator Circuits(CircuitsProxyStub entity)
		{
			return entity.Entity;
		}
		
		public Type GetEntityType()
		{
			return typeof(Circuits);			
		}
		
		#endregion

		#region Public Properties
		/// <summary>
		/// Public for direct access but excluded from both serializers, so the entity's data is
		/// written out only through the properties below.
		/// </summary>
		[CLSCompliant(false)]
		[NonSerialized, XmlIgnore]
		public Circuits entity;

		#region CktGUID
		public System.Guid? CktGUID
		{
			get
			{
			    // CktGUID is not gated by IncludeColumn, so it is returned in every mode; for a
			    // deleted entity the getter reads the value recorded before deletion through
			    // GetOriginalColumnValue.
			    if (Entity.es.IsDeleted)
			    {
			        return (System.Guid?)Entity.GetOriginalColumnValue(CircuitsMetadata.ColumnNames.CktGUID);
			    }
				return Entity.CktGUID;
			}
			set { Entity.CktGUID = value;}
		}
		#endregion
		
		#region CktNO
		public System.String CktNO
		{
			get
			{  
				// This gate is shared by every column property below: when IncludeColumn says no,
				// the getter returns null in place of the real value, whereas the setter writes to
				// the entity in every case.
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktNO))
					return Entity.CktNO;
				else
					return null;
			}
			set {  Entity.CktNO = value;}
		}
		#endregion
		
		#region CktSrc
		public System.String CktSrc
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktSrc))
					return Entity.CktSrc;
				else
					return null;
			}
			set {  Entity.CktSrc = value;}
		}
		#endregion
		
		#region CktSrcPort
		public System.String CktSrcPort
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktSrcPort))
					return Entity.CktSrcPort;
				else
					return null;
			}
			set {  Entity.CktSrcPort = value;}
		}
		#endregion
		
		#region CktDst
		public System.String CktDst
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktDst))
					return Entity.CktDst;
				else
					return null;
			}
			set {  Entity.CktDst = value;}
		}
		#endregion
		
		#region CktDstPort
		public System.String CktDstPort
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktDstPort))
					return Entity.CktDstPort;
				else
					return null;
			}
			set {  Entity.CktDstPort = value;}
		}
		#endregion
		
		#region CktDescription
		public System.String CktDescription
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktDescription))
					return Entity.CktDescription;
				else
					return null;
			}
			set {  Entity.CktDescription = value;}
		}
		#endregion
		
		#region CktStrandCount
		public System.String CktStrandCount
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktStrandCount))
					return Entity.CktStrandCount;
				else
					return null;
			}
			set {  Entity.CktStrandCount = value;}
		}
		#endregion
		
		#region IPAddress
		public System.String IPAddress
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.IPAddress))
					return Entity.IPAddress;
				else
					return null;
			}
			set {  Entity.IPAddress = value;}
		}
		#endregion
		
		#region SubNetMask
		public System.String SubNetMask
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.SubNetMask))
					return Entity.SubNetMask;
				else
					return null;
			}
			set {  Entity.SubNetMask = value;}
		}
		#endregion
		
		#region CktSrcLocation
		public System.String CktSrcLocation
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktSrcLocation))
					return Entity.CktSrcLocation;
				else
					return null;
			}
			set {  Entity.CktSrcLocation = value;}
		}
		#endregion
		
		#region CktDstLocation
		public System.String CktDstLocation
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CktDstLocation))
					return Entity.CktDstLocation;
				else
					return null;
			}
			set {  Entity.CktDstLocation = value;}
		}
		#endregion
		
		#region Owner
		public System.String Owner
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.Owner))
					return Entity.Owner;
				else
					return null;
			}
			set {  Entity.Owner = value;}
		}
		#endregion
		
		#region Status
		public System.String Status
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.Status))
					return Entity.Status;
				else
					return null;
			}
			set {  Entity.Status = value;}
		}
		#endregion
		
		#region User1
		public System.String User1
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User1))
					return Entity.User1;
				else
					return null;
			}
			set {  Entity.User1 = value;}
		}
		#endregion
		
		#region User2
		public System.String User2
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User2))
					return Entity.User2;
				else
					return null;
			}
			set {  Entity.User2 = value;}
		}
		#endregion
		
		#region User3
		public System.String User3
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User3))
					return Entity.User3;
				else
					return null;
			}
			set {  Entity.User3 = value;}
		}
		#endregion
		
		#region User4
		public System.String User4
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User4))
					return Entity.User4;
				else
					return null;
			}
			set {  Entity.User4 = value;}
		}
		#endregion
		
		#region InServiceDate
		public System.DateTime? InServiceDate
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.InServiceDate))
					return Entity.InServiceDate;
				else
					return null;
			}
			set {  Entity.InServiceDate = value;}
		}
		#endregion
		
		#region CreatedOn
		public System.DateTime? CreatedOn
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.CreatedOn))
					return Entity.CreatedOn;
				else
					return null;
			}
			set {  Entity.CreatedOn = value;}
		}
		#endregion
		
		#region ModifiedOn
		public System.DateTime? ModifiedOn
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.ModifiedOn))
					return Entity.ModifiedOn;
				else
					return null;
			}
			set {  Entity.ModifiedOn = value;}
		}
		#endregion
		
		#region RepGUID
		public System.Guid? RepGUID
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.RepGUID))
					return Entity.RepGUID;
				else
					return null;
			}
			set {  Entity.RepGUID = value;}
		}
		#endregion
		
		#region User5
		public System.String User5
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User5))
					return Entity.User5;
				else
					return null;
			}
			set {  Entity.User5 = value;}
		}
		#endregion
		
		#region User6
		public System.String User6
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User6))
					return Entity.User6;
				else
					return null;
			}
			set {  Entity.User6 = value;}
		}
		#endregion
		
		#region User7
		public System.String User7
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User7))
					return Entity.User7;
				else
					return null;
			}
			set {  Entity.User7 = value;}
		}
		#endregion
		
		#region User8
		public System.String User8
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User8))
					return Entity.User8;
				else
					return null;
			}
			set {  Entity.User8 = value;}
		}
		#endregion
		
		#region User9
		public System.String User9
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User9))
					return Entity.User9;
				else
					return null;
			}
			set {  Entity.User9 = value;}
		}
		#endregion
		
		#region User10
		public System.String User10
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User10))
					return Entity.User10;
				else
					return null;
			}
			set {  Entity.User10 = value;}
		}
		#endregion
		
		#region User11
		public System.String User11
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User11))
					return Entity.User11;
				else
					return null;
			}
			set {  Entity.User11 = value;}
		}
		#endregion
		
		#region User12
		public System.String User12
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.User12))
					return Entity.User12;
				else
					return null;
			}
			set {  Entity.User12 = value;}
		}
		#endregion
		
		#region UserInt1
		public System.Int32? UserInt1
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt1))
					return Entity.UserInt1;
				else
					return null;
			}
			set {  Entity.UserInt1 = value;}
		}
		#endregion
		
		#region UserInt2
		public System.Int32? UserInt2
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt2))
					return Entity.UserInt2;
				else
					return null;
			}
			set {  Entity.UserInt2 = value;}
		}
		#endregion
		
		#region UserInt3
		public System.Int32? UserInt3
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt3))
					return Entity.UserInt3;
				else
					return null;
			}
			set {  Entity.UserInt3 = value;}
		}
		#endregion
		
		#region UserInt4
		public System.Int32? UserInt4
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt4))
					return Entity.UserInt4;
				else
					return null;
			}
			set {  Entity.UserInt4 = value;}
		}
		#endregion
		
		#region UserInt5
		public System.Int32? UserInt5
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt5))
					return Entity.UserInt5;
				else
					return null;
			}
			set {  Entity.UserInt5 = value;}
		}
		#endregion
		
		#region UserInt6
		public System.Int32? UserInt6
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt6))
					return Entity.UserInt6;
				else
					return null;
			}
			set {  Entity.UserInt6 = value;}
		}
		#endregion
		
		#region UserInt7
		public System.Int32? UserInt7
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt7))
					return Entity.UserInt7;
				else
					return null;
			}
			set {  Entity.UserInt7 = value;}
		}
		#endregion
		
		#region UserInt8
		public System.Int32? UserInt8
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt8))
					return Entity.UserInt8;
				else
					return null;
			}
			set {  Entity.UserInt8 = value;}
		}
		#endregion
		
		#region UserInt9
		public System.Int32? UserInt9
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt9))
					return Entity.UserInt9;
				else
					return null;
			}
			set {  Entity.UserInt9 = value;}
		}
		#endregion
		
		#region UserInt10
		public System.Int32? UserInt10
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt10))
					return Entity.UserInt10;
				else
					return null;
			}
			set {  Entity.UserInt10 = value;}
		}
		#endregion
		
		#region UserInt11
		public System.Int32? UserInt11
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt11))
					return Entity.UserInt11;
				else
					return null;
			}
			set {  Entity.UserInt11 = value;}
		}
		#endregion
		
		#region UserInt12
		public System.Int32? UserInt12
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserInt12))
					return Entity.UserInt12;
				else
					return null;
			}
			set {  Entity.UserInt12 = value;}
		}
		#endregion
		
		#region UserBool1
		public System.Boolean? UserBool1
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool1))
					return Entity.UserBool1;
				else
					return null;
			}
			set {  Entity.UserBool1 = value;}
		}
		#endregion
		
		#region UserBool2
		public System.Boolean? UserBool2
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool2))
					return Entity.UserBool2;
				else
					return null;
			}
			set {  Entity.UserBool2 = value;}
		}
		#endregion
		
		#region UserBool3
		public System.Boolean? UserBool3
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool3))
					return Entity.UserBool3;
				else
					return null;
			}
			set {  Entity.UserBool3 = value;}
		}
		#endregion
		
		#region UserBool4
		public System.Boolean? UserBool4
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool4))
					return Entity.UserBool4;
				else
					return null;
			}
			set {  Entity.UserBool4 = value;}
		}
		#endregion
		
		#region UserBool5
		public System.Boolean? UserBool5
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool5))
					return Entity.UserBool5;
				else
					return null;
			}
			set {  Entity.UserBool5 = value;}
		}
		#endregion
		
		#region UserBool6
		public System.Boolean? UserBool6
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool6))
					return Entity.UserBool6;
				else
					return null;
			}
			set {  Entity.UserBool6 = value;}
		}
		#endregion
		
		#region UserBool7
		public System.Boolean? UserBool7
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool7))
					return Entity.UserBool7;
				else
					return null;
			}
			set {  Entity.UserBool7 = value;}
		}
		#endregion
		
		#region UserBool8
		public System.Boolean? UserBool8
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool8))
					return Entity.UserBool8;
				else
					return null;
			}
			set {  Entity.UserBool8 = value;}
		}
		#endregion
		
		#region UserBool9
		public System.Boolean? UserBool9
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool9))
					return Entity.UserBool9;
				else
					return null;
			}
			set {  Entity.UserBool9 = value;}
		}
		#endregion
		
		#region UserBool10
		public System.Boolean? UserBool10
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool10))
					return Entity.UserBool10;
				else
					return null;
			}
			set {  Entity.UserBool10 = value;}
		}
		#endregion
		
		#region UserBool11
		public System.Boolean? UserBool11
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool11))
					return Entity.UserBool11;
				else
					return null;
			}
			set {  Entity.UserBool11 = value;}
		}
		#endregion
		
		#region UserBool12
		public System.Boolean? UserBool12
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.UserBool12))
					return Entity.UserBool12;
				else
					return null;
			}
			set {  Entity.UserBool12 = value;}
		}
		#endregion
		
		#region DesignedBy
		public System.String DesignedBy
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.DesignedBy))
					return Entity.DesignedBy;
				else
					return null;
			}
			set {  Entity.DesignedBy = value;}
		}
		#endregion
		
		#region ApprovedBy
		public System.String ApprovedBy
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.ApprovedBy))
					return Entity.ApprovedBy;
				else
					return null;
			}
			set {  Entity.ApprovedBy = value;}
		}
		#endregion
		
		#region ITSystem
		public System.String ITSystem
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.ITSystem))
					return Entity.ITSystem;
				else
					return null;
			}
			set {  Entity.ITSystem = value;}
		}
		#endregion
		
		#region EnteredBy
		public System.String EnteredBy
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.EnteredBy))
					return Entity.EnteredBy;
				else
					return null;
			}
			set {  Entity.EnteredBy = value;}
		}
		#endregion
		
		#region EnteredDate
		public System.DateTime? EnteredDate
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.EnteredDate))
					return Entity.EnteredDate;
				else
					return null;
			}
			set {  Entity.EnteredDate = value;}
		}
		#endregion
		
		#region Narrative
		public System.String Narrative
		{
			get
			{  
				if(this.IncludeColumn(CircuitsMetadata.ColumnNames.Narrative))
					return Entity.Narrative;
				else
					return null;
			}
			set {  Entity.Narrative = value;}
		}
		#endregion
		
		#region esRowState
		/// <summary>
		/// Public string wrapper over the protected TheRowState, so row state is read as text when
		/// serializing and re-applied when the property is set.
		/// </summary>
		public string esRowState
		{
			get { return this.TheRowState; }
			set { this.TheRowState = value; }
		}
		#endregion
		
		/// <summary>
		/// The getter hands back the entity's own list, so editing it changes the entity. The
		/// setter appends with AddRange rather than replacing, so an existing list [CktNO] assigned
		/// [Status] becomes [CktNO, Status].
		/// </summary>
		public List<String> ModifiedColumns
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
		/// Hidden from XML because XmlSerializer cannot serialize a Dictionary; _x_ExtraColumns
		/// carries the same data in an XML-friendly shape.
		/// </summary>
		[XmlIgnore]		
		public Dictionary<string, object> esExtraColumns
		{
			get 
			{ 
				return this.Entity.GetExtraColumns(); 
			}
			set 
			{ 
				this.Entity.SetExtraColumns(value); 
			}
		}		
		
		/// <summary>
		/// Flattens the entity's extra columns into an array of DictionaryEntry on read, and
		/// rebuilds a dictionary from such an array on write.
		/// </summary>
		[XmlArray("_x_ExtraColumns")]
		[XmlArrayItem("_x_ExtraColumns", typeof(DictionaryEntry))]
		public DictionaryEntry[] _x_ExtraColumns
		{
            get
            {
				Dictionary<string, object> _extraCols = this.Entity.GetExtraColumns();
				// The array is sized to the dictionary's count and filled in enumeration order, so
				// extra columns {A:1, B:2} become the two entries (A,1) and (B,2), and no extra
				// columns gives an empty array.
				DictionaryEntry[] list = new DictionaryEntry[_extraCols.Count];
				int i = 0;
				foreach(KeyValuePair<string, object> keyValue in _extraCols)
				{
					DictionaryEntry entry = new System.Collections.DictionaryEntry();
					entry.Key = keyValue.Key;
					entry.Value = keyValue.Value;
					list[i] = entry;
					i++;
				}                
                return list;
            }
            set
            {
				Dictionary<string, object> _extraCols = new Dictionary<string, object>();
                for (int i = 0; i < value.Length; i++ )
                {
					// Each key must be a string or the cast throws, and a repeated key makes
					// Dictionary.Add throw, so the array must hold distinct string keys.
					_extraCols.Add((string)((DictionaryEntry)value[i]).Key, ((DictionaryEntry)value[i]).Value);
				}
				// The entity receives the dictionary in one call only after every entry has been
				// added, so an entry that throws above leaves the entity's extra columns untouched
				// by this setter.
				this.Entity.SetExtraColumns(_extraCols);
            }
		}

		[XmlIgnore]		
		public Circuits Entity
		{
			get
			{
				// Creates an empty Circuits on first access when none is held and keeps theEntity
				// in step with it, so this getter never returns null, even after Entity was set to
				// null.
				if (this.entity == null)
				{
					this.theEntity = this.entity = new Circuits();
				}
				return this.entity;
			}
			
			set { this.theEntity = this.entity = value; }
		}
		#endregion

		#region Protected Properties
		protected string TheRowState
		{
			get
			{
				// Yields the enum member's name, for example "Modified", which is the same text
				// that the setter's switch recognizes.
				return this.theEntity.es.RowState.ToString();
			}
			
			set
			{
				// Each recognized value first calls AcceptChanges and then applies its state:
				// "Added" and "Modified" set RowState directly, "Deleted" calls MarkAsDeleted, and
				// "Unchanged" stops after AcceptChanges. Any other string, including null, matches
				// no case and leaves the entity as it is.
				switch(value)
				{
					case "Unchanged":
						this.theEntity.AcceptChanges();
					break;
						
					case "Added":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
					break;
						
					case "Modified":
						this.theEntity.AcceptChanges();
						this.theEntity.es.RowState = EntitySpaces.Interfaces.esDataRowState.Modified;
					break;
						
					case "Deleted":
						this.theEntity.AcceptChanges();
						this.theEntity.MarkAsDeleted();
					break;
				}						
			}
		}
		#endregion
		
		#region Protected Internal Methods
		
		/// <summary>
		/// Two modes decide the result. With dirtyColumnsOnly true, a column is included only if
		/// ModifiedColumns names it, whether or not the entity is deleted; for example, with
		/// [CktNO] listed, CktNO returns its value and CktSrc returns null. With dirtyColumnsOnly
		/// false, every column is included unless the entity is deleted.
		/// </summary>
		protected bool IncludeColumn(string columnName)
		{
			bool include = false;
			if (this.dirtyColumnsOnly)
			{
				// A null ModifiedColumns list counts as having no modified columns, so every gated
				// getter returns null.
				if (this.theEntity.es.ModifiedColumns != null && this.theEntity.es.ModifiedColumns.Contains(columnName))
				{
					include = true;
				}
			}
			else
			{
				// For a deleted entity in full-column mode, every gated getter returns null and
				// only CktGUID still carries a value.
				if (!this.theEntity.es.IsDeleted) include = true;
			}
			return include;
		}
		#endregion

		#region Protected Members
		/// <summary>
		/// The same object as entity, seen as esEntity; it is always assigned in the same statement
		/// as entity.
		/// </summary>
		[CLSCompliant(false)]
		[NonSerialized, XmlIgnore]
		protected esEntity theEntity;
		/// <summary>
		/// Not serialized, so a stub created by deserialization has this false and its getters
		/// include every column unless the entity is deleted.
		/// </summary>
		[NonSerialized, XmlIgnore]
		protected bool dirtyColumnsOnly;
		#endregion
	}
}
