// Stands in for DevExpress.XtraEditors.Repository (DevExpress WinForms suite): the settings of an editor, used by a
// standalone editor (its Properties) or by a grid column / property-grid row (its editor).
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;

        /// <summary>
        /// Both do nothing in this stub, while DevExpress uses this pair to hold back the item's
        /// change notifications until a designer file has set every property.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public string NullValuePrompt { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();

        public RepositoryItemButtonEdit()
        {
            buttons.CollectionChanged += delegate { OnButtonsChanged(); };
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal event EventHandler ButtonsChanged;

        public EditorButtonCollection Buttons { get { return buttons; } }

        /// <summary>Raises ButtonClick for a button pressed in an editor of this item.</summary>
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonPressedEventHandler h = ButtonClick;
            if (h != null) h(sender, e);
        }

        private void OnButtonsChanged()
        {
            EventHandler h = ButtonsChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

        public ComboBoxItemCollection Items { get { return items; } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();
        private object dataSource;
        private string displayMember, valueMember;

        internal event EventHandler DataChanged;

        public LookUpColumnInfoCollection Columns { get { return columns; } }
        public string NullText { get; set; }

        public object DataSource { get { return dataSource; } set { dataSource = value; OnDataChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnDataChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnDataChanged(); } }

        /// <summary>The index of the first data-source row whose field has that value, or -1.</summary>
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            IList list = ListOf(dataSource);
            if (list == null) return -1;
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(dataSource);
            PropertyDescriptor field = props.Find(fieldName, true);
            for (int i = 0; i < list.Count; i++)
            {
                object v = field != null ? field.GetValue(list[i]) : list[i];
                if (Equals(v, value)) return i;
            }
            return -1;
        }

        internal static IList ListOf(object source)
        {
            if (source is IListSource) return ((IListSource)source).GetList();
            return source as IList;
        }

        private void OnDataChanged()
        {
            EventHandler h = DataChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// This item has no settings of its own in this stub, unlike DevExpress, whose spin item
    /// carries MinValue, MaxValue and Increment.
    /// </summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;

        internal event EventHandler CaptionChanged;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                EventHandler h = CaptionChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// This item has no settings of its own in this stub, unlike DevExpress, whose progress bar
    /// item carries Minimum and Maximum.
    /// </summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
    }

    public class RepositoryItemCollection : DXCollection<RepositoryItem>
    {
    }

    /// <summary>Repository items shared by several controls of a form.</summary>
    public class PersistentRepository : Component
    {
        private readonly RepositoryItemCollection items = new RepositoryItemCollection();

        public PersistentRepository(IContainer container) { container.Add(this); }

        public RepositoryItemCollection Items { get { return items; } }
    }
}
