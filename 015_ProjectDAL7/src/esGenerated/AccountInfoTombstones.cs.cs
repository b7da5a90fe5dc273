using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using NetDataContrib = EntitySpaces.DynamicQuery;
namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract]
	[KnownType(typeof(AccountInfoTombstones))]
	[XmlType("AccountInfoTombstones")]
	public class AccountInfoTombstones : esAccountInfoTombstones
	{
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		
		/// <summary>
		/// Lets the base classes create entities of this concrete type.
		/// </summary>
		public override esEntity CreateInstance()
		{
			return new AccountInfoTombstones();
		}
		
		#region Static Quick Access Methods
		
		/// <summary>
		/// Deletes by key without loading the row. AcceptChanges makes the new object unchanged so
		/// that MarkAsDeleted can mark it deleted, and then Save issues the delete.
		/// </summary>
		static public void Delete(System.Guid id)
		{
			var obj = new AccountInfoTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save();
		}
		
		/// <summary>
		/// Same as above, with an explicit access type passed to Save.
		/// </summary>
		static public void Delete(System.Guid id, esSqlAccessType sqlAccessType)
		{
			var obj = new AccountInfoTombstones();
			obj.Id = id;
			obj.AcceptChanges();
			obj.MarkAsDeleted();
			obj.Save(sqlAccessType);
		}
		#endregion
		
		
		#region AccountInfoTombstonesProxyStub
		
		/// <summary>
		/// Performs an implicit typecast from type AccountInfoTombstones to type
		/// AccountInfoTombstonesProxyStub so your object can be serialized in a webservice.
		/// </summary>
		///
		/// <param name="entity">The source AccountInfoTombstones object that will be converted.</param>
		///
		/// <returns>An instance of AccountInfoTombstonesProxyStub populated with the data from the AccountInfoTombstones object being converted.</returns>
		public static implicit operator AccountInfoTombstonesProxyStub(AccountInfoTombstones entity)
		{
			return new AccountInfoTombstonesProxyStub(entity);
		}
		
		#endregion
		
		public AccountInfoTombstones()
		{
		}
	}
}
