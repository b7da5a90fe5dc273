/*
 * Generic base for entity collections. It exposes the EntitySpaces collection's ListChanged event
 * and its AllowDelete, AllowEdit and AllowNew flags through ES.Common.ICollectionBaseCommon,
 * forwarding each member to the base class. The members are implemented explicitly, so callers
 * reach them only through an interface reference.
 */
using System;
using System.ComponentModel;

using EntitySpaces.Core;

namespace AldaVio.ProjectFile.DAL
{
	[Serializable()]
	abstract public class CollectionBase<T> : esEntityCollection<T>, ES.Common.ICollectionBaseCommon where T : esEntity, new()
	{
		protected CollectionBase() : base() { }

		#region ICollectionBase Members(Explicit)

		event ListChangedEventHandler ES.Common.ICollectionBaseCommon.ListChanged
		{
			add { base.ListChanged += value; }
			remove { base.ListChanged -= value; }
		}

		bool ES.Common.ICollectionBaseCommon.AllowDelete
		{
			get { return base.AllowDelete; }
			set { base.AllowDelete = value; }
		}

		bool ES.Common.ICollectionBaseCommon.AllowEdit
		{
			get { return base.AllowEdit; }
			set { base.AllowEdit = value; }
		}

		bool ES.Common.ICollectionBaseCommon.AllowNew
		{
			get { return base.AllowNew; }
			set { base.AllowNew = value; }
		}

		#endregion
	}
}
