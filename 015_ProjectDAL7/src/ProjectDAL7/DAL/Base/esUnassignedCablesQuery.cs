/*
 * Describes the query columns of the unassigned-cables table to the dynamic query API. Each
 * property returns a new esQueryItem tied to this query, carrying the column name and its system
 * type. QueryItemFromName maps a column name to the matching property, so columns can be looked up
 * by string as well as through the typed properties. Metadata comes from the same
 * UnassignedCablesMetadata.Meta() that the entity and collection use.
 */
using System;
using System.Data.SqlClient;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using AldaVio.ES.Common;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	abstract public class esUnassignedCablesQuery : QueryBase
	{
		protected override IMetadata Meta
		{
			get
			{
				return UnassignedCablesMetadata.Meta();
			}
		}			
			
		/// <summary>
		/// The switch is an exact, case-sensitive match on the column name. Any other text, such as
		/// "cableguid" or "Unknown", returns null rather than throwing, so callers must check for
		/// null.
		/// </summary>
		protected override esQueryItem QueryItemFromName(string name)
		{
			switch(name)
			{
				case "CableGUID":				return this.CableGUID;
				case "FKDrawing":				return this.FKDrawing;
				case "Handle":					return this.Handle;
				case "SRCSys":					return this.SRCSys;
				case "DestSys":					return this.DestSys;
				case "SRCPin":					return this.SRCPin;
				case "DestPin":					return this.DestPin;
				case "SRCConn":					return this.SRCConn;
				case "DestConn":				return this.DestConn;
				case "SignalType":				return this.SignalType;
				case "ProjectRevision":			return this.ProjectRevision;
				case "CreatedBy":				return this.CreatedBy;
				case "CreatedOn":				return this.CreatedOn;
				case "ModifiedOn":				return this.ModifiedOn;
				case "SrcSysLoc":				return this.SrcSysLoc;
				case "DestSysLoc":				return this.DestSysLoc;
				default: return null;
			}
		}
		
		/// <summary>
		/// Each access builds a new item, so two reads of CableGUID give separate objects tied to
		/// the same query. The Guid system type is what lets a comparison such as query.CableGUID
		/// == cableGUID, used by the entity's dynamic key load, take a Guid operand.
		/// </summary>
		public  EntitySpaces.DynamicQuery.esQueryItem CableGUID
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CableGUID", EntitySpaces.DynamicQuery.esSystemType.Guid ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem FKDrawing
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "FKDrawing", EntitySpaces.DynamicQuery.esSystemType.Guid ); }
		} 
		
		/// <summary>
		/// Typed as String to match the entity's Handle property; the query item itself does not
		/// check the column's CharacterMaxLength.
		/// </summary>
		public  EntitySpaces.DynamicQuery.esQueryItem Handle
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "Handle", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem SRCSys
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SRCSys", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem DestSys
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DestSys", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem SRCPin
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SRCPin", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem DestPin
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DestPin", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem SRCConn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SRCConn", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem DestConn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DestConn", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem SignalType
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SignalType", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem ProjectRevision
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ProjectRevision", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem CreatedBy
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CreatedBy", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		/// <summary>
		/// Typed as DateTime to match the nullable DateTime columns on the entity; ModifiedOn below
		/// uses the same type.
		/// </summary>
		public  EntitySpaces.DynamicQuery.esQueryItem CreatedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "CreatedOn", EntitySpaces.DynamicQuery.esSystemType.DateTime ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem ModifiedOn
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "ModifiedOn", EntitySpaces.DynamicQuery.esSystemType.DateTime ); }
		} 
		
		public  EntitySpaces.DynamicQuery.esQueryItem SrcSysLoc
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "SrcSysLoc", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
		/// <summary>
		/// Every column that QueryItemFromName recognises has a property here, and each name
		/// matches a case label in that switch and a property name on the entity.
		/// </summary>
		public  EntitySpaces.DynamicQuery.esQueryItem DestSysLoc
		{
			get { return new EntitySpaces.DynamicQuery.esQueryItem(this, "DestSysLoc", EntitySpaces.DynamicQuery.esSystemType.String ); }
		} 
		
	}


	
}
