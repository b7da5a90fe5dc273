// Stands in for DevExpress.XtraEditors (DevExpress WinForms suite): forms, editors and dialogs, each a thin subclass
// of the WinForms control that does that work.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.LookAndFeel
{
    /// <summary>The skin a control is drawn with. WinForms draws its own way; the name is kept and a change is announced.</summary>
    public class UserLookAndFeel
    {
        private string skinName = "DevExpress Style";

        public event EventHandler StyleChanged;

        public string SkinName
        {
            get { return skinName; }
            set
            {
                if (skinName == value) return;
                skinName = value;
                EventHandler h = StyleChanged;
                if (h != null) h(this, EventArgs.Empty);
            }
        }

    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.LookAndFeel;

    /// <summary>A control that gives its style to the editors laid out in it.</summary>
    public interface IStyleController
    {
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new XtraBars.Ribbon.FormIconOptions(this);
        }

        public XtraBars.Ribbon.FormIconOptions IconOptions { get; private set; }
    }

    public class XtraUserControl : UserControl
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
    }

    public class SimpleButton : Button
    {
        /// <summary>
        /// StyleController is only held and nothing reads it, so the button keeps the WinForms
        /// look, whereas a DevExpress editor takes its appearance from its StyleController.
        /// </summary>
        public IStyleController StyleController { get; set; }
    }

    /// <summary>A single-line text editor.</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }
        /// <summary>
        /// MenuManager and StyleController are only held and never read here, so the text box keeps
        /// its WinForms context menu and look; in DevExpress the menu manager supplies the editor's
        /// menus and the controller its appearance.
        /// </summary>
        public IDXMenuManager MenuManager { get; set; }
        public IStyleController StyleController { get; set; }
    }

    /// <summary>A text editor with buttons at its right.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly EditorButtonStrip strip;

        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }

        internal ButtonEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            strip = new EditorButtonStrip(this, properties, b => false);
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            Rectangle r = strip == null ? new Rectangle(x, y, width, height) : strip.Split(x, y, width, height, specified);
            base.SetBoundsCore(r.X, r.Y, r.Width, r.Height, specified);
        }
    }

    /// <summary>A combo box whose text can be typed; extra buttons (Plus, Delete …) stand at its right.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();
        private readonly EditorButtonStrip strip;

        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            properties.Items.BindTo(Items);
            strip = new EditorButtonStrip(this, properties, b => b.Kind == ButtonPredefines.Combo);
        }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { properties.ButtonClick += value; }
            remove { properties.ButtonClick -= value; }
        }

        public RepositoryItemComboBox Properties { get { return properties; } }
        public IDXMenuManager MenuManager { get; set; }
        public IStyleController StyleController { get; set; }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            Rectangle r = strip == null ? new Rectangle(x, y, width, height) : strip.Split(x, y, width, height, specified);
            base.SetBoundsCore(r.X, r.Y, r.Width, r.Height, specified);
        }
    }

    /// <summary>
    /// A drop-down list bound to Properties.DataSource, showing DisplayMember, valued by ValueMember. As in DevExpress the
    /// value changes only when the person picks a row or code sets ItemIndex/EditValue; refilling the list keeps it.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        private readonly EditorButtonStrip strip;
        private object editValue;
        private bool selecting, keying;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            strip = new EditorButtonStrip(this, properties, b => b.Kind == ButtonPredefines.Combo);
            properties.DataChanged += delegate { Bind(); };
            SelectionChangeCommitted += delegate { TakeSelection(); };
            // Mono raises this before SelectionChangeCommitted for a pick in the list, and only this for a key
            SelectedIndexChanged += delegate { if (DroppedDown || keying) TakeSelection(); else if (!selecting) KeepValue(); };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemLookUpEdit Properties { get { return properties; } }
        public IStyleController StyleController { get; set; }

        /// <summary>The index of the selected data-source row; an index out of range selects nothing.</summary>
        public int ItemIndex
        {
            get { return SelectedIndex; }
            set
            {
                Select(value >= 0 && value < Items.Count ? value : -1);
                TakeSelection();
            }
        }

        /// <summary>The ValueMember of the selected row; setting it selects the row with that value.</summary>
        public object EditValue
        {
            get { return editValue; }
            // A value whose row index falls outside the list selects nothing, and TakeSelection
            // then leaves EditValue null; DevExpress's LookUpEdit keeps an EditValue that matches
            // no row and only shows no text for it.
            set { ItemIndex = value == null ? -1 : properties.GetDataSourceRowIndex(properties.ValueMember, value); }
        }

        private object RowValue()
        {
            if (SelectedIndex < 0) return null;
            return string.IsNullOrEmpty(properties.ValueMember) ? SelectedItem : SelectedValue;
        }

        private void TakeSelection()
        {
            object v = RowValue();
            if (Equals(v, editValue)) return;
            editValue = v;
            OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>The list moved the selection by itself (refilled, rebound): go back to the row of the value.</summary>
        private void KeepValue()
        {
            if (Equals(RowValue(), editValue)) return;
            Select(editValue == null ? -1 : properties.GetDataSourceRowIndex(properties.ValueMember, editValue));
        }

        private void Select(int index)
        {
            selecting = true;
            try
            {
                if (index >= Items.Count) index = -1;
                SelectedIndex = index;
                if (index == -1 && SelectedIndex != -1) SelectedIndex = -1;
            }
            finally
            {
                selecting = false;
            }
        }

        private void Bind()
        {
            DisplayMember = properties.DisplayMember ?? string.Empty;
            ValueMember = properties.ValueMember ?? string.Empty;
            DataSource = properties.DataSource;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            KeepValue();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            keying = true;
            try { base.OnKeyDown(e); }
            finally { keying = false; }
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EventHandler h = EditValueChanged;
            if (h != null) h(this, e);
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            Rectangle r = strip == null ? new Rectangle(x, y, width, height) : strip.Split(x, y, width, height, specified);
            base.SetBoundsCore(r.X, r.Y, r.Width, r.Height, specified);
        }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();

        public CheckEdit()
        {
            properties.CaptionChanged += delegate { Text = properties.Caption; };
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }
        public IDXMenuManager MenuManager { get; set; }
        public IStyleController StyleController { get; set; }

        public object EditValue
        {
            get { return Checked; }
            // A value that is not a bool goes through Convert.ToBoolean, so 1 gives checked and a
            // string such as "yes" throws FormatException, whereas DevExpress compares EditValue
            // with ValueChecked and ValueUnchecked and shows any other value as neither.
            set { Checked = value is bool ? (bool)value : value != null && Convert.ToBoolean(value); }
        }
    }

    /// <summary>A colour editor: shows the chosen colour; its button opens the colour dialog. EditValue is the Color.</summary>
    public class ColorEdit : ButtonEdit
    {
        private Color color = Color.Black;

        public ColorEdit()
        {
            ReadOnly = true;
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            ButtonClick += delegate
            {
                using (ColorDialog dlg = new ColorDialog { Color = color })
                    if (dlg.ShowDialog(this) == DialogResult.OK) Color = dlg.Color;
            };
        }

        public Color Color
        {
            get { return color; }
            // Here the editor's whole background takes the colour, and the text is the colour's
            // name or "R,G,B" with alpha left out, so red 200, green 10, blue 0 reads "200,10,0";
            // DevExpress's ColorEdit shows a small colour box beside the text instead.
            set { color = value; BackColor = value; Text = value.IsNamedColor ? value.Name : string.Format("{0},{1},{2}", value.R, value.G, value.B); }
        }

        public object EditValue
        {
            get { return color; }
            set { Color = value is Color ? (Color)value : Color.Black; }
        }
    }

    /// <summary>A number editor with spin buttons; as in DevExpress its range is open.</summary>
    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            // NumericUpDown throws ArgumentOutOfRangeException when Value is set outside Minimum
            // and Maximum, so an EditValue of 2000000000 throws here. DevExpress's SpinEdit sets
            // no bound when MinValue and MaxValue are both 0.
            Minimum = -1000000000m;
            Maximum = 1000000000m;
        }

        public RepositoryItemSpinEdit Properties { get { return properties; } }
        public IStyleController StyleController { get; set; }

        public object EditValue
        {
            get { return Value; }
            // A null EditValue becomes 0 and the getter always returns a decimal, so this editor
            // is never empty, unlike DevExpress's SpinEdit, which can hold null.
            set { Value = value == null ? 0m : Convert.ToDecimal(value); }
        }
    }

    /// <summary>A scroll bar: a WinForms horizontal or vertical scroll bar inside; Scroll is raised with this as sender.</summary>
    public abstract class ScrollBarBase : Control
    {
        private readonly ScrollBar bar;
        private int current;   // the bar's value as the suite's bar holds it: Mono's bar moves its thumb before it raises Scroll

        protected ScrollBarBase(ScrollBar bar)
        {
            this.bar = bar;
            bar.Dock = DockStyle.Fill;
            bar.Scroll += (s, e) =>
            {
                // as the suite's bar: the handlers see the value before the scroll (Value and OldValue); the bar takes NewValue after them
                ScrollEventArgs args = new ScrollEventArgs(e.Type, current, e.NewValue, e.ScrollOrientation);
                OnScroll(args);
                e.NewValue = args.NewValue;
                Value = args.NewValue;
            };
            Controls.Add(bar);
        }

        public event ScrollEventHandler Scroll;

        public int Value { get { return current; } set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); current = bar.Value; } }
        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; current = bar.Value; } }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; current = bar.Value; } }
        public int SmallChange { get { return bar.SmallChange; } set { bar.SmallChange = value; } }
        public int LargeChange { get { return bar.LargeChange; } set { bar.LargeChange = value; } }

        protected virtual void OnScroll(ScrollEventArgs e)
        {
            ScrollEventHandler h = Scroll;
            if (h != null) h(this, e);
        }
    }

    public class HScrollBar : ScrollBarBase
    {
        public HScrollBar() : base(new System.Windows.Forms.HScrollBar()) { Height = SystemInformation.HorizontalScrollBarHeight; }
    }

    public class VScrollBar : ScrollBarBase
    {
        public VScrollBar() : base(new System.Windows.Forms.VScrollBar()) { Width = SystemInformation.VerticalScrollBarWidth; }
    }

    /// <summary>Message boxes; with allowHtmlText the HTML tags are shown as plain text.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, DefaultBoolean allowHtmlText)
        {
            return MessageBox.Show(allowHtmlText == DefaultBoolean.True ? Html.ToPlainText(text) : text, caption, buttons);
        }
    }

    /// <summary>A small window asking for one line of text.</summary>
    public static class XtraInputBox
    {
        /// <returns>The text entered, or null when the person cancels.</returns>
        public static string Show(string prompt, string title, string defaultResponse)
        {
            using (Form form = new Form())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(360, 110);
                Label label = new Label { Text = prompt, Location = new Point(10, 10), Size = new Size(340, 30) };
                TextBox box = new TextBox { Text = defaultResponse ?? string.Empty, Location = new Point(10, 44), Size = new Size(340, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(194, 76), Size = new Size(75, 24) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 76), Size = new Size(75, 24) };
                form.Controls.AddRange(new Control[] { label, box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }
    }

    /// <summary>The WinForms open-file dialog under DevExpress's name.</summary>
    public class XtraOpenFileDialog : Component
    {
        private readonly OpenFileDialog dialog = new OpenFileDialog();

        public bool AddExtension { get { return dialog.AddExtension; } set { dialog.AddExtension = value; } }
        public bool CheckFileExists { get { return dialog.CheckFileExists; } set { dialog.CheckFileExists = value; } }
        public string DefaultExt { get { return dialog.DefaultExt; } set { dialog.DefaultExt = value; } }
        public string FileName { get { return dialog.FileName; } set { dialog.FileName = value; } }
        public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }
        public string InitialDirectory { get { return dialog.InitialDirectory; } set { dialog.InitialDirectory = value; } }
        public bool Multiselect { get { return dialog.Multiselect; } set { dialog.Multiselect = value; } }
        public string Title { get { return dialog.Title; } set { dialog.Title = value; } }

        public DialogResult ShowDialog(IWin32Window owner) { return dialog.ShowDialog(owner); }

        protected override void Dispose(bool disposing) { if (disposing) dialog.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>The WinForms save-file dialog under DevExpress's name.</summary>
    public class XtraSaveFileDialog : Component
    {
        private readonly SaveFileDialog dialog = new SaveFileDialog();

        public bool AddExtension { get { return dialog.AddExtension; } set { dialog.AddExtension = value; } }
        public string DefaultExt { get { return dialog.DefaultExt; } set { dialog.DefaultExt = value; } }
        public string FileName { get { return dialog.FileName; } set { dialog.FileName = value; } }
        public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }
        public int FilterIndex { get { return dialog.FilterIndex; } set { dialog.FilterIndex = value; } }
        public string InitialDirectory { get { return dialog.InitialDirectory; } set { dialog.InitialDirectory = value; } }
        public string Title { get { return dialog.Title; } set { dialog.Title = value; } }

        public DialogResult ShowDialog(IWin32Window owner) { return dialog.ShowDialog(owner); }

        protected override void Dispose(bool disposing) { if (disposing) dialog.Dispose(); base.Dispose(disposing); }
    }
}
