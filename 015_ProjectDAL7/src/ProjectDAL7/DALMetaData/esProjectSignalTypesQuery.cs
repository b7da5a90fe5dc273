/*
 * Describes the signal type columns for dynamic queries. Each property builds a fresh esQueryItem
 * tagged with a column name and a system type (Guid, String or DateTime), and QueryItemFromName
 * maps a column name string to the matching item. Items such as SignalTypeGUID are combined with
 * operators to form WHERE conditions, as the entity's primary-key load does. Metadata comes from
 * the same shared ProjectSignalTypesMetadata source as the entity and collection.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	public abstract class esProjectSignalTypesQuery : QueryBase
	{
        #region Private Methods
        /// <summary>
        /// Used internally by EntitySpaces, don't call or modify.
        /// </summary>
        protected override IMetadata Meta
        {
            get
            {
                return ProjectSignalTypesMetadata.Meta();
            }
        }	

        /// <summary>
        /// Used internally by EntitySpaces, don't call or modify.
        /// </summary>
        protected override esQueryItem QueryItemFromName(string name)
        {
            // Names are matched exactly and case-sensitively against the fourteen columns. Any
            // other name returns null rather than throwing, so callers must check the result
            // before using it.
            switch (name)
            {
                case "SignalTypeGUID": return this.SignalTypeGUID;
                case "Type": return this.Type;
                case "Color": return this.Color;
                case "SignalType": return this.SignalType;
                case "CableManu": return this.CableManu;
                case "CableRange": return this.CableRange;
                case "CableType": return this.CableType;
                case "CableNoPrefix": return this.CableNoPrefix;
                case "LineType": return this.LineType;
                case "LineTypeScale": return this.LineTypeScale;
                case "CreatedOn": return this.CreatedOn;
                case "ModifiedOn": return this.ModifiedOn;
                case "RepGUID": return this.RepGUID;
                case "OnLayer": return this.OnLayer;
                default: return null;
            }
        }
        #endregion

        #region Objects

		/// <summary>
		/// A new item is created on every access, so two reads of SignalTypeGUID give two distinct
		/// objects, both bound to this query.
		/// </summary>
		public esQueryItem SignalTypeGUID
		{
			get { return new esQueryItem(this, "SignalTypeGUID", esSystemType.Guid); }
		}
		
		public esQueryItem Type
		{
			get { return new esQueryItem(this, "Type", esSystemType.String); }
		}
		
		public esQueryItem Color
		{
			get { return new esQueryItem(this, "Color", esSystemType.String); }
		}
		
		public esQueryItem SignalType
		{
			get { return new esQueryItem(this, "SignalType", esSystemType.String); }
		}
		
		public esQueryItem CableManu
		{
			get { return new esQueryItem(this, "CableManu", esSystemType.String); }
		}
		
		public esQueryItem CableRange
		{
			get { return new esQueryItem(this, "CableRange", esSystemType.String); }
		}
		
		public esQueryItem CableType
		{
			get { return new esQueryItem(this, "CableType", esSystemType.String); }
		}
		
		public esQueryItem CableNoPrefix
		{
			get { return new esQueryItem(this, "CableNoPrefix", esSystemType.String); }
		}
		
		public esQueryItem LineType
		{
			get { return new esQueryItem(this, "LineType", esSystemType.String); }
		}
		
		public esQueryItem LineTypeScale
		{
			get { return new esQueryItem(this, "LineTypeScale", esSystemType.String); }
		}
		
		/// <summary>
		/// The type tags follow the entity's property types: DateTime for CreatedOn and ModifiedOn,
		/// Guid for SignalTypeGUID and RepGUID, and String for the rest.
		/// </summary>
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
		
		public esQueryItem OnLayer
		{
			get { return new esQueryItem(this, "OnLayer", esSystemType.String); }
		}
		#endregion
	}
}
