/*
 * Rule entity that leaves a tombstone in its owning RulesCollection when it is deleted.
 * MarkAsDeleted adds the tombstone before the base marks the row, and the static Delete helpers
 * delete a row by its key alone.
 */
using System;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
	[System.Runtime.Serialization.DataContractAttribute]
	[System.Runtime.Serialization.KnownType(typeof(Rules))]
	[System.Xml.Serialization.XmlType("Rules")]
	public class Rules : esRules
	{
		public Rules() { }

		public override void MarkAsDeleted()
		{
			// The cast throws if the entity belongs to a collection of another type, and with no
			// collection no tombstone is written. The tombstone gets a fresh Id, the current local
			// time and this row's RuleGuid.
			var collection = (RulesCollection)this.GetCollection();
			if (collection != null)
			{
				var tombstone = collection.GetTombstonesCollection().AddNew();
				tombstone.DeletedDate = DateTime.Now;
				tombstone.DeletedPK = this.RuleGuid;
				tombstone.Id = Guid.NewGuid();
			}
			base.MarkAsDeleted();
		}

		#region Debug
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override EntitySpaces.Core.esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}
		#endregion

		public override EntitySpaces.Core.esEntity CreateInstance()
		{
			return new Rules();
		}

		public static void Delete(System.Guid ruleGuid)
		{
			var entityInstance = new Rules();
			entityInstance.RuleGuid = ruleGuid;
			// AcceptChanges makes the key-only instance look like an unchanged stored row, so
			// MarkAsDeleted and Save then delete by key instead of inserting.
			entityInstance.AcceptChanges();
			entityInstance.MarkAsDeleted();
			entityInstance.Save();
		}

		public static void Delete(System.Guid ruleGuid, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			var entityInstance = new Rules();
			entityInstance.RuleGuid = ruleGuid;
			entityInstance.AcceptChanges();
			entityInstance.MarkAsDeleted();
			entityInstance.Save(sqlAccessType);
		}

		#region Implicit Casts
		public static implicit operator RulesProxyStub(Rules entity)
		{
			return new RulesProxyStub(entity);
		}
		#endregion
	}
}
