/*
 * EntitySpaces entity for a project signal type. Deleting it through its collection also writes a
 * tombstone, so a later sync can propagate the deletion. It carries in-memory TagString,
 * IsSelected and Order values for data binding. It prints as its Type and compares equal by Type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Runtime.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[DataContract,
	KnownType(typeof(ProjectSignalTypes))]
	[XmlType("ProjectSignalTypes")]
	public class ProjectSignalTypes : esProjectSignalTypes
	{
		/// <summary>
		/// These three fields are not table columns. They are exposed only through
		/// GetLocalBindingProperties.
		/// </summary>
		string tagString;
		bool isSelected;
		int order;
		public ProjectSignalTypes()
		{}

		/// <summary>
		/// When the entity belongs to a collection, a tombstone is added to that collection's
		/// tombstones with the current time, this entity's key and a fresh Id. It is written when
		/// the collection saves. An entity outside any collection is deleted without a tombstone.
		/// </summary>
		public override void MarkAsDeleted()
		{
			var coll = (ProjectSignalTypesCollection)this.GetCollection();
			if(null != coll)
			{
				var tomb = coll.GetTombstonesCollection().AddNew();
				tomb.DeletedDate = DateTime.Now;
				tomb.DeletedPK = this.SignalTypeGUID;
				tomb.Id = Guid.NewGuid();
			}
			base.MarkAsDeleted();
		}

		#region MyPrivateVariables

		// propagate the status
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get
			{
				return base.Debug;
			}
		}
		#endregion

		#region MyPublicFunctions
		public override esEntity CreateInstance()
		{
			return new ProjectSignalTypes();
		}

		#region Static Quick Access Methods

		/// <summary>
		/// AcceptChanges makes the new stub look like an unchanged loaded row, so MarkAsDeleted and
		/// Save issue a delete by key. The stub has no collection, so no tombstone is written.
		/// </summary>
		public static void Delete(System.Guid signalTypeGUID)
		{
			ProjectSignalTypes entity = new ProjectSignalTypes();
			entity.SignalTypeGUID = signalTypeGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		public static void Delete(System.Guid signalTypeGUID, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ProjectSignalTypes entity = new ProjectSignalTypes();
			entity.SignalTypeGUID = signalTypeGUID;
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}
		#endregion

		#endregion

		#region MyPublicProperties

		public static implicit operator ProjectSignalTypesProxyStub(ProjectSignalTypes entity)
		{
			return new ProjectSignalTypesProxyStub(entity);
		}

		#endregion

		public string TagString
		{
			get { return tagString; }
			set { tagString = value; }
		}

		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; }
		}

		public int Order
		{
			get { return order; }
			set { order = value; }
		}

		/// <summary>
		/// Adds the three in-memory properties to the bindable properties, so grids can show and
		/// edit them.
		/// </summary>
		protected override List<esPropertyDescriptor> GetLocalBindingProperties()
		{
			return new List<esPropertyDescriptor>() 
			{
				new esPropertyDescriptor(this, "IsSelected", typeof(bool)),
				new esPropertyDescriptor(this, "Order", typeof(System.Int32)),
				new esPropertyDescriptor(this, "TagString", typeof(string))
			};
		}

		#region ToString Overrides
		public override string ToString()
		{
			// An empty or null Type shows placeholder text instead of a blank.
			if (String.IsNullOrEmpty(this.Type))
				return "Error please enter a SignalType";
			return this.Type;
		}

		#endregion

		#region Equals Overrides

		/// <summary>
		/// Two entities with different SignalTypeGUID values but the same Type compare equal. A
		/// non-entity argument gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			var guidTerm = obj as ProjectSignalTypes;
			if (null == guidTerm)
				return false;

			return guidTerm.Type == this.Type;
		}
		#endregion
	}
}
