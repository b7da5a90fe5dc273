/*
 * Abstract base for building queries over the same thirteen columns. Each column property returns
 * a fresh esQueryItem tagged with the column name and its system type. Callers combine these into
 * conditions such as query.CableID == id. QueryItemFromName lets the base resolve a column from
 * its name, and Meta supplies the shared column metadata.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esSysnamesCablesSysnamesQuery : QueryBase
	{
		/// <summary>
		/// A new item is built on every access, so two reads of the same property give distinct
		/// objects bound to this query.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem SysCabSysGUID
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "SysCabSysGUID", EntitySpaces.DynamicQuery.esSystemType.Guid);
			}
		}

		/// <summary>
		/// String-typed item, so comparisons on it are built as text rather than as GUID.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem FigureHandle
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "FigureHandle", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem CableID
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "CableID", EntitySpaces.DynamicQuery.esSystemType.Guid);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem SysNameID
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "SysNameID", EntitySpaces.DynamicQuery.esSystemType.Guid);
			}
		}

		/// <summary>
		/// Date columns use the DateTime system type.
		/// </summary>
		public EntitySpaces.DynamicQuery.esQueryItem CreatedOn
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "CreatedOn", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem ModifiedOn
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "ModifiedOn", EntitySpaces.DynamicQuery.esSystemType.DateTime);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem RepGUID
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "RepGUID", EntitySpaces.DynamicQuery.esSystemType.Guid);
			}
		}

		public EntitySpaces.DynamicQuery.esQueryItem CableNumber
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "CableNumber", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DrawingName
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DrawingName", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem SrcSys
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "SrcSys", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem SrcPin
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "SrcPin", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DestSys
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DestSys", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		public EntitySpaces.DynamicQuery.esQueryItem DestPin
		{
			get
			{
				return new EntitySpaces.DynamicQuery.esQueryItem(this, "DestPin", EntitySpaces.DynamicQuery.esSystemType.String);
			}
		} 
		
		#region QueryItemFromName
		
        /// <summary>
        /// Matching is exact and case-sensitive, as in any C# string switch. An unknown name,
        /// including a differently cased one, returns null rather than throwing.
        /// </summary>
        protected override esQueryItem QueryItemFromName(string name)
        {
            switch (name)
            {
                case "SysCabSysGUID": return this.SysCabSysGUID;
                case "FigureHandle": return this.FigureHandle;
                case "CableID": return this.CableID;
                case "SysNameID": return this.SysNameID;
                case "CreatedOn": return this.CreatedOn;
                case "ModifiedOn": return this.ModifiedOn;
                case "RepGUID": return this.RepGUID;
                case "CableNumber": return this.CableNumber;
                case "DrawingName": return this.DrawingName;
                case "SrcSys": return this.SrcSys;
                case "SrcPin": return this.SrcPin;
                case "DestSys": return this.DestSys;
                case "DestPin": return this.DestPin;
                default: return null;
            }
            
        }
		#endregion
		
 		#region Meta Data
 		
		/// <summary>
		/// Same metadata source the entity and the collection use, so all three read the same
		/// column definitions.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return SysnamesCablesSysnamesMetadata.Meta();
			}
		}	
		#endregion
	}
}
