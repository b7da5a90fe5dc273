/*
 * Entity for one BOM detail row: it starts with twelve user flags set to false, and before being
 * marked deleted it adds a tombstone to its owning BOMDetailCollection. That collection saves the
 * tombstones with its rows, and Sync later reads them to spread deletes. Static helpers delete a
 * row by primary key without loading it first.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using AldaVio.ES.Common;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using AldaVio.ProjectFile.DAL;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[KnownType(typeof(BOMDetail))]
	[DataContract]
	[XmlType("BOMDetail")]
	[DebuggerDisplay("Data = {Debug}")]
	public class BOMDetail : esBOMDetail
	{
		/// <summary>
		/// Gives each of the twelve user flags an explicit false starting value, so new rows save
		/// false rather than an unset value.
		/// </summary>
		public BOMDetail()
		{
			this.UserBool1 = false;
			this.UserBool2 = false;
			this.UserBool3 = false;
			this.UserBool4 = false;
			this.UserBool5 = false;
			this.UserBool6 = false;
			this.UserBool7 = false;
			this.UserBool8 = false;
			this.UserBool9 = false;
			this.UserBool10 = false;
			this.UserBool11 = false;
			this.UserBool12 = false;
		}
		public override void MarkAsDeleted()
		{
	// Only an entity whose collection is a BOMDetailCollection gets a tombstone; without one, the
	// row is marked deleted with no record for Sync to use.
	var coll = this.GetCollection() as BOMDetailCollection;
	if (coll != null)
	{
	// DeletedDate uses local time, as ModifiedOn does, so Sync can compare the two: a row changed
	// after this moment becomes a conflict.
	var t = coll.GetTombstonesCollection().AddNew();
	t.DeletedDate = DateTime.Now;
	t.DeletedPK = this.BomDetailGUID;
	t.Id = Guid.NewGuid();
	}
			base.MarkAsDeleted();
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug 
		{	 
			get { return base.Debug; }	 
		}
		
		public override esEntity CreateInstance()
		{
			return new BOMDetail();
		}
		
			
	#region Static Quick Access Methods
		
			public static void Delete(System.Guid bomDetailGUID)
			{
				// Sets only the key, then AcceptChanges makes the entity look like an unchanged
				// existing row, so the delete marks that key without a load.
				BOMDetail entity  = new BOMDetail();
				entity.BomDetailGUID = (System.Guid)bomDetailGUID;
				entity.AcceptChanges();
				entity.MarkAsDeleted();
				entity.Save();
			}
			public static void Delete(System.Guid bomDetailGUID, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
			{
				// Same as the overload above, but passes the SQL access type on to Save.
				BOMDetail entity  = new BOMDetail();
				entity.BomDetailGUID = (System.Guid)bomDetailGUID;
				entity.AcceptChanges();
				entity.MarkAsDeleted();
				entity.Save(sqlAccessType);
			}

	#endregion
		
		#region Custom Properties
		#endregion
		#region Custom Methods
		#endregion
		
		/// <summary>
		/// Lets a BOMDetail be used wherever a BOMDetailProxyStub is expected by wrapping the
		/// entity.
		/// </summary>
		public static implicit operator BOMDetailProxyStub(BOMDetail entity)
		{
			return new BOMDetailProxyStub(entity);
		}
	}
}
