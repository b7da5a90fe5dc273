/*
 * Holds one Table of Contents row as plain fields behind properties that report their changes.
 * Every setter goes through the private Set helper. Set ignores an equal value, and otherwise
 * stores the value and raises PropertyChanged with the property's own name. A BindingList such as
 * ToCItemCollection listens to that event, so an edit in one row reaches the list as an item
 * change and marks the list modified.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PelsaLin
{
    /// <summary>
    /// One row of the Table of Contents: a drawing of the project, or one layout of it
    /// </summary>
    [Serializable]
    public class ToCItem : INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// The attribute targets the event's hidden backing field, so binary serialization skips
        /// the subscribers instead of carrying them with the row.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Fields

        /// <summary>
        /// A row starts included; NewItem in ToCItemCollection also sets this to true.
        /// </summary>
        private bool includeThis = true;
        private string name, path, layout, description;
        private int order;
        private string user1, user2, user3, user4, user5, user6, user7, user8, user9, user10, user11, user12;
        private bool userBool;

        #endregion

        #region Properties

        public bool IncludeThis { get { return includeThis; } set { Set(ref includeThis, value); } }
        public string Name { get { return name; } set { Set(ref name, value); } }
        public string Path { get { return path; } set { Set(ref path, value); } }
        public string Layout { get { return layout; } set { Set(ref layout, value); } }
        public string Description { get { return description; } set { Set(ref description, value); } }
        public int Order { get { return order; } set { Set(ref order, value); } }
        public string User1 { get { return user1; } set { Set(ref user1, value); } }
        public string User2 { get { return user2; } set { Set(ref user2, value); } }
        public string User3 { get { return user3; } set { Set(ref user3, value); } }
        public string User4 { get { return user4; } set { Set(ref user4, value); } }
        public string User5 { get { return user5; } set { Set(ref user5, value); } }
        public string User6 { get { return user6; } set { Set(ref user6, value); } }
        public string User7 { get { return user7; } set { Set(ref user7, value); } }
        public string User8 { get { return user8; } set { Set(ref user8, value); } }
        public string User9 { get { return user9; } set { Set(ref user9, value); } }
        public string User10 { get { return user10; } set { Set(ref user10, value); } }
        public string User11 { get { return user11; } set { Set(ref user11, value); } }
        public string User12 { get { return user12; } set { Set(ref user12, value); } }
        public bool UserBool { get { return userBool; } set { Set(ref userBool, value); } }

        #endregion

        #region Methods

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a setter passes only the field
        /// and the value.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Equal values, including two nulls, return before any event, so assigning the same
            // text again does not mark the list modified.
            if (Equals(field, value)) return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
