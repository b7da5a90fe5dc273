// Stands in for DevExpress.XtraVerticalGrid (DevExpress WinForms suite): the property grid is a WinForms PropertyGrid;
// the editor chosen for a row (row name "row" + property name) by CustomRecordCellEdit(ForEditing) or DefaultEditors
// is applied: a combo box item gives the row its items as a drop-down list, a button edit a "..." button raising ButtonClick.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A row of the property grid; its Name is "row" + the property name.</summary>
    public class BaseRow
    {
        internal BaseRow(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>The editor given to every row of a property type.</summary>
    public class DefaultEditor
    {
        public DefaultEditor(Type editingType, RepositoryItem edit)
        {
            EditingType = editingType;
            Edit = edit;
        }

        public Type EditingType { get; private set; }
        public RepositoryItem Edit { get; private set; }
    }

    public class DefaultEditorCollection : DXCollection<DefaultEditor>
    {
    }
}

namespace DevExpress.XtraVerticalGrid.Events
{
    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);

    public class GetCustomRowCellEditEventArgs : EventArgs
    {
        internal GetCustomRowCellEditEventArgs(BaseRow row, RepositoryItem repositoryItem)
        {
            Row = row;
            RepositoryItem = repositoryItem;
        }

        public BaseRow Row { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertyGridView { Classic, Office }

    /// <summary>A PropertyGrid whose rows take the editors chosen by the events and default editors.</summary>
    public class PropertyGridControl : PropertyGrid, ISupportInitialize
    {
        private object selectedObject;

        /// <summary>
        /// Built on the WinForms PropertyGrid, with its toolbar hidden. DevExpress's
        /// PropertyGridControl is a vertical grid control of its own and does not derive from
        /// PropertyGrid.
        /// </summary>
        public PropertyGridControl()
        {
            DefaultEditors = new DefaultEditorCollection();
            RepositoryItems = new RepositoryItemCollection();
            ToolbarVisible = false;
        }

        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;
        public event GetCustomRowCellEditEventHandler CustomRecordCellEditForEditing;

        public DefaultEditorCollection DefaultEditors { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        /// <summary>
        /// Stored only and never read here. DevExpress switches the grid between its classic and
        /// Office layouts by this value.
        /// </summary>
        public PropertyGridView ActiveViewType { get; set; }

        /// <summary>The object whose properties the rows show.</summary>
        public new object SelectedObject
        {
            get { return selectedObject; }
            set
            {
                selectedObject = value;
                base.SelectedObject = value == null ? null : new RowsObject(this, value);
            }
        }

        /// <summary>The editor of a row: the events' choice, else the default editor of the property's type.</summary>
        internal RepositoryItem EditorFor(PropertyDescriptor property)
        {
            DefaultEditor byType = DefaultEditors.FirstOrDefault(d => d.EditingType == property.PropertyType);
            BaseRow row = new BaseRow("row" + property.Name);
            GetCustomRowCellEditEventArgs e = new GetCustomRowCellEditEventArgs(row, byType == null ? null : byType.Edit);
            // Both events run in turn on the same arguments each time the rows are built, so a
            // handler of the second event sees, and may replace, the first one's choice.
            // DevExpress raises CustomRecordCellEditForEditing only when a cell opens its editor
            // for editing.
            GetCustomRowCellEditEventHandler h = CustomRecordCellEdit;
            if (h != null) h(this, e);
            h = CustomRecordCellEditForEditing;
            if (h != null) h(this, e);
            return e.RepositoryItem;
        }

        /// <summary>
        /// Both do nothing in this stub. DevExpress defers layout and updates between BeginInit and
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Shows the selected object's properties with the rows' editors.</summary>
        private sealed class RowsObject : ICustomTypeDescriptor
        {
            private readonly PropertyGridControl grid;
            private readonly object target;

            public RowsObject(PropertyGridControl grid, object target)
            {
                this.grid = grid;
                this.target = target;
            }

            public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(target); }
            public string GetClassName() { return TypeDescriptor.GetClassName(target); }
            public string GetComponentName() { return TypeDescriptor.GetComponentName(target); }
            public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(target); }
            public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(target); }
            public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(target); }
            public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(target, editorBaseType); }
            public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(target); }
            public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(target, attributes); }
            public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
            // the rows themselves: Mono's grid writes the owner over its selected object, whose rows would then lose their editors
            public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

            internal object Target { get { return target; } }

            public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                PropertyDescriptorCollection inner = TypeDescriptor.GetProperties(target, attributes);
                return new PropertyDescriptorCollection(inner.Cast<PropertyDescriptor>()
                    .Select(p => (PropertyDescriptor)new RowProperty(p, grid.EditorFor(p), grid)).ToArray());
            }
        }

        private sealed class RowProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor inner;
            private readonly RepositoryItem editor;
            private readonly PropertyGridControl grid;

            public RowProperty(PropertyDescriptor inner, RepositoryItem editor, PropertyGridControl grid) : base(inner)
            {
                this.inner = inner;
                this.editor = editor;
                this.grid = grid;
            }

            public override Type ComponentType { get { return inner.ComponentType; } }
            public override bool IsReadOnly { get { return inner.IsReadOnly; } }
            public override Type PropertyType { get { return inner.PropertyType; } }
            public override bool CanResetValue(object component) { return inner.CanResetValue(Target(component)); }
            public override object GetValue(object component) { return inner.GetValue(Target(component)); }
            public override void ResetValue(object component) { inner.ResetValue(Target(component)); }
            public override void SetValue(object component, object value) { inner.SetValue(Target(component), value); }
            public override bool ShouldSerializeValue(object component) { return inner.ShouldSerializeValue(Target(component)); }

            /// <summary>The selected object, whether the grid passes it or its rows wrapper.</summary>
            private static object Target(object component)
            {
                RowsObject rows = component as RowsObject;
                return rows != null ? rows.Target : component;
            }

            public override TypeConverter Converter
            {
                get
                {
                    RepositoryItemComboBox combo = editor as RepositoryItemComboBox;
                    return combo == null ? inner.Converter : new ItemsConverter(inner.Converter, combo);
                }
            }

            public override object GetEditor(Type editorBaseType)
            {
                RepositoryItemButtonEdit buttons = editor as RepositoryItemButtonEdit;
                // Combo box and spin edit items also derive from the button edit item, so they are
                // excluded here. A spin edit row therefore gets no up/down buttons, which
                // DevExpress would show.
                if (editorBaseType == typeof(UITypeEditor) && buttons != null && !(editor is RepositoryItemComboBox) && !(editor is RepositoryItemSpinEdit))
                    return new ButtonEditor(buttons, grid);
                return inner.GetEditor(editorBaseType);
            }
        }

        /// <summary>Offers a combo box item's Items as the row's drop-down list (other text stays allowed).</summary>
        private sealed class ItemsConverter : TypeConverter
        {
            private readonly TypeConverter inner;
            private readonly RepositoryItemComboBox combo;

            public ItemsConverter(TypeConverter inner, RepositoryItemComboBox combo)
            {
                this.inner = inner;
                this.combo = combo;
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            /// <summary>
            /// Typed text is always allowed, whatever the item's TextEditStyle. DevExpress limits
            /// the combo box to its list when TextEditStyle is DisableTextEditor.
            /// </summary>
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return false; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(combo.Items.Cast<object>().ToArray());
            }
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return inner.CanConvertFrom(context, sourceType); }
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return inner.CanConvertTo(context, destinationType); }
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) { return inner.ConvertFrom(context, culture, value); }
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) { return inner.ConvertTo(context, culture, value, destinationType); }
        }

        /// <summary>A "..." button on the row; pressing it raises the button edit item's ButtonClick.</summary>
        private sealed class ButtonEditor : UITypeEditor
        {
            private readonly RepositoryItemButtonEdit item;
            private readonly PropertyGridControl grid;

            public ButtonEditor(RepositoryItemButtonEdit item, PropertyGridControl grid)
            {
                this.item = item;
                this.grid = grid;
            }

            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) { return UITypeEditorEditStyle.Modal; }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Only the first button is used, shown as a single "..." button. DevExpress shows
                // every button of the item and passes the one actually pressed.
                EditorButton button = item.Buttons.Count > 0 ? item.Buttons[0] : new EditorButton();
                item.RaiseButtonClick(grid, new ButtonPressedEventArgs(button));
                return context != null && context.PropertyDescriptor != null && context.Instance != null
                    ? context.PropertyDescriptor.GetValue(context.Instance) : value;
            }
        }
    }

    /// <summary>Shows the caption and description of the property grid's selected row.</summary>
    public class PropertyDescriptionControl : Label
    {
        private PropertyGridControl grid;

        /// <summary>
        /// Stored but never applied. DevExpress takes the control's appearance from its style
        /// controller.
        /// </summary>
        public IStyleController StyleController { get; set; }

        public PropertyGridControl PropertyGrid
        {
            get { return grid; }
            set
            {
                if (grid != null)
                {
                    grid.SelectedGridItemChanged -= GridItemChanged;
                    grid.SelectedObjectsChanged -= GridObjectsChanged;
                }
                grid = value;
                if (grid != null)
                {
                    grid.HelpVisible = false;
                    grid.SelectedGridItemChanged += GridItemChanged;
                    grid.SelectedObjectsChanged += GridObjectsChanged;
                }
            }
        }

        private void GridItemChanged(object sender, SelectedGridItemChangedEventArgs e) { Describe(e.NewSelection); }

        private void GridObjectsChanged(object sender, EventArgs e) { Describe(grid.SelectedGridItem); }

        private void Describe(GridItem item)
        {
            if (item == null) { Text = string.Empty; return; }
            string description = item.PropertyDescriptor == null ? null : item.PropertyDescriptor.Description;
            Text = item.Label + (string.IsNullOrEmpty(description) ? string.Empty : Environment.NewLine + description);
        }
    }
}
