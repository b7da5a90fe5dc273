// Stands in for DevExpress.XtraGrid (DevExpress WinForms suite): the grid control is a WinForms DataGridView bound to
// DataSource; its main view's columns (by FieldName) become the DataGridView's columns, and the view's calls (rows,
// selection, cell values, sorting) work on the DataGridView and its bound list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    /// <summary>The record navigator of a grid: its Append and Remove buttons allow adding and deleting rows in the grid.</summary>
    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }

    public class ViewRepositoryCollection : DXCollection<BaseView>
    {
    }

    /// <summary>A DataGridView showing its MainView's columns of the bound list.</summary>
    public class GridControl : DataGridView, ISupportInitialize
    {
        private BaseView mainView;
        private bool initializing, rebinding, autoWidth, fitting, appendRow;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoGenerateColumns = true;
            RowHeadersWidth = 24;
            EmbeddedNavigator = new ControlNavigator();
            ViewCollection = new ViewRepositoryCollection();
            RepositoryItems = new RepositoryItemCollection();
            DataSourceChanged += delegate { WatchList(); if (!initializing && !rebinding) BuildColumns(); };
            DataError += GridDataError;
            CellEndEdit += (s, e) => { Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = string.Empty; };
        }

        /// <summary>A value the person typed that the field cannot take is marked on the cell, and the cell stays in edit.</summary>
        private void GridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || (e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) == 0) return;
            Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = e.Exception == null ? "Invalid value" : e.Exception.Message;
            e.Cancel = true;
        }

        public ControlNavigator EmbeddedNavigator { get; private set; }
        public ViewRepositoryCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        /// <summary>
        /// No navigator bar is drawn. UseEmbeddedNavigator and the Append and Remove buttons'
        /// Visible are read only in EndInit, where they decide whether the person may add and
        /// delete rows, so changing them later does nothing. In DevExpress the navigator is a
        /// visible bar whose buttons do that work.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                if (!initializing) BuildColumns();
            }
        }

        /// <summary>True: the stand-in prints through System.Drawing.Printing.</summary>
        public bool IsPrintingAvailable { get { return true; } }

        /// <summary>Shows the print preview of the visible columns and rows.</summary>
        public void ShowRibbonPrintPreview()
        {
            using (PrintDocument doc = new GridPrinter(this).CreateDocument())
            using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = doc, Width = 900, Height = 700 })
            {
                preview.ShowDialog(FindForm());
            }
        }

        void ISupportInitialize.BeginInit() { initializing = true; }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            appendRow = UseEmbeddedNavigator && EmbeddedNavigator.Buttons.Append.Visible;
            AllowUserToDeleteRows = UseEmbeddedNavigator && EmbeddedNavigator.Buttons.Remove.Visible;
            BuildColumns();
        }

        /// <summary>Makes the DataGridView's columns from the main view's columns (all generated when it has none).</summary>
        internal void BuildColumns()
        {
            ColumnView view = mainView as ColumnView;
            if (view == null || view.Columns.Count == 0)
            {
                AutoGenerateColumns = true;
                return;
            }
            AutoGenerateColumns = false;
            PropertyDescriptorCollection fields = DataSource == null ? null : ListBindingHelper.GetListItemProperties(DataSource);
            Columns.Clear();
            foreach (GridColumn column in view.OrderedColumns())
            {
                PropertyDescriptor field = fields == null || column.FieldName == null ? null : fields.Find(column.FieldName, true);
                DataGridViewColumn c;
                // Only check and combo repository items change how a cell is edited. Any other
                // ColumnEdit, such as a spin or look-up item, gives a plain text box column,
                // whereas DevExpress edits the cells with that repository item.
                if (column.ColumnEdit is RepositoryItemCheckEdit || column.ColumnEdit == null && field != null && (field.PropertyType == typeof(bool) || field.PropertyType == typeof(bool?)))
                    c = new DataGridViewCheckBoxColumn();
                else if (column.ColumnEdit is RepositoryItemComboBox)
                    c = new ComboEditColumn();
                else
                    c = new DataGridViewTextBoxColumn();
                c.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                c.DataPropertyName = column.FieldName;
                c.Tag = column;
                column.Bound = c;
                column.ApplyTo(c);
                Columns.Add(c);
            }
            ApplyViewOptions(view);
            FitColumns();
            // columns added after the data source was set are bound by binding again
            Rebind();
            view.ApplySort();
        }

        private void Rebind()
        {
            if (DataSource == null || rebinding) return;
            rebinding = true;
            try
            {
                object source = DataSource;
                DataSource = null;
                DataSource = source;
            }
            finally
            {
                rebinding = false;
            }
        }

        /// <summary>The columns are bound once the grid sits on a form (Mono binds them only then).</summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (initializing || BindingContext == null || AutoGenerateColumns) return;
            DataGridViewColumn[] fieldColumns = Columns.Cast<DataGridViewColumn>().Where(c => !string.IsNullOrEmpty(c.DataPropertyName)).ToArray();
            if (fieldColumns.Length > 0 && !fieldColumns.Any(c => c.IsDataBound)) Rebind();
        }

        private IBindingList watched;

        private void WatchList()
        {
            if (watched != null) watched.ListChanged -= BoundListChanged;
            watched = DataSource as IBindingList;
            if (watched != null) watched.ListChanged += BoundListChanged;
        }

        /// <summary>
        /// A refilled list is shown in the view's sort order; columns still unbound (Mono binds them only when the list
        /// has rows at binding time) are bound now.
        /// </summary>
        private void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (rebinding || initializing) return;
            if (e.ListChangedType != ListChangedType.Reset && e.ListChangedType != ListChangedType.ItemAdded) return;
            if (IsHandleCreated) BeginInvoke(new MethodInvoker(AfterListChanged));
            else AfterListChanged();
        }

        private void AfterListChanged()
        {
            DataGridViewColumn[] fieldColumns = Columns.Cast<DataGridViewColumn>().Where(c => !string.IsNullOrEmpty(c.DataPropertyName)).ToArray();
            if (!AutoGenerateColumns && fieldColumns.Length > 0 && !fieldColumns.Any(c => c.IsDataBound) && watched != null && watched.Count > 0) Rebind();
            ColumnView view = mainView as ColumnView;
            if (view != null) view.ApplySort();
        }

        /// <summary>With ColumnAutoWidth the visible columns share the grid's width in proportion to their own widths.</summary>
        internal void FitColumns()
        {
            if (!autoWidth || fitting) return;
            DataGridViewColumn[] shown = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).ToArray();
            if (shown.Length == 0) return;
            int room = ClientSize.Width - (RowHeadersVisible ? RowHeadersWidth : 0) - (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0) - 2;
            if (room <= 0) return;
            fitting = true;
            try
            {
                double total = shown.Sum(c => c.Tag is GridColumn ? Math.Max(1, ((GridColumn)c.Tag).Width) : c.Width);
                int left = room;
                for (int i = 0; i < shown.Length; i++)
                {
                    double weight = shown[i].Tag is GridColumn ? Math.Max(1, ((GridColumn)shown[i].Tag).Width) : shown[i].Width;
                    int w = i == shown.Length - 1 ? left : (int)(room * weight / total);
                    shown[i].Width = Math.Max(shown[i].MinimumWidth, w);
                    left -= shown[i].Width;
                }
            }
            finally
            {
                fitting = false;
            }
        }

        /// <summary>
        /// The append row is there while the user is in the grid: Mono's DataGridView adds a spurious row and throws when
        /// a bound list that was empty is refilled while the append row shows.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            AllowUserToAddRows = appendRow;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            AllowUserToAddRows = false;
        }

        /// <summary>
        /// Mono's DataGridView adds a blank record to the bound list whenever the append row is entered (a spurious one
        /// besides) and throws once a value is typed there: the record is added only when the person starts to edit the
        /// append row, and the edit goes on in the record's row. (The list's position, which cannot reach the append
        /// row, may have pulled the current cell back: it is put on the append row again.)
        /// </summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (Manager() == null)
                base.OnUserAddedRow(e);
            else if (CurrentCell != null && CurrentCell.RowIndex != e.Row.Index)
                CurrentCell = e.Row.Cells[CurrentCell.ColumnIndex];
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex != NewRowIndex || Manager() == null)
                base.OnCellBeginEdit(e);
            else
            {
                e.Cancel = true;
                Manager().AddNew();
                BeginEdit(true);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitColumns();
        }

        internal void ApplyViewOptions(ColumnView view)
        {
            GridView gv = view as GridView;
            if (gv == null) return;
            autoWidth = gv.OptionsView.ColumnAutoWidth;
            MultiSelect = gv.OptionsSelection.MultiSelect;
            SelectionMode = gv.OptionsSelection.MultiSelect && gv.OptionsSelection.MultiSelectMode == GridMultiSelectMode.RowSelect
                ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
        }

        /// <summary>The list the grid shows (through its BindingSource, if any).</summary>
        internal IList BoundList()
        {
            object source = DataSource;
            if (source is IListSource) return ((IListSource)source).GetList();
            return source as IList;
        }

        internal CurrencyManager Manager()
        {
            if (DataSource == null || BindingContext == null) return null;
            return BindingContext[DataSource, DataMember] as CurrencyManager;
        }
    }

    /// <summary>A column whose cells are edited with a combo box of the column's repository items (any text allowed).</summary>
    internal class ComboEditColumn : DataGridViewColumn
    {
        public ComboEditColumn() : base(new ComboEditCell()) { }
    }

    internal class ComboEditCell : DataGridViewTextBoxCell
    {
        public override Type EditType { get { return typeof(ComboEditingControl); } }

        /// <summary>Fills the combo box (not through the base: Mono's text box cell would put its own text box in its place).</summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            ComboEditingControl combo = DataGridView.EditingControl as ComboEditingControl;
            if (combo == null) return;
            combo.Items.Clear();
            GridColumn column = OwningColumn == null ? null : OwningColumn.Tag as GridColumn;
            RepositoryItemComboBox items = column == null ? null : column.ColumnEdit as RepositoryItemComboBox;
            if (items != null)
                foreach (object o in items.Items) combo.Items.Add(o);
            combo.Text = initialFormattedValue as string ?? string.Empty;
        }
    }

    internal class ComboEditingControl : ComboBox, IDataGridViewEditingControl
    {
        public ComboEditingControl() { DropDownStyle = ComboBoxStyle.DropDown; }

        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get { return Text; } set { Text = value as string ?? string.Empty; } }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor { get { return Cursor; } }
        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style)
        {
            Font = style.Font;
            ForeColor = style.ForeColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    return DroppedDown;
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) { return EditingControlFormattedValue; }

        public void PrepareEditingControlForEdit(bool selectAll) { if (selectAll) SelectAll(); }

        protected override void OnTextChanged(EventArgs e)
        {
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnTextChanged(e);
        }
    }

    /// <summary>Prints the visible columns and rows of a grid as a table, page after page.</summary>
    internal class GridPrinter
    {
        private readonly GridControl grid;
        private int nextRow;

        public GridPrinter(GridControl grid) { this.grid = grid; }

        public PrintDocument CreateDocument()
        {
            PrintDocument doc = new PrintDocument { DocumentName = grid.FindForm() == null ? "Grid" : grid.FindForm().Text };
            doc.BeginPrint += delegate { nextRow = 0; };
            doc.PrintPage += PrintPage;
            return doc;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            DataGridViewColumn[] columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            Rectangle m = e.MarginBounds;
            int total = Math.Max(1, columns.Sum(c => c.Width));
            float scale = Math.Min(1f, (float)m.Width / total);
            using (Font font = new Font(grid.Font.FontFamily, 8f))
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                int lineHeight = (int)font.GetHeight(e.Graphics) + 4;
                int y = m.Top;
                float x = m.Left;
                foreach (DataGridViewColumn c in columns)
                {
                    RectangleF cell = new RectangleF(x, y, c.Width * scale, lineHeight);
                    e.Graphics.FillRectangle(Brushes.Gainsboro, cell);
                    e.Graphics.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                    e.Graphics.DrawString(c.HeaderText, bold, Brushes.Black, cell);
                    x += cell.Width;
                }
                y += lineHeight;
                while (nextRow < grid.Rows.Count && y + lineHeight <= m.Bottom)
                {
                    DataGridViewRow row = grid.Rows[nextRow++];
                    if (row.IsNewRow) continue;
                    x = m.Left;
                    foreach (DataGridViewColumn c in columns)
                    {
                        RectangleF cell = new RectangleF(x, y, c.Width * scale, lineHeight);
                        e.Graphics.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                        object v = row.Cells[c.Index].FormattedValue;
                        e.Graphics.DrawString(v == null ? string.Empty : v.ToString(), font, Brushes.Black, cell);
                        x += cell.Width;
                    }
                    y += lineHeight;
                }
            }
            e.HasMorePages = nextRow < grid.Rows.Count;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn column;

        internal OptionsColumn(GridColumn column) { this.column = column; }

        private bool allowEdit = true;

        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; column.Update(); } }
        /// <summary>
        /// Held but never read, so cells are never merged.
        /// </summary>
        public DefaultBoolean AllowMerge { get; set; }
    }

    /// <summary>A column of a view: the field it shows (FieldName), how, and its sort order.</summary>
    public class GridColumn : Component
    {
        private string caption, fieldName;
        private bool visible;
        private int visibleIndex = -1, width = 75, minWidth = 20;
        private ColumnSortOrder sortOrder;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            AppearanceCell = new AppearanceObject();
        }

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public RepositoryItem ColumnEdit { get; set; }
        internal ColumnView View { get; set; }
        internal DataGridViewColumn Bound { get; set; }

        public string Caption { get { return caption; } set { caption = value; Update(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value; Update(); } }
        public int Width { get { return width; } set { width = value; Update(); } }
        public int MinWidth { get { return minWidth; } set { minWidth = value; Update(); } }

        /// <summary>Shows or hides the column in the grid.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value && visibleIndex < 0 && View != null) visibleIndex = View.Columns.Count(c => c.visible && c != this);
                if (!value) visibleIndex = -1;
                Update();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Update(); }
        }

        /// <summary>Sorting by this column; the view re-sorts its rows.</summary>
        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                if (View != null) View.SetColumnSort(this, value);
            }
        }

        internal void SetSortOrderOnly(ColumnSortOrder order) { sortOrder = order; }

        internal void Update()
        {
            if (Bound == null) return;
            ApplyTo(Bound);
            if (Bound.DataGridView is GridControl) ((GridControl)Bound.DataGridView).FitColumns();
        }

        internal void ApplyTo(DataGridViewColumn c)
        {
            c.HeaderText = string.IsNullOrEmpty(caption) ? SplitName(fieldName) : caption;
            c.MinimumWidth = Math.Max(2, minWidth);
            c.Width = Math.Max(c.MinimumWidth, width);
            c.Visible = visible;
            c.ReadOnly = !OptionsColumn.AllowEdit;
            if (AppearanceCell.Options.UseFont && AppearanceCell.Font != null) c.DefaultCellStyle.Font = AppearanceCell.Font;
            // The Trimming value itself is not applied: any value but Default only turns wrapping
            // off.
            if (AppearanceCell.Options.UseTextOptions && AppearanceCell.TextOptions.Trimming != Trimming.Default)
                c.DefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // With Programmatic sorting, clicking a header does not sort. Rows are ordered only
            // through SortOrder, SortInfo and ApplySort, whereas a DevExpress grid sorts by a
            // header click by default.
            c.SortMode = DataGridViewColumnSortMode.Programmatic;
        }

        /// <summary>"ColorCode" reads "Color Code", as DevExpress captions a column without a caption.</summary>
        private static string SplitName(string name)
        {
            if (string.IsNullOrEmpty(name)) return string.Empty;
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1])) b.Append(' ');
                b.Append(name[i]);
            }
            return b.ToString();
        }
    }

    public class GridColumnCollection : DXCollection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        /// <summary>The column showing that field, or null.</summary>
        public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); } }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : DXCollection<GridColumnSortInfo>
    {
        private readonly ColumnView view;

        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        protected override void InsertItem(int index, GridColumnSortInfo item)
        {
            item.Column.SetSortOrderOnly(item.SortOrder);
            base.InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (GridColumnSortInfo info in this) info.Column.SetSortOrderOnly(ColumnSortOrder.None);
            base.ClearItems();
        }

        protected override void OnChanged()
        {
            base.OnChanged();
            view.ApplySort();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing a grid's data.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>A view of columns and rows; the rows are the grid's rows in the order shown.</summary>
    public abstract class ColumnView : BaseView
    {
        private int updateLock, sortLock;

        protected ColumnView()
        {
            Columns = CreateColumns();
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }

        protected virtual GridColumnCollection CreateColumns() { return new GridColumnCollection(this); }

        private bool IsShown { get { return GridControl != null && GridControl.MainView == this; } }

        /// <summary>The rows shown, without the row for a new record.</summary>
        public int RowCount
        {
            get
            {
                if (!IsShown) return 0;
                return GridControl.NewRowIndex >= 0 ? GridControl.Rows.Count - 1 : GridControl.Rows.Count;
            }
        }

        /// <summary>The record shown in that row, or null.</summary>
        public object GetRow(int rowHandle)
        {
            // Row handles here are the DataGridView's row indices. There are no group rows and no
            // special handle for the new-item row, so any negative handle gives null. DevExpress's
            // GetRow returns the new record for its new-item row handle.
            if (rowHandle < 0 || rowHandle >= RowCount) return null;
            return GridControl.Rows[rowHandle].DataBoundItem;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor field = Field(row, column);
            return field == null ? null : field.GetValue(row);
        }

        /// <summary>Sets the column's field of the record shown in that row.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor field = Field(row, column);
            if (field == null) return;
            Type type = Nullable.GetUnderlyingType(field.PropertyType) ?? field.PropertyType;
            object converted = value == null || type.IsInstanceOfType(value) ? value
                : type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
            field.SetValue(row, converted);
            GridControl.InvalidateRow(rowHandle);
        }

        /// <summary>Removes the record shown in that row from the bound list.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount) return;
            CurrencyManager cm = GridControl.Manager();
            if (cm != null)
            {
                cm.RemoveAt(rowHandle);
                if (!(cm.List is IBindingList)) cm.Refresh();
            }
            else
            {
                IList list = GridControl.BoundList();
                if (list != null) list.Remove(GetRow(rowHandle));
            }
        }

        /// <summary>The rows holding a selected cell (or the current row), in order.</summary>
        public int[] GetSelectedRows()
        {
            if (!IsShown) return new int[0];
            SortedSet<int> rows = new SortedSet<int>();
            foreach (DataGridViewCell cell in GridControl.SelectedCells) rows.Add(cell.RowIndex);
            foreach (DataGridViewRow row in GridControl.SelectedRows) rows.Add(row.Index);
            if (rows.Count == 0 && GridControl.CurrentCell != null) rows.Add(GridControl.CurrentCell.RowIndex);
            rows.RemoveWhere(r => r < 0 || r >= RowCount);
            return rows.ToArray();
        }

        public void BeginUpdate()
        {
            // SuspendLayout only defers layout, so the grid still repaints between BeginUpdate and
            // EndUpdate; DevExpress holds back redrawing the view until EndUpdate.
            if (updateLock++ == 0 && GridControl != null) GridControl.SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updateLock > 0 && --updateLock == 0 && GridControl != null)
            {
                GridControl.ResumeLayout();
                GridControl.Invalidate();
            }
        }

        public void BeginSort() { sortLock++; }

        public void EndSort()
        {
            if (sortLock > 0) sortLock--;
            ApplySort();
        }

        public override void EndInit()
        {
            if (GridControl != null && GridControl.MainView == this) GridControl.BuildColumns();
        }

        internal IEnumerable<GridColumn> OrderedColumns()
        {
            return OrderColumns();
        }

        protected virtual IEnumerable<GridColumn> OrderColumns()
        {
            return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Concat(Columns.Where(c => !c.Visible));
        }

        internal void SetColumnSort(GridColumn column, ColumnSortOrder order)
        {
            sortLock++;
            try
            {
                GridColumnSortInfo old = SortInfo.FirstOrDefault(i => i.Column == column);
                if (old != null) SortInfo.Remove(old);
                if (order != ColumnSortOrder.None) SortInfo.Add(new GridColumnSortInfo(column, order));
            }
            finally
            {
                sortLock--;
            }
            ApplySort();
        }

        /// <summary>Orders the bound list by the sort columns: through the list's own sorting, or else in place.</summary>
        internal void ApplySort()
        {
            if (sortLock > 0 || !IsShown || SortInfo.Count == 0) return;
            GridControl grid = GridControl;
            BindingSource bs = grid.DataSource as BindingSource;
            if (bs != null && bs.SupportsSorting)
            {
                bs.Sort = string.Join(",", SortInfo.Select(i => i.Column.FieldName + (i.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
                return;
            }
            // Without a sortable BindingSource, the records are reordered inside the bound list
            // itself, so code that reads the list afterwards sees the sorted order. Arrays and
            // read-only lists are left unsorted. DevExpress sorts only the view and leaves the
            // data source as it is.
            IList list = grid.BoundList();
            if (list == null || list.IsReadOnly || list.IsFixedSize || list.Count < 2) return;
            PropertyDescriptorCollection fields = ListBindingHelper.GetListItemProperties(list);
            var keys = SortInfo.Select(i => new { Field = fields.Find(i.Column.FieldName, true), Desc = i.SortOrder == ColumnSortOrder.Descending })
                               .Where(k => k.Field != null).ToArray();
            if (keys.Length == 0) return;
            object[] items = list.Cast<object>().ToArray();
            List<KeyValuePair<int, object>> indexed = items.Select((o, n) => new KeyValuePair<int, object>(n, o)).ToList();
            indexed.Sort((x, y) =>
            {
                foreach (var k in keys)
                {
                    int c = Comparer.Default.Compare(k.Field.GetValue(x.Value), k.Field.GetValue(y.Value));
                    if (c != 0) return k.Desc ? -c : c;
                }
                return x.Key.CompareTo(y.Key);
            });
            object[] sorted = indexed.Select(p => p.Value).ToArray();
            if (items.SequenceEqual(sorted)) return;
            for (int i = 0; i < sorted.Length; i++)
                if (!ReferenceEquals(list[i], sorted[i])) list[i] = sorted[i];
            if (bs != null) bs.ResetBindings(false);
            else { CurrencyManager cm = grid.Manager(); if (cm != null) cm.Refresh(); }
        }

        private static PropertyDescriptor Field(object row, GridColumn column)
        {
            if (row == null || column == null || column.FieldName == null) return null;
            return TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class GridOptionsView
    {
        /// <summary>
        /// Only ColumnAutoWidth is read, in ApplyViewOptions. No group panel, auto-filter row or
        /// detail buttons are shown, whatever these are set to.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public bool AllowGlyphSkinning { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        /// <summary>
        /// Never read, so selection is not tied to that field.
        /// </summary>
        public string CheckBoxSelectorField { get; set; }
    }

    public class GridView : ColumnView
    {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    public class BandedGridColumn : GridColumn
    {
        /// <summary>
        /// RowIndex only orders a band's columns, and every column sits in one header row; an
        /// AdvBandedGridView in DevExpress stacks columns with different RowIndex values under each
        /// other.
        /// </summary>
        public int RowIndex { get; set; }
    }

    public class OptionsBand
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridBandColumnCollection : DXCollection<BandedGridColumn>
    {
    }

    /// <summary>A caption over several columns; the grid shows a band's columns together, bands in their order.</summary>
    public class GridBand : Component
    {
        public GridBand() { Columns = new GridBandColumnCollection(); }

        /// <summary>
        /// Bands only set the order of columns. No band header is drawn, and Caption, Width,
        /// MinWidth and OptionsBand are not read.
        /// </summary>
        public string Caption { get; set; }
        public string Name { get; set; }
        public GridBandColumnCollection Columns { get; private set; }
        public int MinWidth { get; set; }
        public OptionsBand OptionsBand { get; } = new OptionsBand();
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }

    public class GridBandCollection : DXCollection<GridBand>
    {
    }

    public class BandedGridView : GridView
    {
        public GridBandCollection Bands { get; } = new GridBandCollection();

        /// <summary>Columns band by band (bands by VisibleIndex), each band's columns by row then by their order in it.</summary>
        protected override IEnumerable<GridColumn> OrderColumns()
        {
            List<GridColumn> ordered = new List<GridColumn>();
            foreach (GridBand band in Bands.OrderBy(b => b.VisibleIndex))
                ordered.AddRange(band.Columns.Select((c, n) => new { c, n }).OrderBy(x => x.c.RowIndex).ThenBy(x => x.n).Select(x => (GridColumn)x.c));
            ordered.AddRange(base.OrderColumns().Where(c => !ordered.Contains(c)));
            return ordered.Where(c => c.Visible).Concat(ordered.Where(c => !c.Visible));
        }
    }

    public class AdvBandedGridView : BandedGridView
    {
    }
}
