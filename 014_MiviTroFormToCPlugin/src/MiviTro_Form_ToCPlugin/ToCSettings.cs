/*
 * Holds the layout options of the table as properties grouped for a property grid, with defaults
 * in the field initializers. The constructor fills CaptionsDic with a default caption for every
 * column variable, then gives the seven column captions the captions of their default variables.
 * Each setter goes through Set, which ignores equal values, marks the owning list modified through
 * Parent and raises PropertyChanged. Parent and CaptionsDic are left out of the XML.
 * ToCDocument.LoadFromFile therefore links Parent again after reading, and captions read from a
 * file replace the ones the constructor set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using MiviTro.Geometry;

namespace PelsaLin
{
    /// <summary>
    /// How the Table of Contents is drawn: where, its size, text styles and what each column shows (shown in the property grid)
    /// </summary>
    [Serializable]
    public class ToCSettings : INotifyPropertyChanged
    {
        #region Enums

        /// <summary>
        /// Stored in the XML by name, like ColumnVars; the default set in the field initializer is
        /// Left.
        /// </summary>
        public enum HorJustifications
        {
            Fit, Center, Left, Right
        }

        /// <summary>
        /// Each value picks what a column shows, and its int value is the key into CaptionsDic.
        /// XmlSerializer stores the value by name, so renaming a member stops files that hold the
        /// old name from loading. Reordering members only shifts the keys, which are rebuilt on
        /// each construction.
        /// </summary>
        public enum ColumnVars
        {
            Description, DrawingName, DrawingNameWOExtension, Layout, PageNo, Path,
            User1, User2, User3, User4, User5, User6, User7, User8, User9, User10, User11, User12, UserBool
        }

        #endregion

        #region Events

        /// <summary>
        /// Keeps binary serialization from carrying the subscribers along, as in ToCItem.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructor

        public ToCSettings()
        {
            // Filled before the captions below read from it; a key is written for every member of
            // ColumnVars, so any variable can be looked up.
            CaptionsDic = new Dictionary<int, string>();
            foreach (ColumnVars v in Enum.GetValues(typeof(ColumnVars)))
                CaptionsDic[(int)v] = DefaultCaption(v);
            // Field initializers run before the constructor body, so c1Var is already PageNo here
            // and c1Caption becomes "Page"; likewise c2Caption gets "Drawing", c3Caption
            // "Description" and c5Caption "User1". The fields are written directly, not through
            // Set, so no event is raised.
            c1Caption = CaptionsDic[(int)c1Var];
            c2Caption = CaptionsDic[(int)c2Var];
            c3Caption = CaptionsDic[(int)c3Var];
            c4Caption = CaptionsDic[(int)c4Var];
            c5Caption = CaptionsDic[(int)c5Var];
            c6Caption = CaptionsDic[(int)c6Var];
            c7Caption = CaptionsDic[(int)c7Var];
        }

        #endregion

        #region Fields

        /// <summary>
        /// Defaults of a new table, also kept for any property a .ToC file leaves out, because
        /// XmlSerializer builds the object with the parameterless constructor before setting what
        /// it reads.
        /// </summary>
        private gPoint insertionPoint = new gPoint(0, 0);
        private string textStyle = "Standard", headingTextStyle = "Standard", subHeadingTextStyle = "Standard";
        private int columnCount = 3, tableMaxRows = 30;
        private double textHeight = 2.5, textHeightPadding = 1, headingHeight = 3.5, subHeadingHeight = 3, tableWidth = 180,
            lineWidth = 0, textWidthPadding = 1;
        private bool showFolderHeaders = true;
        private string emptyCellText = "", trueValueText = "Yes", falseValueText = "No";
        private HorJustifications horJust = HorJustifications.Left;
        /// <summary>
        /// Default columns: page number, drawing name without extension, description, layout and
        /// the first three user fields.
        /// </summary>
        private ColumnVars c1Var = ColumnVars.PageNo, c2Var = ColumnVars.DrawingNameWOExtension, c3Var = ColumnVars.Description,
            c4Var = ColumnVars.Layout, c5Var = ColumnVars.User1, c6Var = ColumnVars.User2, c7Var = ColumnVars.User3;
        private string c1Caption, c2Caption, c3Caption, c4Caption, c5Caption, c6Caption, c7Caption;

        #endregion

        #region Properties

        /// <summary>
        /// The list these settings belong to: a change marks it modified
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public ToCItemCollection Parent { get; set; }

        /// <summary>
        /// The default caption of each column variable, by (int)ColumnVars
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public Dictionary<int, string> CaptionsDic { get; private set; }

        [Category("Table"), Description("Upper left corner of the table")]
        public gPoint InsertionPoint { get { return insertionPoint; } set { Set(ref insertionPoint, value); } }
        /// <summary>
        /// The value is clamped to 1..7 before the comparison in Set, e.g. 0 becomes 1 and 9
        /// becomes 7; setting 9 while the count is already 7 raises nothing and marks nothing.
        /// </summary>
        [Category("Table"), Description("Number of columns (1 to 7)")]
        public int ColumnCount { get { return columnCount; } set { Set(ref columnCount, Math.Max(1, Math.Min(7, value))); } }
        /// <summary>
        /// Only a lower bound of 1 is kept, e.g. 0 or -5 becomes 1; there is no upper limit.
        /// </summary>
        [Category("Table"), Description("Rows per column block; further rows start a new block to the right")]
        public int TableMaxRows { get { return tableMaxRows; } set { Set(ref tableMaxRows, Math.Max(1, value)); } }
        [Category("Table")]
        public double TableWidth { get { return tableWidth; } set { Set(ref tableWidth, value); } }
        [Category("Table")]
        public double LineWidth { get { return lineWidth; } set { Set(ref lineWidth, value); } }
        [Category("Table"), Description("Show a header row for each drawings folder")]
        public bool ShowFolderHeaders { get { return showFolderHeaders; } set { Set(ref showFolderHeaders, value); } }
        [Category("Text")]
        public string TextStyle { get { return textStyle; } set { Set(ref textStyle, value); } }
        [Category("Text")]
        public string HeadingTextStyle { get { return headingTextStyle; } set { Set(ref headingTextStyle, value); } }
        [Category("Text")]
        public string SubHeadingTextStyle { get { return subHeadingTextStyle; } set { Set(ref subHeadingTextStyle, value); } }
        [Category("Text")]
        public double TextHeight { get { return textHeight; } set { Set(ref textHeight, value); } }
        [Category("Text")]
        public double TextHeightPadding { get { return textHeightPadding; } set { Set(ref textHeightPadding, value); } }
        [Category("Text")]
        public double HeadingHeight { get { return headingHeight; } set { Set(ref headingHeight, value); } }
        [Category("Text")]
        public double SubHeadingHeight { get { return subHeadingHeight; } set { Set(ref subHeadingHeight, value); } }
        [Category("Text")]
        public double TextWidthPadding { get { return textWidthPadding; } set { Set(ref textWidthPadding, value); } }
        [Category("Text")]
        public HorJustifications HorJust { get { return horJust; } set { Set(ref horJust, value); } }
        [Category("Text")]
        public string EmptyCellText { get { return emptyCellText; } set { Set(ref emptyCellText, value); } }
        [Category("Text")]
        public string TrueValueText { get { return trueValueText; } set { Set(ref trueValueText, value); } }
        [Category("Text")]
        public string FalseValueText { get { return falseValueText; } set { Set(ref falseValueText, value); } }

        /// <summary>
        /// Each variable has its own caption property; changing a variable leaves its caption as it
        /// was, so the caption must be set separately.
        /// </summary>
        [Category("Columns")]
        public ColumnVars C1Var { get { return c1Var; } set { Set(ref c1Var, value); } }
        [Category("Columns")]
        public string C1Caption { get { return c1Caption; } set { Set(ref c1Caption, value); } }
        [Category("Columns")]
        public ColumnVars C2Var { get { return c2Var; } set { Set(ref c2Var, value); } }
        [Category("Columns")]
        public string C2Caption { get { return c2Caption; } set { Set(ref c2Caption, value); } }
        [Category("Columns")]
        public ColumnVars C3Var { get { return c3Var; } set { Set(ref c3Var, value); } }
        [Category("Columns")]
        public string C3Caption { get { return c3Caption; } set { Set(ref c3Caption, value); } }
        [Category("Columns")]
        public ColumnVars C4Var { get { return c4Var; } set { Set(ref c4Var, value); } }
        [Category("Columns")]
        public string C4Caption { get { return c4Caption; } set { Set(ref c4Caption, value); } }
        [Category("Columns")]
        public ColumnVars C5Var { get { return c5Var; } set { Set(ref c5Var, value); } }
        [Category("Columns")]
        public string C5Caption { get { return c5Caption; } set { Set(ref c5Caption, value); } }
        [Category("Columns")]
        public ColumnVars C6Var { get { return c6Var; } set { Set(ref c6Var, value); } }
        [Category("Columns")]
        public string C6Caption { get { return c6Caption; } set { Set(ref c6Caption, value); } }
        [Category("Columns")]
        public ColumnVars C7Var { get { return c7Var; } set { Set(ref c7Var, value); } }
        [Category("Columns")]
        public string C7Caption { get { return c7Caption; } set { Set(ref c7Caption, value); } }

        #endregion

        #region Methods

        /// <summary>
        /// Both drawing name variants share the caption "Drawing"; members without a case use their
        /// own name, e.g. User7 gives "User7" and Layout gives "Layout".
        /// </summary>
        private static string DefaultCaption(ColumnVars v)
        {
            switch (v)
            {
                case ColumnVars.DrawingName: return "Drawing";
                case ColumnVars.DrawingNameWOExtension: return "Drawing";
                case ColumnVars.PageNo: return "Page";
                case ColumnVars.UserBool: return "Yes/No";
                default: return v.ToString();
            }
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value)) return;
            field = value;
            // Parent is null while XmlSerializer sets properties during a load, so reading a file
            // marks nothing; LoadFromFile then links the list and clears Modified.
            if (Parent != null) Parent.Modified = true;
            // Raised after Modified is set, so a handler already sees the list marked.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
