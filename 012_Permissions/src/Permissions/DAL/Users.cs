namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContract]
	[System.Xml.Serialization.XmlType("Users")]
	public class Users : esUsers
	{		
		public Users()
		{
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		
		
	
		
		public override EntitySpaces.Core.esEntity CreateInstance()
		{			
			return new Users();
		}
		
		/// <summary>
		/// Deletes a row.
		/// </summary>
		/// <param name="pk">PK value for Users</param>
		public static void Delete(System.Int32 pk)
		{
			// Deletes by key without loading. AcceptChanges makes the stub count as an existing
			// row, so Save sends a delete.
			Users entity = new Users();
			entity.Pk = pk;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Deletes a row.
		/// </summary>
		/// <remarks>Can be used to delete using Dynamic or Stored Procs regardless of what Entities.esSqlAccessType is currently set to.</remarks>
		/// <param name="pk">PK value for Users</param>
		public static void Delete(System.Int32 pk, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			// Same delete, but the given access type overrides the connection's setting.
			Users entity = new Users();
			entity.Pk = pk;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
	}
}
