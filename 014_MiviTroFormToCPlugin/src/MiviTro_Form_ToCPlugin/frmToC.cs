/*
 * Shows a ribbon dialog for building a table of contents of project drawings and placing it in the
 * active drawing. The grid lists the ToCItem rows of a ToCItemCollection, and the property grid
 * edits that collection's settings; any change to either invalidates the document. A DrawOverAll
 * hook calls DrawToC with the paint render on each repaint, which draws a preview. Do It calls
 * DrawToC with a null render, which adds real rectangles and texts instead. DrawToC walks the grid
 * rows and places headers, folder rows and cells relative to the settings' InsertionPoint.
 * DismissReason tells Load, FormClosing and the overlay whether the form was only hidden for a
 * while.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.IO;
using AldaVio;
using AldaVio.DrawingForm;
using AldaVio.HelperClasses;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using MiviTro.Professional.vdObjects;
using DevExpress.XtraGrid.Views.Grid;
using MiviTro.Professional.vdPrimaries;
using VIZ;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.Control;
using MiviTro.Render;
using MiviTro.Geometry;
using MiviTro.Professional.vdCollections;

namespace PelsaLin
{
    public partial class frmToC : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Events

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the form around the drawing that is active when the form is created. TheDoc keeps
        /// that document for all later drawing and invalidation.
        /// </summary>
        public frmToC(Workspace ws)
        {
            // InitializeComponent must run first, because the lines below use
            // repositoryItemComboBox1 and pg, and it creates them.
            InitializeComponent();
            WorkSpace = ws;
            this.IconOptions.Icon = ws.ProgramIcon;
            this.Text = "Table of Contents Generator (Beta v1)";
            // TheDoc must be set before the next statement. That statement reaches the drawing
            // form through TheDoc.ActionControl and hooks DrawOverAll, so every repaint of the
            // drawing also paints the ToC preview.
            TheDoc = ws.ActiveDrawing;
            ((frmDraw)TheDoc.ActionControl.FindForm()).vdScrollableControl1.BaseControl.DrawOverAll += BaseControl_DrawOverAll;

            // Fills the combo box editor that the three text style rows of the property grid use
            // with the document's text style names. The Clear first means the list holds only this
            // document's styles.
            repositoryItemComboBox1.Items.Clear();
            foreach (vdTextstyle tstyle in TheDoc.TextStyles)
            {
                repositoryItemComboBox1.Items.Add(tstyle.Name);
            }

            // SetWorkspace gives the new, empty collection the workspace it scans from. The two
            // PropertyChanged subscriptions make every edit repaint the preview through
            // TheDoc.Invalidate. bbiOpen repeats these steps for a collection loaded from a file.
            TheCollection = new ToCItemCollection();
            TheCollection.SetWorkspace(ws);
            pg.SelectedObject = TheCollection.Settings;
            TheCollection.Settings.PropertyChanged += Settings_PropertyChanged;
            TheCollection.PropertyChanged += TheCollection_PropertyChanged;
        }

        #endregion

        #region Properties

        public Workspace WorkSpace { get; set; }

        public ToCItemCollection TheCollection { get; set; }

        /// <summary>
        /// None means the form is open normally. PickInsertionPoint and PreviewToC mean it was
        /// hidden so the user can work in the drawing and come back. PostDoIt marks that the ToC
        /// was generated and the form is closing, which stops FormClosing from offering to save a
        /// second time.
        /// </summary>
        public enum DismissReasons
        {
            None, PickInsertionPoint, PreviewToC, PostDoIt
        }

        /// <summary>
        /// Read by Load, FormClosing and the overlay painter. While it is not None, the overlay
        /// also draws the return prompt over the drawing.
        /// </summary>
        public DismissReasons DismissReason { get; set; }

        public vdDocument TheDoc { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Do the actual drawing
        /// </summary>
        /// <param name="render"></param>
        private void DrawToC(vdRender render)        
        {
            // Wrapping into further tables shifts InsertionPoint.x to the right, and this method
            // runs on every repaint through the overlay. The original x is therefore kept here and
            // written back at the end. Without that, each repaint that wraps would push the next
            // preview one more TableWidth to the right.
            double ipx = TheCollection.Settings.InsertionPoint.x;
            // Nothing is drawn unless Commands.IsActiveDrawing confirms an active drawing for the
            // workspace, with echo turned on. A null workspace skips this check.
            if (WorkSpace != null) if (!Commands.IsActiveDrawing(WorkSpace, bEcho: true)) return;            
            if (TheDoc == null) throw new NullReferenceException("TheDoc is null");            
            // An empty collection draws nothing. Only the generate call, whose render is null,
            // shows the message, because the overlay call runs on every repaint and would pop it
            // up again each time.
            if (TheCollection.Count == 0) { if (render == null) XtraMessageBox.Show("Please click [Refresh] on the toolbar and try again."); return; }
            
            // Styles are looked up by the names stored in the settings, which are the same names
            // the combo box editor offers.
            vdTextstyle normalStyle   = TheDoc.TextStyles.FindName(TheCollection.Settings.TextStyle);
            vdTextstyle headingStyle  = TheDoc.TextStyles.FindName(TheCollection.Settings.HeadingTextStyle);
            vdTextstyle subHeadingStyle = TheDoc.TextStyles.FindName(TheCollection.Settings.SubHeadingTextStyle);

            int colCount              = TheCollection.Settings.ColumnCount;
            string lastfoldername     = null;
            int pageCount             = 0, rowCount = 1;
            // Each row is the text height plus padding above and below. For example, TextHeight
            // 2.5 and TextHeightPadding 0.5 give a cellHeight of 3.5. Columns split TableWidth
            // evenly, so a width of 180 with 3 columns gives a cellWidth of 60.
            double cellHeight         = TheCollection.Settings.TextHeight + TheCollection.Settings.TextHeightPadding * 2;
            double headingHeight      = TheCollection.Settings.HeadingHeight;
            double subHeaderingHeight = TheCollection.Settings.SubHeadingHeight;
            double cellWidth          = TheCollection.Settings.TableWidth / colCount;

            // The header is row 0, placed one cellHeight below InsertionPoint.y. Data rows start
            // at rowCount 1, just under it.
            DrawTableHeader(cellHeight, cellWidth, normalStyle, colCount, render);

            // Seeds lastfoldername with the first collection item's folder, so no section header
            // is drawn before a first row from that folder. The folder text is the directory name
            // with forward slashes turned into backslashes and every \Drawings\ segment removed,
            // both separators included.
            if (TheCollection.Count > 0)
                lastfoldername = Path.GetDirectoryName(TheCollection[0].Path).Replace('/', '\\').Replace(@"\Drawings\", "");

            // Rows are taken from the grid view, not from TheCollection, so the table follows the
            // grid's current order, including Move Up/Down, and lists only the rows the view
            // shows. Rows with IncludeThis unchecked are skipped without using a row slot or a
            // page number.
            for (int r = 0; r <= gridView1.RowCount - 1; r++)
            {
                ToCItem tocItem = gridView1.GetRow(r) as ToCItem;
                if (tocItem.IncludeThis)
                {
                    // Wrap: when rowCount passes TableMaxRows, a new table starts one TableWidth
                    // to the right with its own header row. With TableMaxRows 20, rows 1 to 20
                    // fill the first table, and the 21st row becomes row 1 of the second. Section
                    // header rows also use row slots, so they count toward this limit.
                    if (rowCount > TheCollection.Settings.TableMaxRows)
                    {
                        rowCount = 0;
                        TheCollection.Settings.InsertionPoint.x += TheCollection.Settings.TableWidth;
                        DrawTableHeader(cellHeight, cellWidth, headingStyle, colCount, render);
                        rowCount = 1;
                    }

                    string foldername = Path.GetDirectoryName(tocItem.Path).Replace('/', '\\').Replace(@"\Drawings\", "");
                    // A folder change is checked on every included row and always updates
                    // lastfoldername. A header row is drawn, and a row slot used, only when
                    // ShowFolderHeaders is on.
                    if (lastfoldername != foldername)
                    {
                        lastfoldername = foldername;
                        if (TheCollection.Settings.ShowFolderHeaders)
                        {
                            // The section header sits at the current row position, computed with
                            // the same formula as a data row, and spans the full table width.
                            DrawSectionHeader(new gPoint(
                                TheCollection.Settings.InsertionPoint.x,
                                TheCollection.Settings.InsertionPoint.y - cellHeight - rowCount * cellHeight),
                                cellHeight, subHeadingStyle, foldername, render);
                            rowCount++;
                        }
                    }

                    // pageCount counts included rows only, so a PageNo column numbers them 1, 2, 3
                    // in grid order, however many rows are left out between them.
                    pageCount++;
                    // One cell per configured column. Each call builds its own rectangle and text
                    // for that column.
                    for (int c = 0; c < colCount; c++)
                    {
                        DrawDrawingRow(c, cellHeight, rowCount, cellWidth, normalStyle, pageCount, tocItem, colCount, render);
                    }
                    rowCount++;
                }
            }

            TheCollection.Settings.InsertionPoint.x = ipx;
        }

        /// <summary>
        /// Builds one data cell: a rectangle at column col of row rowCntr, with a text inside it.
        /// The cell starts at x = InsertionPoint.x + col*cellWidth and y = InsertionPoint.y -
        /// cellHeight - rowCntr*cellHeight. With cellHeight 3.5, cellWidth 60, row 2 and column 1,
        /// that is (x+60, y-10.5).
        /// </summary>
        private void DrawDrawingRow(int col, double cellHeight, int rowCntr, double cellWidth,
            vdTextstyle style, int pageCntr, ToCItem tocItem, int colCount, vdRender render)
        {
            // create a rectangle
            vdRect rect = new vdRect(TheDoc);
            rect.setDocumentDefaults();
            rect.InsertionPoint = new gPoint(
                TheCollection.Settings.InsertionPoint.x + col * cellWidth,
                TheCollection.Settings.InsertionPoint.y - cellHeight - rowCntr * cellHeight);
            rect.Width = TheCollection.Settings.TableWidth / colCount;
            rect.Height = cellHeight;
            rect.PenWidth = TheCollection.Settings.LineWidth;

            // A null render means a real generate: the rectangle becomes an entity of the active
            // layout and is updated and invalidated so it shows. Otherwise it is a throwaway
            // entity, drawn straight into the paint render with colour index 2 and the HIDDEN2
            // line type, and never added to the document.
            if (render == null)
            {
                TheDoc.ActiveLayOut.Entities.Add(rect); // add it and render it
                rect.Update();
                rect.Invalidate();
            }
            else
            {
                rect.PenColor.ColorIndex = 2;
                rect.LineType = TheDoc.LineTypes.FindName("HIDDEN2");
                rect.Draw(render);
            }

            // Create the text string
            vdText txt = new vdText(TheDoc);
            // The text runs from TextWidthPadding inside the left edge to TextWidthPadding short
            // of the right edge, at the cell's vertical middle. Fit justification stretches the
            // text between these two points. For a cell starting at x 60, 60 wide, with padding 1,
            // that is from 61 to 119.
            txt.setDocumentDefaults();
            txt.InsertionPoint = new gPoint(
                rect.InsertionPoint.x + TheCollection.Settings.TextWidthPadding,
                rect.InsertionPoint.y + cellHeight / 2);
            txt.AlignmentPoint = new gPoint(
                rect.InsertionPoint.x + (cellWidth - TheCollection.Settings.TextWidthPadding),
                rect.InsertionPoint.y + cellHeight / 2);
            txt.Height = TheCollection.Settings.TextHeight;
            txt.Style = style;

            // These are only defaults. GetFormattedRowColTextString overrides the horizontal
            // justification from the settings, and sets both justifications for a PageNo column.
            txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHFit;
            txt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;

            // Fills the text and may move its insertion point, depending on HorJust and on the
            // column's content choice.
            GetFormattedRowColTextString(pageCntr, tocItem, col, rect, ref txt);

            // An item value that is null or empty is replaced by the configured EmptyCellText.
            if (string.IsNullOrEmpty(txt.TextString)) txt.TextString = TheCollection.Settings.EmptyCellText;

            // Same split as for the rectangle: a real entity on generate, a preview-only draw
            // otherwise.
            if (render == null)
            {
                TheDoc.ActiveLayOut.Entities.Add(txt);
                txt.Update();
                txt.Invalidate();
            }
            else
            {
                txt.PenColor.ColorIndex = 2;
                txt.LineType = TheDoc.LineTypes.FindName("HIDDEN2");
                txt.Draw(render);
            }
        }

        /// <summary>
        /// Sets the text's justification from the settings, then the text of one cell. colIndex 0
        /// to 6 selects C1Var to C7Var, and that ColumnVars value chooses which ToCItem field is
        /// shown. The seven inner switches are identical apart from the CnVar they read, so a new
        /// ColumnVars member has to be added to each of them. A colIndex above 6, or a value with
        /// no case, leaves TextString as it was.
        /// </summary>
        private void GetFormattedRowColTextString(int pageCntr, ToCItem tocItem, int colIndex,
            vdRect r, ref vdText t)
        {
            // apply justification for text
            switch (TheCollection.Settings.HorJust)
            {
                // Fit keeps the insertion and alignment points set by the caller, so the text is
                // stretched between the padded edges.
                case ToCSettings.HorJustifications.Fit:
                    t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHFit;
                    break;
                // Center moves the insertion point to the middle of the cell's bounding box.
                case ToCSettings.HorJustifications.Center:
                    t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                    t.InsertionPoint = r.BoundingBox.MidPoint;
                    break;
                // Left keeps the caller's insertion point, TextWidthPadding inside the left edge.
                case ToCSettings.HorJustifications.Left:
                    t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignLeft;
                    break;
                // Right anchors the text at the right edge less half the padding. With a right
                // edge at 120 and TextWidthPadding 1, the text ends at 119.5, on the cell's middle
                // line.
                case ToCSettings.HorJustifications.Right:
                    t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignRight;
                    t.InsertionPoint = new gPoint(r.BoundingBox.Right - TheCollection.Settings.TextWidthPadding/2, r.BoundingBox.MidPoint.y);
                    break;
                default:
                    break;
            }

            switch (colIndex)
            {
                case 0:
                    switch (TheCollection.Settings.C1Var)
                    {
                        case ToCSettings.ColumnVars.Description:
                            t.TextString = tocItem.Description;
                            break;
                        case ToCSettings.ColumnVars.DrawingName:
                            t.TextString = tocItem.Name;
                            break;
                        // The drawing name with its extension dropped, so A-101.dwg becomes A-101.
                        case ToCSettings.ColumnVars.DrawingNameWOExtension:
                            t.TextString = Path.GetFileNameWithoutExtension(tocItem.Name);
                            break;
                        case ToCSettings.ColumnVars.Layout:
                            t.TextString = tocItem.Layout;
                            break;
                        // A page number is always centred in its cell, overriding the HorJust
                        // choice made above.
                        case ToCSettings.ColumnVars.PageNo:
                            t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                            t.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;
                            t.InsertionPoint = r.BoundingBox.MidPoint;
                            t.TextString = pageCntr.ToString();
                            break;
                        case ToCSettings.ColumnVars.Path:
                            t.TextString = tocItem.Path;
                            break;
                        case ToCSettings.ColumnVars.User1:
                            t.TextString = tocItem.User1;
                            break;
                        case ToCSettings.ColumnVars.User2:
                            t.TextString = tocItem.User2;
                            break;
                        case ToCSettings.ColumnVars.User3:
                            t.TextString = tocItem.User3;
                            break;
                        case ToCSettings.ColumnVars.User4:
                            t.TextString = tocItem.User4;
                            break;
                        case ToCSettings.ColumnVars.User5:
                            t.TextString = tocItem.User5;
                            break;
                        case ToCSettings.ColumnVars.User6:
                            t.TextString = tocItem.User6;
                            break;
                        case ToCSettings.ColumnVars.User7:
                            t.TextString = tocItem.User7;
                            break;
                        case ToCSettings.ColumnVars.User8:
                            t.TextString = tocItem.User8;
                            break;
                        case ToCSettings.ColumnVars.User9:
                            t.TextString = tocItem.User9;
                            break;
                        case ToCSettings.ColumnVars.User10:
                            t.TextString = tocItem.User10;
                            break;
                        case ToCSettings.ColumnVars.User11:
                            t.TextString = tocItem.User11;
                            break;
                        case ToCSettings.ColumnVars.User12:
                            t.TextString = tocItem.User12;
                            break;
                        // Booleans are printed with the configurable TrueValueText or
                        // FalseValueText, not with the bool's own text.
                        case ToCSettings.ColumnVars.UserBool:
                            t.TextString = tocItem.UserBool ? TheCollection.Settings.TrueValueText : TheCollection.Settings.FalseValueText;
                            break;
                        default:
                            break;
                    }
                    break;
                case 1:
                    switch (TheCollection.Settings.C2Var)
                    {
                        case ToCSettings.ColumnVars.Description:
                            t.TextString = tocItem.Description;
                            break;
                        case ToCSettings.ColumnVars.DrawingName:
                            t.TextString = tocItem.Name;
                            break;
                        case ToCSettings.ColumnVars.DrawingNameWOExtension:
                            t.TextString = Path.GetFileNameWithoutExtension(tocItem.Name);
                            break;
                        case ToCSettings.ColumnVars.Layout:
                            t.TextString = tocItem.Layout;
                            break;
                        case ToCSettings.ColumnVars.PageNo:
                            t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                            t.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;
                            t.InsertionPoint = r.BoundingBox.MidPoint;
                            t.TextString = pageCntr.ToString();
                            break;
                        case ToCSettings.ColumnVars.Path:
                            t.TextString = tocItem.Path;
                            break;
                        case ToCSettings.ColumnVars.User1:
                            t.TextString = tocItem.User1;
                            break;
                        case ToCSettings.ColumnVars.User2:
                            t.TextString = tocItem.User2;
                            break;
                        case ToCSettings.ColumnVars.User3:
                            t.TextString = tocItem.User3;
                            break;
                        case ToCSettings.ColumnVars.User4:
                            t.TextString = tocItem.User4;
                            break;
                        case ToCSettings.ColumnVars.User5:
                            t.TextString = tocItem.User5;
                            break;
                        case ToCSettings.ColumnVars.User6:
                            t.TextString = tocItem.User6;
                            break;
                        case ToCSettings.ColumnVars.User7:
                            t.TextString = tocItem.User7;
                            break;
                        case ToCSettings.ColumnVars.User8:
                            t.TextString = tocItem.User8;
                            break;
                        case ToCSettings.ColumnVars.User9:
                            t.TextString = tocItem.User9;
                            break;
                        case ToCSettings.ColumnVars.User10:
                            t.TextString = tocItem.User10;
                            break;
                        case ToCSettings.ColumnVars.User11:
                            t.TextString = tocItem.User11;
                            break;
                        case ToCSettings.ColumnVars.User12:
                            t.TextString = tocItem.User12;
                            break;
                        case ToCSettings.ColumnVars.UserBool:
                            t.TextString = tocItem.UserBool ? TheCollection.Settings.TrueValueText : TheCollection.Settings.FalseValueText;
                            break;
                        default:
                            break;
                    }
                    break;
                case 2:
                    switch (TheCollection.Settings.C3Var)
                    {
                        case ToCSettings.ColumnVars.Description:
                            t.TextString = tocItem.Description;
                            break;
                        case ToCSettings.ColumnVars.DrawingName:
                            t.TextString = tocItem.Name;
                            break;
                        case ToCSettings.ColumnVars.DrawingNameWOExtension:
                            t.TextString = Path.GetFileNameWithoutExtension(tocItem.Name);
                            break;
                        case ToCSettings.ColumnVars.Layout:
                            t.TextString = tocItem.Layout;
                            break;
                        case ToCSettings.ColumnVars.PageNo:
                            t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                            t.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;
                            t.InsertionPoint = r.BoundingBox.MidPoint;
                            t.TextString = pageCntr.ToString();
                            break;
                        case ToCSettings.ColumnVars.Path:
                            t.TextString = tocItem.Path;
                            break;
                        case ToCSettings.ColumnVars.User1:
                            t.TextString = tocItem.User1;
                            break;
                        case ToCSettings.ColumnVars.User2:
                            t.TextString = tocItem.User2;
                            break;
                        case ToCSettings.ColumnVars.User3:
                            t.TextString = tocItem.User3;
                            break;
                        case ToCSettings.ColumnVars.User4:
                            t.TextString = tocItem.User4;
                            break;
                        case ToCSettings.ColumnVars.User5:
                            t.TextString = tocItem.User5;
                            break;
                        case ToCSettings.ColumnVars.User6:
                            t.TextString = tocItem.User6;
                            break;
                        case ToCSettings.ColumnVars.User7:
                            t.TextString = tocItem.User7;
                            break;
                        case ToCSettings.ColumnVars.User8:
                            t.TextString = tocItem.User8;
                            break;
                        case ToCSettings.ColumnVars.User9:
                            t.TextString = tocItem.User9;
                            break;
                        case ToCSettings.ColumnVars.User10:
                            t.TextString = tocItem.User10;
                            break;
                        case ToCSettings.ColumnVars.User11:
                            t.TextString = tocItem.User11;
                            break;
                        case ToCSettings.ColumnVars.User12:
                            t.TextString = tocItem.User12;
                            break;
                        case ToCSettings.ColumnVars.UserBool:
                            t.TextString = tocItem.UserBool ? TheCollection.Settings.TrueValueText : TheCollection.Settings.FalseValueText;
                            break;
                        default:
                            break;
                    }
                    break;

                case 3:
                    switch (TheCollection.Settings.C4Var)
                    {
                        case ToCSettings.ColumnVars.Description:
                            t.TextString = tocItem.Description;
                            break;
                        case ToCSettings.ColumnVars.DrawingName:
                            t.TextString = tocItem.Name;
                            break;
                        case ToCSettings.ColumnVars.DrawingNameWOExtension:
                            t.TextString = Path.GetFileNameWithoutExtension(tocItem.Name);
                            break;
                        case ToCSettings.ColumnVars.Layout:
                            t.TextString = tocItem.Layout;
                            break;
                        case ToCSettings.ColumnVars.PageNo:
                            t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                            t.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;
                            t.InsertionPoint = r.BoundingBox.MidPoint;
                            t.TextString = pageCntr.ToString();
                            break;
                        case ToCSettings.ColumnVars.Path:
                            t.TextString = tocItem.Path;
                            break;
                        case ToCSettings.ColumnVars.User1:
                            t.TextString = tocItem.User1;
                            break;
                        case ToCSettings.ColumnVars.User2:
                            t.TextString = tocItem.User2;
                            break;
                        case ToCSettings.ColumnVars.User3:
                            t.TextString = tocItem.User3;
                            break;
                        case ToCSettings.ColumnVars.User4:
                            t.TextString = tocItem.User4;
                            break;
                        case ToCSettings.ColumnVars.User5:
                            t.TextString = tocItem.User5;
                            break;
                        case ToCSettings.ColumnVars.User6:
                            t.TextString = tocItem.User6;
                            break;
                        case ToCSettings.ColumnVars.User7:
                            t.TextString = tocItem.User7;
                            break;
                        case ToCSettings.ColumnVars.User8:
                            t.TextString = tocItem.User8;
                            break;
                        case ToCSettings.ColumnVars.User9:
                            t.TextString = tocItem.User9;
                            break;
                        case ToCSettings.ColumnVars.User10:
                            t.TextString = tocItem.User10;
                            break;
                        case ToCSettings.ColumnVars.User11:
                            t.TextString = tocItem.User11;
                            break;
                        case ToCSettings.ColumnVars.User12:
                            t.TextString = tocItem.User12;
                            break;
                        case ToCSettings.ColumnVars.UserBool:
                            t.TextString = tocItem.UserBool ? TheCollection.Settings.TrueValueText : TheCollection.Settings.FalseValueText;
                            break;
                        default:
                            break;
                    }
                    break;

                case 4:
                    switch (TheCollection.Settings.C5Var)
                    {
                        case ToCSettings.ColumnVars.Description:
                            t.TextString = tocItem.Description;
                            break;
                        case ToCSettings.ColumnVars.DrawingName:
                            t.TextString = tocItem.Name;
                            break;
                        case ToCSettings.ColumnVars.DrawingNameWOExtension:
                            t.TextString = Path.GetFileNameWithoutExtension(tocItem.Name);
                            break;
                        case ToCSettings.ColumnVars.Layout:
                            t.TextString = tocItem.Layout;
                            break;
                        case ToCSettings.ColumnVars.PageNo:
                            t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                            t.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;
                            t.InsertionPoint = r.BoundingBox.MidPoint;
                            t.TextString = pageCntr.ToString();
                            break;
                        case ToCSettings.ColumnVars.Path:
                            t.TextString = tocItem.Path;
                            break;
                        case ToCSettings.ColumnVars.User1:
                            t.TextString = tocItem.User1;
                            break;
                        case ToCSettings.ColumnVars.User2:
                            t.TextString = tocItem.User2;
                            break;
                        case ToCSettings.ColumnVars.User3:
                            t.TextString = tocItem.User3;
                            break;
                        case ToCSettings.ColumnVars.User4:
                            t.TextString = tocItem.User4;
                            break;
                        case ToCSettings.ColumnVars.User5:
                            t.TextString = tocItem.User5;
                            break;
                        case ToCSettings.ColumnVars.User6:
                            t.TextString = tocItem.User6;
                            break;
                        case ToCSettings.ColumnVars.User7:
                            t.TextString = tocItem.User7;
                            break;
                        case ToCSettings.ColumnVars.User8:
                            t.TextString = tocItem.User8;
                            break;
                        case ToCSettings.ColumnVars.User9:
                            t.TextString = tocItem.User9;
                            break;
                        case ToCSettings.ColumnVars.User10:
                            t.TextString = tocItem.User10;
                            break;
                        case ToCSettings.ColumnVars.User11:
                            t.TextString = tocItem.User11;
                            break;
                        case ToCSettings.ColumnVars.User12:
                            t.TextString = tocItem.User12;
                            break;
                        case ToCSettings.ColumnVars.UserBool:
                            t.TextString = tocItem.UserBool ? TheCollection.Settings.TrueValueText : TheCollection.Settings.FalseValueText;
                            break;
                        default:
                            break;
                    }
                    break;
                case 5:
                    switch (TheCollection.Settings.C6Var)
                    {
                        case ToCSettings.ColumnVars.Description:
                            t.TextString = tocItem.Description;
                            break;
                        case ToCSettings.ColumnVars.DrawingName:
                            t.TextString = tocItem.Name;
                            break;
                        case ToCSettings.ColumnVars.DrawingNameWOExtension:
                            t.TextString = Path.GetFileNameWithoutExtension(tocItem.Name);
                            break;
                        case ToCSettings.ColumnVars.Layout:
                            t.TextString = tocItem.Layout;
                            break;
                        case ToCSettings.ColumnVars.PageNo:
                            t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                            t.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;
                            t.InsertionPoint = r.BoundingBox.MidPoint;
                            t.TextString = pageCntr.ToString();
                            break;
                        case ToCSettings.ColumnVars.Path:
                            t.TextString = tocItem.Path;
                            break;
                        case ToCSettings.ColumnVars.User1:
                            t.TextString = tocItem.User1;
                            break;
                        case ToCSettings.ColumnVars.User2:
                            t.TextString = tocItem.User2;
                            break;
                        case ToCSettings.ColumnVars.User3:
                            t.TextString = tocItem.User3;
                            break;
                        case ToCSettings.ColumnVars.User4:
                            t.TextString = tocItem.User4;
                            break;
                        case ToCSettings.ColumnVars.User5:
                            t.TextString = tocItem.User5;
                            break;
                        case ToCSettings.ColumnVars.User6:
                            t.TextString = tocItem.User6;
                            break;
                        case ToCSettings.ColumnVars.User7:
                            t.TextString = tocItem.User7;
                            break;
                        case ToCSettings.ColumnVars.User8:
                            t.TextString = tocItem.User8;
                            break;
                        case ToCSettings.ColumnVars.User9:
                            t.TextString = tocItem.User9;
                            break;
                        case ToCSettings.ColumnVars.User10:
                            t.TextString = tocItem.User10;
                            break;
                        case ToCSettings.ColumnVars.User11:
                            t.TextString = tocItem.User11;
                            break;
                        case ToCSettings.ColumnVars.User12:
                            t.TextString = tocItem.User12;
                            break;
                        case ToCSettings.ColumnVars.UserBool:
                            t.TextString = tocItem.UserBool ? TheCollection.Settings.TrueValueText : TheCollection.Settings.FalseValueText;
                            break;
                        default:
                            break;
                    }
                    break;
                case 6:
                    switch (TheCollection.Settings.C7Var)
                    {
                        case ToCSettings.ColumnVars.Description:
                            t.TextString = tocItem.Description;
                            break;
                        case ToCSettings.ColumnVars.DrawingName:
                            t.TextString = tocItem.Name;
                            break;
                        case ToCSettings.ColumnVars.DrawingNameWOExtension:
                            t.TextString = Path.GetFileNameWithoutExtension(tocItem.Name);
                            break;
                        case ToCSettings.ColumnVars.Layout:
                            t.TextString = tocItem.Layout;
                            break;
                        case ToCSettings.ColumnVars.PageNo:
                            t.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                            t.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;
                            t.InsertionPoint = r.BoundingBox.MidPoint;
                            t.TextString = pageCntr.ToString();
                            break;
                        case ToCSettings.ColumnVars.Path:
                            t.TextString = tocItem.Path;
                            break;
                        case ToCSettings.ColumnVars.User1:
                            t.TextString = tocItem.User1;
                            break;
                        case ToCSettings.ColumnVars.User2:
                            t.TextString = tocItem.User2;
                            break;
                        case ToCSettings.ColumnVars.User3:
                            t.TextString = tocItem.User3;
                            break;
                        case ToCSettings.ColumnVars.User4:
                            t.TextString = tocItem.User4;
                            break;
                        case ToCSettings.ColumnVars.User5:
                            t.TextString = tocItem.User5;
                            break;
                        case ToCSettings.ColumnVars.User6:
                            t.TextString = tocItem.User6;
                            break;
                        case ToCSettings.ColumnVars.User7:
                            t.TextString = tocItem.User7;
                            break;
                        case ToCSettings.ColumnVars.User8:
                            t.TextString = tocItem.User8;
                            break;
                        case ToCSettings.ColumnVars.User9:
                            t.TextString = tocItem.User9;
                            break;
                        case ToCSettings.ColumnVars.User10:
                            t.TextString = tocItem.User10;
                            break;
                        case ToCSettings.ColumnVars.User11:
                            t.TextString = tocItem.User11;
                            break;
                        case ToCSettings.ColumnVars.User12:
                            t.TextString = tocItem.User12;
                            break;
                        case ToCSettings.ColumnVars.UserBool:
                            t.TextString = tocItem.UserBool ? TheCollection.Settings.TrueValueText : TheCollection.Settings.FalseValueText;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Header captions come from C1Caption to C7Caption by column index.
        /// Settings_PropertyChanged refills a caption whenever its CnVar changes, so an edited
        /// caption lasts until that column's content choice changes. An index above 6 assigns
        /// nothing.
        /// </summary>
        private void GetFormattedHeaderRowColTextString(int colIndex, ref vdText t)
        {
            switch (colIndex)
            {
                case 0:
                    t.TextString = TheCollection.Settings.C1Caption;
                    break;
                case 1:
                    t.TextString = TheCollection.Settings.C2Caption;
                    break;
                case 2:
                    t.TextString = TheCollection.Settings.C3Caption;
                    break;
                case 3:
                    t.TextString = TheCollection.Settings.C4Caption;
                    break;
                case 4:
                    t.TextString = TheCollection.Settings.C5Caption;
                    break;
                case 5:
                    t.TextString = TheCollection.Settings.C6Caption;
                    break;
                case 6:
                    t.TextString = TheCollection.Settings.C7Caption;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Narrows a text to fit the cell without changing its height. The usable width is the cell
        /// less padding on both sides, and text already narrow enough is left alone. For cellWidth
        /// 60 and TextWidthPadding 1 the usable width is 58, so a caption 72.5 wide gets
        /// WidthFactor 0.8.
        /// </summary>
        private void FitToCell(double cellWidth, ref vdText t)
        {
            double cellRealWidth = cellWidth - TheCollection.Settings.TextWidthPadding*2;
            if (t.BoundingBox.Width <= cellRealWidth)
            {
                return;
            }

            double fitFactor = cellRealWidth / t.BoundingBox.Width;
            t.WidthFactor = fitFactor;
        }

        /// <summary>
        /// Draws the header row: one rectangle and one bold caption per column, one cellHeight
        /// below InsertionPoint.y at the current InsertionPoint.x. After a wrap, this is the header
        /// of the next table. The cell height comes from the data text height, while the caption
        /// uses HeadingHeight.
        /// </summary>
        private void DrawTableHeader(double cellHeight, double cellWidth, vdTextstyle style, int colCount, vdRender render)
        {
            for (int colCntr = 0; colCntr < colCount; colCntr++)
            {
                //  create a rectangle
                vdRect r = new vdRect(TheDoc);
                r.setDocumentDefaults();
                // The (0) is the row index. The header is row 0 in the same formula that
                // DrawDrawingRow uses with rowCntr.
                r.InsertionPoint = new gPoint(
                    TheCollection.Settings.InsertionPoint.x + colCntr * (TheCollection.Settings.TableWidth / colCount),
                    TheCollection.Settings.InsertionPoint.y - cellHeight - (0) * cellHeight);
                r.Width = TheCollection.Settings.TableWidth / colCount;
                r.Height = cellHeight;
                r.PenWidth = TheCollection.Settings.LineWidth;
                if (render == null)
                {
                    TheDoc.ActiveLayOut.Entities.Add(r); // add it and render it
                    r.Update();
                    r.Invalidate();
                }
                else
                {
                    r.PenColor.ColorIndex = 2;
                    r.LineType = TheDoc.LineTypes.FindName("HIDDEN2");
                    r.Draw(render);                    
                }

                // Create the text string
                vdText txt = new vdText(TheDoc);
                txt.setDocumentDefaults();
                txt.InsertionPoint = 
                    new gPoint(r.InsertionPoint.x + TheCollection.Settings.TextWidthPadding, 
                               r.InsertionPoint.y + cellHeight / 2);
                txt.Height = TheCollection.Settings.HeadingHeight;
                txt.Style = style;
                // Equals the cell's left x plus cellWidth less TextWidthPadding, at the cell's
                // middle, written out from the settings. It is the right end that Fit
                // justification stretches to.
                txt.AlignmentPoint = new gPoint(
                    TheCollection.Settings.InsertionPoint.x + colCntr * (TheCollection.Settings.TableWidth / colCount)
                    + (cellWidth - TheCollection.Settings.TextWidthPadding),
                    TheCollection.Settings.InsertionPoint.y - cellHeight - 0 * cellHeight + cellHeight / 2);

                // apply justification
                // apply justification for text
                switch (TheCollection.Settings.HorJust)
                {
                    case ToCSettings.HorJustifications.Fit:
                        txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHFit;
                        break;
                    case ToCSettings.HorJustifications.Center:
                        txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                        txt.InsertionPoint = r.BoundingBox.MidPoint;
                        break;
                    case ToCSettings.HorJustifications.Left:
                        txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignLeft;
                        break;
                    case ToCSettings.HorJustifications.Right:
                        txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignRight;
                        txt.InsertionPoint = new gPoint(r.BoundingBox.Right - TheCollection.Settings.TextWidthPadding / 2, 
                            r.BoundingBox.MidPoint.y);
                        break;
                    default:
                        break;
                }
                // Base vertical justification for every caption, whatever HorJust is.
                txt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;

                txt.Bold = true;
                // The caption text must be set before FitToCell, which measures the text's
                // bounding box.
                GetFormattedHeaderRowColTextString(colCntr, ref txt);
                FitToCell(cellWidth, ref txt);
                
                // An empty caption is replaced after fitting, so EmptyCellText itself is not
                // narrowed.
                if (string.IsNullOrEmpty(txt.TextString)) txt.TextString = TheCollection.Settings.EmptyCellText;

                if (render == null)
                {
                    TheDoc.ActiveLayOut.Entities.Add(txt);
                    txt.Update();
                    txt.Invalidate();
                }
                else
                {
                    txt.PenColor.ColorIndex = 2;
                    txt.LineType = TheDoc.LineTypes.FindName("HIDDEN2");
                    txt.Draw(render);
                }
            }
        }

        /// <summary>
        /// Draws a folder header row: one rectangle as wide as the whole table at the given point,
        /// and a bold text of height SubHeadingHeight. DrawToC passes the position it would give a
        /// data row, so the header takes that row's slot.
        /// </summary>
        private void DrawSectionHeader(gPoint insertionPoint, double cellHeight, vdTextstyle style, string sectionTextString, vdRender render)
        {
            //  create a rectangle
            vdRect r = new vdRect(TheDoc);
            r.setDocumentDefaults();
            r.InsertionPoint = insertionPoint;
            r.Width = TheCollection.Settings.TableWidth;
            r.Height = cellHeight;
            r.PenWidth = TheCollection.Settings.LineWidth;
            if (render == null)
            {
                TheDoc.ActiveLayOut.Entities.Add(r); // add it and render it
                r.Update();
                r.Invalidate();
            }
            else
            {
                r.PenColor.ColorIndex = 2;
                r.LineType = TheDoc.LineTypes.FindName("HIDDEN2");
                r.Draw(render);
            }

            // Create the text string
            vdText txt = new vdText(TheDoc);
            txt.setDocumentDefaults();
            // Starts the text at the horizontal middle of the table. Center and Right replace this
            // point below, while Left and Fit keep it.
            txt.InsertionPoint = new gPoint(r.InsertionPoint.x + TheCollection.Settings.TableWidth / 2, r.InsertionPoint.y + cellHeight / 2);
            txt.Height = TheCollection.Settings.SubHeadingHeight;
            txt.Style = style;
            // apply justification
            switch (TheCollection.Settings.HorJust)
            {
                case ToCSettings.HorJustifications.Fit:
                    txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHFit;
                    break;
                case ToCSettings.HorJustifications.Center:
                    txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignHCenter;
                    txt.InsertionPoint = r.BoundingBox.MidPoint;
                    break;
                case ToCSettings.HorJustifications.Left:
                    txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignLeft;
                    break;
                case ToCSettings.HorJustifications.Right:
                    txt.HorJustify = MiviTro.Professional.Constants.VdConstHorJust.VdTextAlignRight;
                    txt.InsertionPoint = new gPoint(r.BoundingBox.Right - TheCollection.Settings.TextWidthPadding / 2,
                        r.BoundingBox.MidPoint.y);
                    break;
                default:
                    break;
            }
            txt.VerJustify = MiviTro.Professional.Constants.VdConstVerJust.VdTextAlignVBase;

            txt.TextString = sectionTextString;
            txt.Bold = true;

            if (render == null)
            {
                TheDoc.ActiveLayOut.Entities.Add(txt);
                txt.Update();
                txt.Invalidate();
            }
            else
            {
                txt.PenColor.ColorIndex = 2;
                txt.LineType = TheDoc.LineTypes.FindName("HIDDEN2");
                txt.Draw(render);
            }
        }

        #region Button Clicks

        /// <summary>
        /// Rebuilds the rows from the project with ScanDrawings(false). Load also calls this on a
        /// normal first show.
        /// </summary>
        private void bbiScan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TheCollection.ScanDrawings(false);

            // rehydrate the grid
            toCItemBindingSource.DataSource = null;
            // Setting the data source to null and then assigning it again makes the binding source
            // and the grid drop their old binding and reload from the collection, even though the
            // collection object is the same.
            toCItemBindingSource.DataSource = TheCollection;
            gridControl1.DataSource = null;
            gridControl1.DataSource = toCItemBindingSource;
            // Repaints the drawing, so the overlay preview shows the new rows.
            TheDoc.Invalidate();
        }

        /// <summary>
        /// Same refresh sequence as bbiScan_ItemClick, but calls ScanDrawings with true.
        /// </summary>
        private void bbiScanLayouts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TheCollection.ScanDrawings(true);

            // rehydrate the grid
            toCItemBindingSource.DataSource = null;
            toCItemBindingSource.DataSource = TheCollection;
            gridControl1.DataSource = null;
            gridControl1.DataSource = toCItemBindingSource;
            TheDoc.Invalidate();
        }

        /// <summary>
        /// Replaces the current rows and settings with those read from a .ToC file. The dialog
        /// opens in the current project folder.
        /// </summary>
        private void bbiOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DevExpress.XtraEditors.XtraOpenFileDialog openFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog();
            openFileDialog.AddExtension = true;
            openFileDialog.Title = "Select file name of ToC Generator settings file";
            openFileDialog.DefaultExt = ".ToC";
            openFileDialog.Multiselect = false;
            openFileDialog.InitialDirectory = WorkSpace.CurrentProjectLocation.ProjectPath;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = "AldaVio ToC Generator Settings|*.ToC";
            if (openFileDialog.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            ToCItemCollection loaded = ToCDocument.LoadFromFile(openFileDialog.FileName);
            // A null result from LoadFromFile leaves the current collection and grid untouched.
            if (loaded == null)
            {
                return;
            }
            TheCollection = loaded;

            // A loaded collection is a new object. It needs the workspace again, and its settings
            // need Parent pointing back at it.
            TheCollection.SetWorkspace(WorkSpace);
            TheCollection.Settings.Parent = TheCollection;

            // rehydrate the grid
            toCItemBindingSource.DataSource = TheCollection;
            // The property grid and both PropertyChanged handlers move to the new objects.
            // Modified is cleared so the loaded state counts as saved, and the title loses its
            // star on the next timer tick.
            pg.SelectedObject = TheCollection.Settings;
            TheCollection.Modified = false;
            TheCollection.Settings.PropertyChanged += Settings_PropertyChanged;
            TheCollection.PropertyChanged += TheCollection_PropertyChanged;
            TheDoc.Invalidate();
        }

        /// <summary>
        /// Writes the settings and the rows to a .ToC file the user chooses. Cancelling the dialog
        /// saves nothing and leaves Modified as it was.
        /// </summary>
        private void bbiSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // get file save name
            DevExpress.XtraEditors.XtraSaveFileDialog saveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = "Select file name and location to save the ToC Generator settings file";
            saveFileDialog.DefaultExt = ".ToC";
            saveFileDialog.Filter = "AldaVio ToC Generator Settings|*.ToC";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.FileName = "My ToC Settings";
            saveFileDialog.InitialDirectory = WorkSpace.CurrentProjectLocation.ProjectPath;

            if (saveFileDialog.ShowDialog(this) == DialogResult.Cancel)
            {
                return;
            }

            // A fresh ToCDocument gets a new collection, filled from the grid view in display
            // order, so the file keeps the order set with Move Up/Down. It shares the form's
            // current settings object.
            ToCDocument doc = new ToCDocument();
            doc.TheCollection = new ToCItemCollection();
            doc.TheSettings = TheCollection.Settings;

            // loop through the grid rows
            for (int r = 0; r <= gridView1.RowCount - 1; r++)
            {
                ToCItem tocItem = (ToCItem)gridView1.GetRow(r);
                doc.TheCollection.Add(tocItem);
            }

            // save the document file
            doc.SaveToFile(saveFileDialog.FileName);
            // Cleared only after SaveToFile returns, so the close prompt and the title star then
            // treat the state as saved.
            TheCollection.Modified = false;
            TheDoc.Invalidate();
        }

        /// <summary>
        /// Sets IncludeThis on every item of the collection, whether or not the view shows it.
        /// ResetBindings(false) then makes the grid reread the values; false signals changed
        /// values, not a changed schema.
        /// </summary>
        private void bbiSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (ToCItem tocitem in TheCollection) tocitem.IncludeThis = true;
            toCItemBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Same as Select All, with IncludeThis set to false on every item.
        /// </summary>
        private void bbiDeselectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (ToCItem tocitem in TheCollection) tocitem.IncludeThis = false;
            toCItemBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Deletes rows from the last handle down to 0, so deleting one row never shifts the
        /// handles still to be visited. The settings are left as they are.
        /// </summary>
        private void bbiClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (int r = gridView1.RowCount - 1; r >= 0; r--)
            {
                gridView1.DeleteRow(r);
            }
        }

        /// <summary>
        /// Asks whether to save, draws the ToC for real and closes. Yes runs the Save handler
        /// first, which does not use its sender or arguments, and generation continues even if its
        /// file dialog is cancelled. No only generates. Cancel does nothing.
        /// </summary>
        private void bbiDoIt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var dr = XtraMessageBox.Show("This function will generate the Table of Contents and close this dialog.\n\nClick [Yes] to save your changes and generate the ToC.\nClick [No] to just generate the ToC.\nClick [Cancel] to do nothing.", "Save ToC Changes", MessageBoxButtons.YesNoCancel);

            switch (dr)
            {
                case DialogResult.Cancel:
                    return;
                case DialogResult.Yes:
                    bbiSave_ItemClick(null,null);
                    break;
                default:
                    break;
            }

            // A null render makes DrawToC add real entities to the active layout, instead of
            // drawing the preview.
            DrawToC(null);

            TheDoc.Invalidate();
            // PostDoIt makes FormClosing skip its save prompt, since the user was just asked.
            DismissReason = DismissReasons.PostDoIt;
            this.Close();
        }

        /// <summary>
        /// Hides the form so the user can look at the overlay preview in the drawing; answering No
        /// keeps the form open. PreviewToC makes the overlay add the return prompt. DialogResult
        /// Ignore is the value FormClosed checks to keep the overlay attached.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var dr = XtraMessageBox.Show("We will now dismiss this dialog temporarily so you can preview the Table of Contents. Click [Esc] to return.", "Preview", MessageBoxButtons.YesNo);

            if (dr == DialogResult.No)
                return;
          
            DismissReason = DismissReasons.PreviewToC;           
            this.DialogResult = DialogResult.Ignore;
            TheDoc.Invalidate();
            this.Hide();
        }

        /// <summary>
        /// Swaps the selected row with the one above by re-sorting on Order. ResetBindings then
        /// refreshes the bound grid.
        /// </summary>
        private void bbiMoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReOrderList(gridView1, true);
            toCItemBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Swaps the selected row with the one below, through the same re-sort.
        /// </summary>
        private void bbiMoveDn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReOrderList(gridView1, false);
        }

        /// <summary>
        /// Hands the grid view to GridHelper, which works on the view's selection; the view allows
        /// multi-cell selection.
        /// </summary>
        private void bbiCopyDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridHelper.CopyGridSelectionDown(gridView1);
        }

        private void bbiIncrementDn_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridHelper.IncrementDownSelection(gridView1);
        }

        /// <summary>
        /// Any collection change repaints the drawing, which reruns DrawToC through the overlay.
        /// </summary>
        private void TheCollection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            TheDoc.Invalidate();
        }

        /// <summary>
        /// When a column's content choice changes, that column's caption is reset to the default
        /// text for the choice, then the drawing is repainted. The column number is the second
        /// character of the property name, so C3Var gives case 3. CaptionsDic is indexed by the
        /// enum's integer value. Any other property, such as a caption, only triggers the repaint.
        /// </summary>
        private void Settings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.EndsWith("Var"))
            {
                switch (int.Parse(e.PropertyName.Substring(1,1)))
                {
                    case 1:
                        TheCollection.Settings.C1Caption = TheCollection.Settings.CaptionsDic[(int)TheCollection.Settings.C1Var];
                        break;
                    case 2:
                        TheCollection.Settings.C2Caption = TheCollection.Settings.CaptionsDic[(int)TheCollection.Settings.C2Var];
                        break;
                    case 3:
                        TheCollection.Settings.C3Caption = TheCollection.Settings.CaptionsDic[(int)TheCollection.Settings.C3Var];
                        break;
                    case 4:
                        TheCollection.Settings.C4Caption = TheCollection.Settings.CaptionsDic[(int)TheCollection.Settings.C4Var];
                        break; case 5:
                        TheCollection.Settings.C5Caption = TheCollection.Settings.CaptionsDic[(int)TheCollection.Settings.C5Var];
                        break;
                    case 6:
                        TheCollection.Settings.C6Caption = TheCollection.Settings.CaptionsDic[(int)TheCollection.Settings.C6Var];
                        break;
                    case 7:
                        TheCollection.Settings.C7Caption = TheCollection.Settings.CaptionsDic[(int)TheCollection.Settings.C7Var];
                        break;
                    default:
                        break;
                }
            }
            TheDoc.Invalidate();
        }

        /// <summary>
        /// Moves the first selected row one place up or down. It writes row handles into the Order
        /// column of the two rows, then sorts the view by Order ascending. Moving row 3 up gives it
        /// Order 2 and row 2 Order 3, so after the sort they have traded places. Any other sort
        /// columns are cleared. The top row cannot move up and the last row cannot move down. With
        /// no selected row, GetSelectedRows()[0] throws.
        /// </summary>
        private void ReOrderList(GridView view, bool IsUp)
        {
            var fOrder = view.Columns["Order"];
            // BeginUpdate and EndUpdate batch the two cell writes and the re-sort into a single
            // repaint.
            view.BeginUpdate();
            if (IsUp)
            {
                int rh = view.GetSelectedRows()[0];
                if (rh != 0)
                {
                    int prev = rh - 1;
                    view.SetRowCellValue(rh, fOrder, prev);
                    view.SetRowCellValue(prev, fOrder, rh);
                    try
                    {
                        // EndSort sits in finally, so the sort lock is released even if setting
                        // the sort order throws.
                        view.SortInfo.Clear();
                        view.BeginSort();
                        fOrder.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    }
                    finally
                    {
                        view.EndSort();
                    }
                }
            }
            else
            {
                int rh = view.GetSelectedRows()[0];
                if (rh != view.RowCount - 1)
                {
                    view.SetRowCellValue(rh, fOrder, rh + 1);
                    view.SetRowCellValue(rh + 1, fOrder, rh);
                    try
                    {
                        view.SortInfo.Clear();
                        view.BeginSort();
                        view.Columns["Order"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    }
                    finally
                    {
                        view.EndSort();
                    }
                }
            }
            view.EndUpdate();
        }

        #endregion  // Button CLicks

        /// <summary>
        /// Matches property grid rows by name. The three text style rows get the combo box of
        /// document style names, and the InsertionPoint row gets the button editor. Other rows keep
        /// the default editors: a check edit for bool and a spin edit for int. The editing event
        /// below uses the same mapping, so a cell shows the same editor in view mode and edit mode.
        /// </summary>
        private void pg_CustomRecordCellEdit(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs e)
        {
            if (e.Row.Name == "rowTextStyle")
            {
                e.RepositoryItem = repositoryItemComboBox1;
            }

            if (e.Row.Name == "rowHeadingTextStyle")
            {
                e.RepositoryItem = repositoryItemComboBox1;
            }

            if (e.Row.Name == "rowSubHeadingTextStyle")
            {
                e.RepositoryItem = repositoryItemComboBox1;
            }

            if (e.Row.Name == "rowInsertionPoint")
            {
                e.RepositoryItem = repositoryItemButtonEdit1;
            }
        }

        /// <summary>
        /// Same mapping as pg_CustomRecordCellEdit, applied to the editor used while a cell is
        /// being edited.
        /// </summary>
        private void pg_CustomRecordCellEditForEditing(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs e)
        {
            if (e.Row.Name == "rowTextStyle")
            {
                e.RepositoryItem = repositoryItemComboBox1;
            }

            if (e.Row.Name == "rowHeadingTextStyle")
            {
                e.RepositoryItem = repositoryItemComboBox1;
            }

            if (e.Row.Name == "rowSubHeadingTextStyle")
            {
                e.RepositoryItem = repositoryItemComboBox1;
            }

            if (e.Row.Name == "rowInsertionPoint")
            {
                e.RepositoryItem = repositoryItemButtonEdit1;
            }
        }

        #region Settings Grid Events

        /// <summary>
        /// The button on the InsertionPoint row hides the form so the user can pick a point in the
        /// drawing. PickInsertionPoint and DialogResult Ignore mark this dismissal as temporary.
        /// SetInsertionPoint is the method that takes the picked point back.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var dr = XtraMessageBox.Show("We will now dismiss this dialog temporarily so you can pick the Insertion Point of the Table of Contents", "Pick Point", MessageBoxButtons.YesNo);

            if (dr == DialogResult.No)
                return;

            DismissReason = DismissReasons.PickInsertionPoint;
            this.DialogResult = DialogResult.Ignore;
            this.Hide();
        }

        /// <summary>
        /// Stores the picked point and forces the property grid to rebuild. Clearing SelectedObject
        /// and then selecting the settings again makes it read the new InsertionPoint.
        /// </summary>
        public void SetInsertionPoint(MiviTro.Geometry.gPoint pt)
        {
            TheCollection.Settings.InsertionPoint = pt;
            
            pg.SelectedObject = null;
            pg.Refresh();
            pg.SelectedObject = TheCollection.Settings;
        }
        #endregion  // Settings Grid Events

        #endregion // Methods

        #region Form Events

        /// <summary>
        /// On a normal first show DismissReason is None, so the project is scanned right away. When
        /// a reason is set, it is cleared and the scan is skipped, so the grid keeps its rows. The
        /// prompt text style is created here and the drawing repainted.
        /// </summary>
        private void frmToC_Load(object sender, System.EventArgs e)
        {
            if (DismissReason == DismissReasons.None)
            {
                bbiScan_ItemClick(null, null);
            }
            else
            {
                DismissReason = DismissReasons.None;
            }
            textstyle = new grTextStyle("Arial");
            TheDoc.Invalidate();
        }

        /// <summary>
        /// Text style for the return prompt that the overlay draws. It is created in Load.
        /// </summary>
        private grTextStyle textstyle;
        /// <summary>
        /// Runs inside every repaint of the drawing control. It draws the ToC preview with the
        /// paint render and, while the form is dismissed for a while, a fixed-size prompt at the
        /// top-left of the visible area.
        /// </summary>
        private void BaseControl_DrawOverAll(object sender, vdRender render, ref bool cancel)
        {
            // draws the ToC on top of the drawing
            if (TheCollection == null) return;
            DrawToC(render);

            // now draw the "click to return to Toc" prompt
            if (DismissReason == DismissReasons.None) return;

            double renderRatio;
            renderRatio = 1;
            // For printer preview or printing, renderRatio scales screen size to the page. It is
            // the render height divided by the paper width in landscape, or by the paper height
            // otherwise. On screen it stays 1.
            if (render.Display == vdRender.DisplayMode.PrinterPreview || render.Display == vdRender.DisplayMode.PrinterActive)
                renderRatio = render.Height / (double)(TheDoc.ActiveLayOut.Printer.LandScape ? TheDoc.ActiveLayOut.Printer.paperSize.Width : TheDoc.ActiveLayOut.Printer.paperSize.Height);

            // redraw the boundingbox without any transformation
            bool isLocked = render.IsLock;
            // isLocked, read just above, is used at the end to lock the render again if it was
            // locked before the prompt was drawn.
            string s = "Click [Esc] or click in the drawing to return to the ToC Generator";
            Box b = textstyle.GetBaseTextBox(s);
            Box boxb = new Box(b);
            // The background box is widened by a tenth of the text height, so the text does not
            // touch its edges.
            boxb.AddWidth(b.Height * 0.1);
            Matrix m = new Matrix();
            // DpiY / 25.4 gives pixels per millimetre, and times 5 gives the pixels in 5 mm.
            // PixelSize turns those pixels into drawing units, and dividing by the base text
            // height turns that into a scale factor. At 96 dpi, 5 mm is about 18.9 pixels.
            double fact = render.PixelSize * renderRatio * render.DpiY * 1.0 / 25.4 * 5.0 / b.Height; //CurHeight - 5 mm no mather the sy or the zoom
            Box clipb; clipb = render.ClipBounds.ToBox();

            gPoint p = null;
            // Anchor at the top-left corner of the visible area, Xmin and Ymax. The matrix scales
            // first and then moves the prompt there.
            p = new gPoint(render.ClipBounds.Xmin, render.ClipBounds.Ymax);
            m.ScaleMatrix(fact, fact, fact);
            m.TranslateMatrix(p);
            // Two matrices are pushed, the view matrix and m, so two PopMatrix calls follow.
            render.PushToViewMatrix();
            render.PushMatrix(m);
            // A purple box is drawn first, then white text over it. Each pen style is popped right
            // after use.
            render.PushPenstyle(new vdGdiPenStyle(System.Drawing.Color.Purple, 150));
            render.DrawSolidBoundBox(this, boxb);
            render.PopPenstyle();
            render.PushPenstyle(new vdGdiPenStyle(System.Drawing.Color.White, 255));
            render.DrawString(this, textstyle, null, s, b);
            render.PopPenstyle();
            render.PopMatrix();
            render.PopMatrix();

            if (isLocked) render.Lock();
        }

        /// <summary>
        /// Offers to save unsaved changes only when the form is really closing. Any DismissReason
        /// other than None returns early, which covers the temporary dismissals and the close after
        /// Do It. Cancel keeps the form open. Yes runs Save, and cancelling its file dialog still
        /// lets the form close.
        /// </summary>
        private void frmToC_FormClosing(object sender, FormClosingEventArgs e)
        {
            // if we are not cancelled, then save your damn settings
            if (DismissReason != DismissReasons.None) return;
            if (TheCollection.Modified == false) return;

            var dr = XtraMessageBox.Show("Would you like to save your changes?", "Save ToC Changes", MessageBoxButtons.YesNoCancel);

            switch (dr)
            {
                case DialogResult.Cancel:
                    e.Cancel = true;
                    return;
                case DialogResult.Yes:
                    bbiSave_ItemClick(null, null);
                    return;
                default:
                    return;
            }

        }

        private void frmToC_FormClosed(object sender, FormClosedEventArgs e)
        {
            // dismissed for a while (pick a point, preview): the preview stays; closed for good: stop drawing it
            if (DialogResult == DialogResult.Ignore) return;
            ((frmDraw)TheDoc.ActionControl.FindForm()).vdScrollableControl1.BaseControl.DrawOverAll -= BaseControl_DrawOverAll;
            // Otherwise the DrawOverAll handler has just been removed, and this last repaint
            // clears the preview from the drawing.
            TheDoc.Invalidate();
        }

        /// <summary>
        /// Each tick keeps a trailing '*' in the title in step with Modified. LastIndexOf returns
        /// -1 when there is no star, so 'Table of Contents Generator (Beta v1)' with Modified set
        /// gets '*' appended once; later ticks find the star and add nothing. When Modified is
        /// false, the title is cut at its last star.
        /// </summary>
        private void timerdirty_Tick(object sender, EventArgs e)
        {
            if (TheCollection == null) return;
            if (TheCollection.Modified)
            {
                if (this.Text.LastIndexOf('*') <= 0)
                {
                    this.Text = this.Text + "*";
                }
            }
            else
            {
                int i = this.Text.LastIndexOf('*');
                if (i > 0)
                {
                    this.Text = this.Text.Substring(0, i);
                }
            }
        }

        #endregion  // Event Handlers
    }
}
