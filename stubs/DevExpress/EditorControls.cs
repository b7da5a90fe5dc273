// Stands in for DevExpress.XtraEditors.Controls (DevExpress WinForms suite): editor buttons, combo items, look-up columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleLeft }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Plus, Combo, Ellipsis, Delete }

    /// <summary>A button shown at the side of an editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Caption = string.Empty;
            Enabled = true;
            Visible = true;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance, string toolTip,
            object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
            Image = image;
            ToolTip = toolTip;
        }

        public ButtonPredefines Kind { get; private set; }
        internal string Caption { get; private set; }
        internal bool Enabled { get; private set; }
        internal bool Visible { get; private set; }
        internal Image Image { get; private set; }
        internal string ToolTip { get; private set; }

        /// <summary>The text a plain button shows for this kind.</summary>
        internal string Glyph
        {
            get
            {
                switch (Kind)
                {
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Delete: return "\u00D7";
                    case ButtonPredefines.Combo: return "\u25BC";
                    default: return string.IsNullOrEmpty(Caption) ? "..." : Caption;
                }
            }
        }
    }

    public class EditorButtonCollection : DXCollection<EditorButton>
    {
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; private set; }
    }

    /// <summary>A column of a look-up's drop-down (the stand-in's drop-down shows the DisplayMember only).</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
        }
    }

    public class LookUpColumnInfoCollection : DXCollection<LookUpColumnInfo>
    {
    }

    /// <summary>The items of a combo box. Standalone it keeps its own list; once an editor shows it, it is that editor's list.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private IList inner = new ArrayList();

        internal void BindTo(IList target)
        {
            foreach (object o in inner) target.Add(o);
            inner = target;
        }

        public object this[int index] { get { return inner[index]; } set { inner[index] = value; } }

        public int Add(object item) { return inner.Add(item ?? string.Empty); }   // the suite takes a null item; Mono's combo box does not: an empty entry
        public void Clear() { inner.Clear(); }
        public IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
    }

    /// <summary>
    /// The extra buttons of an editor (those the WinForms control does not draw itself): plain buttons placed at the
    /// editor's right, in the editor's parent, which take their width from the editor's bounds.
    /// </summary>
    internal sealed class EditorButtonStrip
    {
        private const int ButtonWidth = 22;
        private readonly Control edit;
        private readonly RepositoryItemButtonEdit properties;
        private readonly Func<EditorButton, bool> drawnByControl;
        private readonly List<Button> buttons = new List<Button>();
        private Rectangle fullBounds;

        public EditorButtonStrip(Control edit, RepositoryItemButtonEdit properties, Func<EditorButton, bool> drawnByControl)
        {
            this.edit = edit;
            this.properties = properties;
            this.drawnByControl = drawnByControl;
            properties.ButtonsChanged += delegate { Rebuild(); };
            edit.ParentChanged += delegate { Reparent(); };
            edit.VisibleChanged += delegate { foreach (Button b in buttons) b.Visible = edit.Visible && ((EditorButton)b.Tag).Visible; };
            edit.EnabledChanged += delegate { foreach (Button b in buttons) b.Enabled = edit.Enabled && ((EditorButton)b.Tag).Enabled; };
        }

        public int Width { get { return buttons.Count(b => ((EditorButton)b.Tag).Visible) * ButtonWidth; } }

        /// <summary>Called by the editor's SetBoundsCore: the bounds meant for editor and buttons together, less the buttons.</summary>
        public Rectangle Split(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // a width not given here is the editor's own (already less the buttons): keep the whole width set last
            if ((specified & BoundsSpecified.Width) == 0 && !fullBounds.IsEmpty) width = fullBounds.Width;
            return Split(new Rectangle(x, y, width, height));
        }

        private Rectangle Split(Rectangle bounds)
        {
            fullBounds = bounds;
            int w = Width;
            int x = bounds.Right - w;
            foreach (Button b in buttons)
            {
                if (!((EditorButton)b.Tag).Visible) continue;
                b.SetBounds(x, bounds.Y, ButtonWidth, Math.Max(bounds.Height, 22));   // Mono draws no glyph on a lower button
                x += ButtonWidth;
            }
            return new Rectangle(bounds.X, bounds.Y, Math.Max(bounds.Width - w, 10), bounds.Height);
        }

        private void Rebuild()
        {
            foreach (Button b in buttons) { if (b.Parent != null) b.Parent.Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (EditorButton eb in properties.Buttons)
            {
                if (drawnByControl(eb)) continue;
                EditorButton pressed = eb;
                Button b = new Button { Text = eb.Glyph, Tag = eb, Enabled = eb.Enabled, Visible = eb.Visible, Image = eb.Image, FlatStyle = FlatStyle.System };
                if (!string.IsNullOrEmpty(eb.ToolTip)) new ToolTip().SetToolTip(b, eb.ToolTip);
                b.Click += delegate { properties.RaiseButtonClick(edit, new ButtonPressedEventArgs(pressed)); };
                buttons.Add(b);
            }
            Reparent();
            if (!fullBounds.IsEmpty) edit.Bounds = fullBounds;
            else edit.Width = edit.Width;
        }

        private void Reparent()
        {
            foreach (Button b in buttons)
            {
                if (b.Parent == edit.Parent) continue;
                if (b.Parent != null) b.Parent.Controls.Remove(b);
                if (edit.Parent != null) edit.Parent.Controls.Add(b);
            }
            if (!fullBounds.IsEmpty) Split(fullBounds);
        }
    }
}
