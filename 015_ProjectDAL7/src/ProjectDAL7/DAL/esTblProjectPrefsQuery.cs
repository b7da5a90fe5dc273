/*
 * Builds filters and column references for the project-preferences table on EntitySpaces
 * QueryBase. Each column property returns a new esQueryItem that names the database column and its
 * system type. That is how an expression such as query.Id == id in the entity becomes a filter on
 * column ID. QueryItemFromName maps a property name to the same item, so code that only has the
 * name as text can reach the column.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esTblProjectPrefsQuery : QueryBase
	{

		override protected IMetadata Meta
		{
			get
			{
				return TblProjectPrefsMetadata.Meta();
			}
		}
		
		
		/// <summary>
		/// Matches exact, case-sensitive property names. An unknown name returns null instead of
		/// throwing, so a caller receives null for a misspelled name.
		/// </summary>
		override protected esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
			
				case "Id":
					 return this.Id;

				case "UsePinouts":
					 return this.UsePinouts;

				case "PinoutConflictMode":
					 return this.PinoutConflictMode;

				case "NetlistOnOpen":
					 return this.NetlistOnOpen;

				case "NetlistOnSave":
					 return this.NetlistOnSave;

				case "SysNameDelim":
					 return this.SysNameDelim;

				case "SysLocationDelim":
					 return this.SysLocationDelim;

				case "SysLocSlotDelim":
					 return this.SysLocSlotDelim;

				case "SysPinDelim":
					 return this.SysPinDelim;

				case "SSMATimeStamp":
					 return this.SSMATimeStamp;

				case "CreatedOn":
					 return this.CreatedOn;

				case "ModifiedOn":
					 return this.ModifiedOn;

				case "RepGUID":
					 return this.RepGUID;

				default:
					return null;
			}
		}
		
	
		/// <summary>
		/// This property targets column ID, and SSMATimeStamp targets SSMA_TimeStamp; each other
		/// property uses its own name as the column name.
		/// </summary>
		public esQueryItem Id
		{
			// A new item is built on every read, so two reads give separate objects that point at
			// the same column.
			get { return new esQueryItem(this, "ID", esSystemType.Guid); }
		} 
		
		public esQueryItem UsePinouts
		{
			get { return new esQueryItem(this, "UsePinouts", esSystemType.Boolean); }
		} 
		
		public esQueryItem PinoutConflictMode
		{
			get { return new esQueryItem(this, "PinoutConflictMode", esSystemType.String); }
		} 
		
		public esQueryItem NetlistOnOpen
		{
			get { return new esQueryItem(this, "NetlistOnOpen", esSystemType.Boolean); }
		} 
		
		public esQueryItem NetlistOnSave
		{
			get { return new esQueryItem(this, "NetlistOnSave", esSystemType.Boolean); }
		} 
		
		public esQueryItem SysNameDelim
		{
			get { return new esQueryItem(this, "SysNameDelim", esSystemType.String); }
		} 
		
		public esQueryItem SysLocationDelim
		{
			get { return new esQueryItem(this, "SysLocationDelim", esSystemType.String); }
		} 
		
		public esQueryItem SysLocSlotDelim
		{
			get { return new esQueryItem(this, "SysLocSlotDelim", esSystemType.String); }
		} 
		
		public esQueryItem SysPinDelim
		{
			get { return new esQueryItem(this, "SysPinDelim", esSystemType.String); }
		} 
		
		public esQueryItem SSMATimeStamp
		{
			get { return new esQueryItem(this, "SSMA_TimeStamp", esSystemType.ByteArray); }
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

		#region Protected Methods
		
		protected esTblProjectPrefsQuery()
		{
		}
			
		#endregion
		
	}
}
