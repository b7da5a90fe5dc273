/*
 * Gives every generated entity collection a common base over the EntitySpaces collection of T. It
 * exposes the list-change event and the AllowDelete, AllowEdit and AllowNew flags through
 * ICollectionBaseCommon by forwarding to the inherited members, so callers can work with any
 * collection without knowing T.
 */
namespace AldaVio.Permissions.DAL
{
	[System.Serializable]
	public abstract class CollectionBase<T> : EntitySpaces.Core.esEntityCollection<T>, AldaVio.ES.Common.ICollectionBaseCommon where T : EntitySpaces.Core.esEntity, new()
	{
        /// <summary>
        /// Each explicit accessor passes straight through to the inherited member of the same name,
        /// so no separate state is kept here.
        /// </summary>
        event System.ComponentModel.ListChangedEventHandler AldaVio.ES.Common.ICollectionBaseCommon.ListChanged
        {
            add
            {
                this.ListChanged += value;
            }

            remove
            {
                this.ListChanged -= value;
            }
        }

        bool AldaVio.ES.Common.ICollectionBaseCommon.AllowDelete
        {
            get
            {
                return this.AllowDelete;
            }

            set
            {
                this.AllowDelete = value;
            }
        }

        bool AldaVio.ES.Common.ICollectionBaseCommon.AllowEdit
        {
            get
            {
                return this.AllowEdit;
            }

            set
            {
                this.AllowEdit = value;
            }
        }

        bool AldaVio.ES.Common.ICollectionBaseCommon.AllowNew
        {
            get
            {
                return this.AllowNew;
            }

            set
            {
                this.AllowNew = value;
            }
        }

    }
}
