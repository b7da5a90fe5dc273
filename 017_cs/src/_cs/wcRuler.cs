/*
 * Draws the horizontal and vertical measuring strips that border a drawing control, labelling
 * distances from the active document's view. The ruler is linked to a drawing control through
 * SelectControl; until one with an active document is set, IsValid is false, so drawing and
 * repainting do nothing. DrawRuler works out a tick spacing from the current zoom and stores a
 * decimal precision that FormatLength then reads to build each label. Each axis is drawn in
 * passes: major ticks are measured, then drawn with labels, then half and fractional ticks are
 * drawn, through DrawRulerXvalue and DrawRulerYvalue. Most property setters store the value and
 * ask the control to repaint.
 */
using System;

namespace wcControls
{
    /// <summary>
    /// Holds the unit settings (millimetre or inch presets), colours, text style and sizes used to
    /// paint both ruler strips. Values in drawing units come from the control's active document.
    /// </summary>
    public class wcRuler
    {
        /// <summary>
        /// Ruler strip thickness in pixels; it matches the initial value of mWidth.
        /// </summary>
        private const int mDefaultWidth = 25;
        /// <summary>
        /// Text height, as a share of the ruler width, that equals a TextSize of 100 percent.
        /// </summary>
        private const double mMaxTextHeight = 0.4;
        /// <summary>
        /// The drawing control whose active document and view the ruler measures; it stays null
        /// until SelectControl is called.
        /// </summary>
        private MiviTro.Professional.Control.MiviTroBaseControl mcontrol;
        /// <summary>
        /// Number of fractional digits (decimal) or powers of the divider (fractional) picked by
        /// the last DrawRuler call and read by FormatLength.
        /// </summary>
        private int mCurrentFractionalPrecision;
        private wcRuler.DisplayType mDecimalDisplayType;
        /// <summary>
        /// Largest allowed denominator for fractional labels; zero or less turns the limit off.
        /// </summary>
        private int mFractionalLimit;
        private bool mIsModelInPrinterPaper;
        private bool mVisible;
        private System.Drawing.Color mColor = System.Drawing.Color.LightGoldenrodYellow;
        private int mFractionalTickMarks = 10;
        /// <summary>
        /// Tick lengths as shares of the ruler width: 0.4 for unit ticks, 0.3 for half-unit ticks
        /// and 0.15 for fractional ticks.
        /// </summary>
        private double mLineBase = 0.4;
        private double mLineHalf = 0.3;
        private double mLineSmall = 0.15;
        private System.Drawing.Color mPanelColor = System.Drawing.Color.DeepSkyBlue;
        private int mPanelWidth = 6;
        private double mScale = 1d;
        private System.Drawing.Color mTextColor = System.Drawing.Color.Black;
        /// <summary>
        /// Text height as a share of the ruler width; 0.4 with a 25 pixel ruler gives labels 10
        /// pixels tall.
        /// </summary>
        private double mTextHeight = 0.4;
        private MiviTro.Render.grTextStyle mTextstyle = new MiviTro.Render.grTextStyle();
        private int mTickMarks = 10;
        private int mWidth = 25;
        /// <summary>
        /// Owner that lays out the drawing control; Visible and Width ask it to resize when they
        /// change.
        /// </summary>
        private wcScrollableControl parentControl = null;

        [System.ComponentModel.Description("Get/Set the background color of the ruler.")]
        [System.ComponentModel.Category("Colors")]
        public System.Drawing.Color BackColor
        {
            get
            {
                return mColor;
            }
            set
            {
                mColor = value;
                Refresh();
            }
        }

        [System.ComponentModel.Description("Get/Set the color of ruler cursor.")]
        [System.ComponentModel.Category("Colors")]
        public System.Drawing.Color CursorColor
        {
            get
            {
                return mPanelColor;
            }
            set
            {
                mPanelColor = value;
                Refresh();
            }
        }

        [System.ComponentModel.Description("Get/Set the ruler display type for the decimal part of values. Default value is Decimal.")]
        public wcRuler.DisplayType DecimalDisplayType
        {
            get
            {
                return mDecimalDisplayType;
            }
            set
            {
                mDecimalDisplayType = value;
                Refresh();
            }
        }

        /// <summary>
        /// Base used to split a unit for labels: 10 when FractionalTickMarks is 10 (decimal steps),
        /// otherwise 2, so the inch preset of 16 gives halves, quarters and so on up to sixteenths.
        /// </summary>
        private uint FractionalDivider
        {
            get
            {
                if (this.FractionalTickMarks != 10)
                {
                    return 2u;
                }
                return 10;
            }
        }

        [System.ComponentModel.Description("Get/Set the the maximum value of fractional denumerator.")]
        public int FractionalLimit
        {
            get
            {
                return mFractionalLimit;
            }
            set
            {
                // This setter does not repaint; the new limit takes effect on the next draw.
                mFractionalLimit = value;
            }
        }

        [System.ComponentModel.Description("Get/Set the number of tick marks between fractional values. Default value is 10.")]
        public int FractionalTickMarks
        {
            get
            {
                return mFractionalTickMarks;
            }
            set
            {
                mFractionalTickMarks = value;
                Refresh();
            }
        }

        [System.ComponentModel.Description("Get/Set if the selected unit is Millimiter or Inches.")]
        public bool IsMillimeters
        {
            get
            {
                // Reports millimetres only when all four settings still match the SetToMillimiter
                // preset; any other mix, including custom values, reads as false.
                if ((((mScale == 1d) & (mTickMarks == 10) & (mFractionalTickMarks == 10)) ? 1 : 0) != 0)
                {
                    return mDecimalDisplayType == wcRuler.DisplayType.Decimal;
                }
                return false;
            }
            set
            {
                // Setting true applies the millimetre preset and false the inch preset; both
                // overwrite scale, tick counts and display type together.
                if (value)
                {
                    SetToMillimiter();
                }
                else
                {
                    SetToInches();
                }
                Refresh();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsModelInPrinterPaper
        {
            get
            {
                return mIsModelInPrinterPaper;
            }
            set
            {
                mIsModelInPrinterPaper = value;
                Refresh();
            }
        }

        private bool IsValid
        {
            get
            {
                // The ruler can draw only when a control is attached and it has an active document
                // to measure.
                if ((object)mcontrol != null && (object)mcontrol != null)
                {
                    return mcontrol.ActiveDocument != null;
                }
                return false;
            }
        }

        internal int PanelWidth
        {
            get
            {
                return mPanelWidth;
            }
        }

        private System.Drawing.Size RulerBitmapSize
        {
            get
            {
                if (!IsValid)
                {
                    return new System.Drawing.Size();
                }
                // The drawing surface is the control size grown by one ruler width in each
                // direction, leaving room for the top and left strips.
                return new System.Drawing.Size(((System.Windows.Forms.Control)mcontrol).Width + Width, ((System.Windows.Forms.Control)mcontrol).Height + Width);
            }
        }

        [System.ComponentModel.Description("Get/Set the number of drawing units for one ruler unit. Default value is 1.")]
        public double Scale
        {
            get
            {
                return mScale;
            }
            set
            {
                mScale = value;
                Refresh();
            }
        }

        [System.ComponentModel.Description("Get/Set the color of the ruler text.")]
        [System.ComponentModel.Category("Colors")]
        public System.Drawing.Color TextColor
        {
            get
            {
                return mTextColor;
            }
            set
            {
                mTextColor = value;
                Refresh();
            }
        }

        [System.ComponentModel.Category("Size")]
        [System.ComponentModel.Description("Get/Set the TrueTypeFont Name used to draw the text.")]
        [System.ComponentModel.TypeConverter(typeof(wcRuler.FontFileTypeConverter))]
        public string TextFontFile
        {
            get
            {
                return mTextstyle.FontFile;
            }
            set
            {
                mTextstyle.FontFile = value;
                Refresh();
            }
        }

        [System.ComponentModel.Description("Get/Set the size of the text.")]
        [System.ComponentModel.Category("Size")]
        public wcRuler.SizePercentage TextSize
        {
            get
            {
                // Turns the stored height back into a percentage and rounds it to the nearest
                // named size; the default 0.4 gives 100, which is Large.
                return PercentageFromValue(100d * mTextHeight / mMaxTextHeight);
            }
            set
            {
                // Uses the enum's underlying number as the percentage; Medium (75) gives 0.4 * 75
                // / 100 = 0.3, and the getter turns that back into 75, which is Medium.
                mTextHeight = mMaxTextHeight * (double)value.GetHashCode() / 100d;
                Refresh();
            }
        }

        private MiviTro.Render.grTextStyle Textstyle
        {
            get
            {
                return mTextstyle;
            }
        }

        [System.ComponentModel.Description("Get/Set the number of tick marks between whole integer values. Default value is 10.")]
        public int TickMarks
        {
            get
            {
                return mTickMarks;
            }
            set
            {
                mTickMarks = value;
                Refresh();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Get/Set the number of drawing units for one ruler unit. Default value is 1.")]
        public double UnitScale
        {
            get
            {
                // Another name for Scale; it is hidden from the property grid.
                return Scale;
            }
            set
            {
                Scale = value;
            }
        }

        [System.ComponentModel.Description("Show/Hide the ruler object.")]
        public bool Visible
        {
            get
            {
                return mVisible;
            }
            set
            {
                mVisible = value;
                // Hiding or showing the ruler changes the space left for the control, so the owner
                // lays it out again; nothing is laid out before a document is present.
                if (IsValid)
                {
                    parentControl.ResizeBaseControl();
                }
            }
        }

        [System.ComponentModel.Category("Size")]
        [System.ComponentModel.Description("Get/Set the width of the horizontal and vertical ruler in pixels.")]
        public int Width
        {
            get
            {
                return mWidth;
            }
            set
            {
                mWidth = value;
                if (IsValid)
                {
                    parentControl.ResizeBaseControl();
                }
            }
        }

        public wcRuler(wcScrollableControl par)
        {
            // Starts in millimetre mode through the private preset, which does not repaint; no
            // control is attached yet.
            SetToMillimiter();
            parentControl = par;
        }

        /// <summary>
        /// Paints both ruler strips onto graph, sized to the control plus the ruler width. It
        /// clears the surface to BackColor, then draws ticks and labels only for a plan view (view
        /// direction along Z with no rotation). It returns at once if there is no document, the
        /// ruler is hidden, the width is zero or graph is null.
        /// </summary>
        internal void DrawRuler(System.Drawing.Graphics graph)
        {
            if (!(IsValid & Visible) || Width == 0 || graph == null)
            {
                return;
            }

            var bitmapSize = RulerBitmapSize;
            var doc = mcontrol.ActiveDocument;
            var drender = doc.ActiveLayOut.Render;
            // Combines the layout's view-to-world matrix with the document's world-to-user matrix,
            // so ruler values are in user coordinates.
            var transform = drender.View2Worldmatrix * doc.World2UserMatrix;
            transform.GetWorldToViewProperties(out var viewDirection, out _, out _, out var viewAngle);

            // If the view is turned, the turning is removed by multiplying with the inverse view
            // matrix. Then the view is read again, so the plan-view check below sees the result.
            if (!viewDirection.Is001() || !MiviTro.Geometry.Globals.AreEqualAngle(viewAngle, 0d))
            {
                var vMat = new MiviTro.Geometry.Matrix();
                vMat.SetToViewDirection(viewDirection, viewAngle);
                transform.Multiply(vMat.GetInvertion());
                transform.GetWorldToViewProperties(out viewDirection, out _, out _, out viewAngle);
            }

            var transOffset = transform.Offset;

            // An off-screen render object draws straight onto the given Graphics, with a
            // transparent background and the enlarged ruler surface size.
            var screenRender = new MiviTro.Render.GDIPlusRender((MiviTro.Render.vdRender)null)
            {
                graphics = graph,
                Width = bitmapSize.Width,
                Height = bitmapSize.Height,
                BkColor = System.Drawing.Color.Empty
            };
            screenRender.Init();
            screenRender.StartDraw(true);
            screenRender.Clear(BackColor);

            if (viewDirection.Is001() && MiviTro.Geometry.Globals.AreEqualAngle(viewAngle, 0d))
            {
                var rulerScales = transform.Properties.Scales;

                var xscale = rulerScales.x;
                var yscale = rulerScales.y;

                var scalemat = new MiviTro.Geometry.Matrix();
                scalemat.ScaleMatrix(xscale, yscale, 1d);

                // Uses the main view's pixel size over the full surface height, so a pixel on the
                // ruler stands for the same distance as on the drawing.
                screenRender.ViewSize = screenRender.Height * drender.PixelSize;
                // Moves the centre by half a ruler width left and up, because the surface is one
                // ruler width larger than the control on the left and top.
                screenRender.ViewCenter = drender.ViewCenter +
                                          new MiviTro.Geometry.gPoint(
                                              -(Width * screenRender.PixelSize) / 2,
                                              (Width * screenRender.PixelSize) / 2);

                // In model space, values follow the user transform offset. On a paper layout or
                // printer paper, they are measured from the upper-left of the white paper and
                // scaled by the print scale.
                if (doc.ActiveLayOut.IsModel && !IsModelInPrinterPaper)
                {
                    screenRender.ViewCenter += new MiviTro.Geometry.gPoint(transOffset.x, transOffset.y);
                }
                else
                {
                    // Print scale as a ratio; for example 1/2 halves the view centre and the view
                    // size.
                    var pscale = doc.ActiveLayOut.Printer.PrintScale.Numerator /
                                 doc.ActiveLayOut.Printer.PrintScale.Denumerator;
                    var limit = doc.ActiveLayOut.Printer.WhitePaperDU();
                    screenRender.ViewCenter -= new MiviTro.Geometry.gPoint(limit.UpperLeft.x, limit.UpperLeft.y);
                    screenRender.ViewCenter *= pscale;
                    screenRender.ViewSize *= pscale;
                }

                // Fractional ticks are kept between 4 and 12 pixels apart by scaling the unit
                // spacing up or down by TickMarks.
                const double gridMinPixelSpacing = 4;

                const double gridMaxPixelSpacing = 12;

                double currentUnitGridSpacing = Scale;

                double currentFractionalGridSpacing = currentUnitGridSpacing / FractionalTickMarks;

                // Zoomed in: divides the unit spacing by TickMarks until fractional ticks are no
                // more than 12 pixels apart. For example, with Scale 1 and 0.001 units per pixel,
                // ticks 0.1 apart are 100 pixels apart; unit spacing becomes 0.1 and fractional
                // spacing 0.01, which is 10 pixels.
                while (TickMarks > 1 && currentFractionalGridSpacing / screenRender.PixelSize > gridMaxPixelSpacing)
                {
                    currentUnitGridSpacing /= TickMarks;
                    // At or below one ruler unit, the fraction is split by FractionalTickMarks.
                    // Above it, a multiple of units is split by TickMarks, so steps stay whole
                    // units.
                    if (MiviTro.Geometry.Globals.AreEqual(currentUnitGridSpacing, Scale, MiviTro.Geometry.Globals.DefaultLinearEquality) || currentUnitGridSpacing < Scale)
                    {
                        currentFractionalGridSpacing = currentUnitGridSpacing / FractionalTickMarks;
                    }
                    else
                    {
                        currentFractionalGridSpacing = currentUnitGridSpacing / TickMarks;
                    }
                }

                // Zoomed out: multiplies by TickMarks until ticks are at least 4 pixels apart.
                // With 0.1 units per pixel, spacing 0.1 is 1 pixel, so unit spacing grows to 10
                // and fractional spacing to 1, which is 10 pixels.
                while (TickMarks > 1 && currentFractionalGridSpacing / screenRender.PixelSize < gridMinPixelSpacing)
                {
                    currentUnitGridSpacing *= TickMarks;
                    if (MiviTro.Geometry.Globals.AreEqual(currentUnitGridSpacing, Scale, MiviTro.Geometry.Globals.DefaultLinearEquality) || currentUnitGridSpacing < Scale)
                    {
                        currentFractionalGridSpacing = currentUnitGridSpacing / FractionalTickMarks;
                    }
                    else
                    {
                        currentFractionalGridSpacing = currentUnitGridSpacing / TickMarks;
                    }
                }

                // Counts how many divider steps fit in one ruler unit at this spacing. Scale 1
                // with spacing 0.01 gives 100, 10, 1, so the precision is 2. The inch preset with
                // spacing 25.4/16 gives 16, 8, 4, 2, 1, so the precision is 4, which means
                // sixteenths.
                mCurrentFractionalPrecision = 0;

                {
                    double dfractest;
                    dfractest = Scale / currentFractionalGridSpacing;
                    while (dfractest > 1)
                    {
                        dfractest /= FractionalDivider;
                        mCurrentFractionalPrecision += 1;
                    }
                }

                // This text-colour pen stays active for every tick line and is removed after the
                // try block.
                screenRender.PushPenstyle(TextColor, 0);
                // Fills the top-left square where the two strips meet, one ruler width on each
                // side, with the background colour.
                var startingPoint = new MiviTro.Geometry.gPoint(screenRender.ClipBounds.Xmin, screenRender.ClipBounds.Ymax);
                var endingPoint = startingPoint + new MiviTro.Geometry.gPoint(Width * screenRender.PixelSize, -Width * screenRender.PixelSize);
                screenRender.PushPenstyle(BackColor, 0);
                var box = new MiviTro.Geometry.Box(startingPoint, endingPoint);
                screenRender.DrawSolidBoundBox(this, box);
                screenRender.PopPenstyle();

                // Marks the corner square with a diagonal and a cross of lines set 4 pixels in
                // from its top-left corner.
                var rulerCorner = startingPoint + new MiviTro.Geometry.gPoint(4 * screenRender.PixelSize, -4 * screenRender.PixelSize);

                endingPoint -= new MiviTro.Geometry.gPoint(4 * screenRender.PixelSize, -4 * screenRender.PixelSize);

                screenRender.DrawLine(this, startingPoint, endingPoint);
                screenRender.DrawLine(this, new MiviTro.Geometry.gPoint(rulerCorner.x, startingPoint.y),
                    new MiviTro.Geometry.gPoint(rulerCorner.x, endingPoint.y));
                screenRender.DrawLine(this, new MiviTro.Geometry.gPoint(startingPoint.x, rulerCorner.y),
                    new MiviTro.Geometry.gPoint(endingPoint.x, rulerCorner.y));

                // Visible area in scaled units; the drawing helpers divide by the scale again to
                // get back to render coordinates.
                var screenBox = screenRender.ClipBounds.ToBox();
                screenBox.TransformBy(scalemat);

                try
                {
                    uint countOverall = 0;
                    uint countDisplayed = 0;
                    var mdrawpos = 0d;
                    var mtextsize = 0d;
                    var maxTestedTextsize = 0d;
                    //pass 1 select minimum value to draw text
                    mdrawpos = screenBox.Max.x - screenBox.Max.x % currentUnitGridSpacing;

                    for (var x = mdrawpos;
                         x > screenBox.Min.x + Width * screenRender.PixelSize;
                         x -= currentUnitGridSpacing)
                    {
                        // Pass 1 only measures labels: it counts how many fit within one grid step
                        // and keeps the widest.
                        if (DrawRulerXvalue(xscale, x, screenRender, DrawTextMod.TestFit, currentUnitGridSpacing, true,
                            mLineBase, out mtextsize)) countDisplayed += 1;
                        maxTestedTextsize = Math.Max(maxTestedTextsize, mtextsize);
                        countOverall += 1;
                    }

                    screenRender.PushPenstyle(TextColor, screenRender.PixelSize * 2);
                    var displayGridSpacing = currentUnitGridSpacing;
                    // If any label did not fit, the label step grows to the widest label plus one
                    // step, rounded; a width of 25 with spacing 10 gives (int)(2.5 + 1.5) = 4, so
                    // a label goes every 40 units.
                    if (countOverall != countDisplayed)
                    {
                        //pass 2 now draw text
                        displayGridSpacing *= (int)((maxTestedTextsize / currentUnitGridSpacing) + 1.5);
                    }

                    // Labels the origin on its own, with no tick, because the stepped loop starts
                    // on the unit grid and may not land on zero at the wider label step.
                    DrawRulerXvalue(xscale, 0, screenRender, DrawTextMod.Draw, displayGridSpacing, false, mLineBase,
                        out mtextsize);
                    mdrawpos = screenBox.Max.x - screenBox.Max.x % currentUnitGridSpacing;
                    // Pass 2 draws major ticks and labels with a 2-pixel pen at the chosen label
                    // step.
                    for (var x = mdrawpos;
                         x > screenBox.Min.x + Width * screenRender.PixelSize;
                         x -= displayGridSpacing)
                    {
                        DrawRulerXvalue(xscale, x, screenRender, DrawTextMod.Draw,
                            displayGridSpacing, true, mLineBase, out mtextsize);
                    }

                    screenRender.PopPenstyle();

                    // Half-unit ticks, shorter and unlabelled.
                    mdrawpos = screenBox.Max.x - screenBox.Max.x % (currentUnitGridSpacing / 2);
                    for (var x = mdrawpos;
                         x > screenBox.Min.x + Width * screenRender.PixelSize;
                         x -= currentUnitGridSpacing / 2)
                    {
                        DrawRulerXvalue(xscale, x, screenRender, DrawTextMod.None, currentUnitGridSpacing / 2,
                            true, mLineHalf, out mtextsize);
                    }

                    // Smallest ticks at the fractional spacing; a zero spacing would never move
                    // the loop forward, so it is skipped.
                    if (currentFractionalGridSpacing > 0)
                    {
                        mdrawpos = screenBox.Max.x - screenBox.Max.x % currentFractionalGridSpacing;
                        for (var x = mdrawpos;
                             x > screenBox.Min.x + Width * screenRender.PixelSize;
                             x -= currentFractionalGridSpacing)
                        {
                            DrawRulerXvalue(xscale, x, screenRender, DrawTextMod.None, currentFractionalGridSpacing, true,
                                mLineSmall, out mtextsize);
                        }
                    }

                    //new pass to draw y texts

                    countDisplayed = 0;
                    countOverall = 0;
                    maxTestedTextsize = 0;
                    mdrawpos = screenBox.Min.y - screenBox.Min.y % currentUnitGridSpacing;
                    for (var y = mdrawpos;
                         y < screenBox.Max.y - Width * screenRender.PixelSize;
                         y += currentUnitGridSpacing)
                    {
                        if (DrawRulerYvalue(yscale, y, screenRender, DrawTextMod.TestFit, currentUnitGridSpacing,
                            true, mLineBase, out mtextsize)) countDisplayed += 1;

                        maxTestedTextsize = Math.Max(maxTestedTextsize, mtextsize);
                        countOverall += 1;
                    }

                    screenRender.PushPenstyle(TextColor, screenRender.PixelSize * 2);
                    displayGridSpacing = currentUnitGridSpacing;
                    if (countOverall != countDisplayed)
                    {
                        //pass 2 now draw text
                        displayGridSpacing *= (int)((maxTestedTextsize / currentUnitGridSpacing) + 1.5);
                    }

                    DrawRulerYvalue(yscale, 0, screenRender, DrawTextMod.Draw, displayGridSpacing, false, mLineBase,
                        out mtextsize);
                    mdrawpos = screenBox.Min.y - screenBox.Min.y % currentUnitGridSpacing;
                    for (var y = mdrawpos;
                         y < screenBox.Max.y - Width * screenRender.PixelSize;
                         y += displayGridSpacing)
                    {
                        DrawRulerYvalue(yscale, y, screenRender, DrawTextMod.Draw, displayGridSpacing,
                            true, mLineBase, out mtextsize);
                    }

                    screenRender.PopPenstyle();

                    mdrawpos = screenBox.Min.y - screenBox.Min.y % (currentUnitGridSpacing / 2);
                    for (var y = mdrawpos;
                         y < screenBox.Max.y - Width * screenRender.PixelSize;
                         y += currentUnitGridSpacing / 2)
                    {
                        DrawRulerYvalue(yscale, y, screenRender, DrawTextMod.None, currentUnitGridSpacing / 2,
                            true, mLineHalf, out mtextsize);
                    }

                    if (currentFractionalGridSpacing > 0)
                    {
                        mdrawpos = screenBox.Min.y - screenBox.Min.y % currentFractionalGridSpacing;
                        for (var y = mdrawpos;
                             y < screenBox.Max.y - Width * screenRender.PixelSize;
                             y += currentFractionalGridSpacing)
                        {
                            DrawRulerYvalue(yscale, y, screenRender, DrawTextMod.None, currentFractionalGridSpacing, true,
                                mLineSmall, out mtextsize);
                        }
                    }
                }
                catch
                {

                }

                screenRender.PopPenstyle();
            }

            // Finishes the off-screen drawing, then detaches the caller's Graphics before
            // destroying the render object.
            screenRender.EndDraw();
            screenRender.Refresh();
            screenRender.graphics.Flush(System.Drawing.Drawing2D.FlushIntention.Flush);
            screenRender.graphics = null;
            screenRender.Destroy(false);
        }

        /// <summary>
        /// Draws one tick on the top strip at a scaled position, and can also measure or draw its
        /// label. It returns false if the point is outside the visible area, or if the label is
        /// wider than testTextsize. It returns true if the label fits or no label was asked for.
        /// textsize gives the measured label width, or 0.
        /// </summary>
        private bool DrawRulerXvalue(double scaleValue, double value, MiviTro.Render.vdRender render,
            DrawTextMod drawtext, double testTextsize, bool drawline, double lineheightPercent, out double textsize)
        {
            var xvalue = value / scaleValue;
            textsize = 0;
            var line = new MiviTro.Geometry.gPoint();
            if (!render.ClipBounds.Contains(new MiviTro.Geometry.gPoint(xvalue, render.ClipBounds.Ymax)))
                return false;
            if (drawline)
            {
                line.x = xvalue;
                // The tick runs from the strip's bottom edge upward for lineheightPercent of the
                // width; the base share 0.4 on a 25 pixel ruler gives a 10 pixel tick.
                line.y = render.ClipBounds.Ymax - Width * render.PixelSize * (1 - lineheightPercent);
                var ed1 = new MiviTro.Geometry.gPoint(xvalue, render.ClipBounds.Ymax - Width * render.PixelSize);
                render.DrawLine(this, line, ed1);
            }

            if (drawtext != DrawTextMod.None)
            {
                var strout = FormatLength(value);
                var heightpix = Width * render.PixelSize * mTextHeight;
                // Scales the font so its ascent equals the text height, and adds 10 percent to the
                // measured width as spacing between labels.
                var rscale = heightpix / (double)Textstyle.Ascent;
                var EBOX = Textstyle.GetBaseTextBox(strout, null);
                textsize = 1.1 * EBOX.Width * rscale;
                var validtextsize = textsize <= testTextsize;
                if (!validtextsize) return false;
                if (validtextsize && drawtext == DrawTextMod.TestFit)
                    return true;
                var final = new MiviTro.Geometry.Matrix();
                var CharHeight = Textstyle.TopLeftOffsetY;
                // Centres the text on the tick, then places it from the top by half the space not
                // used by the text and base tick: 0.5 * 25 * (1 - 0.8) = 2.5 pixels.
                var moveby = -EBOX.Left - EBOX.Width / 2;
                var innerOffsetPercent =
                    1 - (mTextHeight + mLineBase);
                var TrackTopPadding = 0.5 * Width * render.PixelSize * innerOffsetPercent;
                final.ScaleMatrix(rscale, rscale, 1d);
                final.TranslateMatrix(moveby * rscale, CharHeight * rscale, 0d);
                final.RotateZMatrix(0);
                final.TranslateMatrix(xvalue, render.ClipBounds.Ymax - TrackTopPadding, 0d);
                render.PushMatrix(final);
                render.DrawString(this, Textstyle, null, strout, EBOX);
                render.PopMatrix();
            }

            return true;
        }

        /// <summary>
        /// The same as DrawRulerXvalue, but for the left strip: ticks grow from the strip's right
        /// edge and labels are turned a quarter turn.
        /// </summary>
        private bool DrawRulerYvalue(double scaleValue, double value, MiviTro.Render.vdRender render,
             DrawTextMod drawtext, double testTextsize, bool drawline, double lineheightPercent, out double textsize)
        {
            var yvalue = value / scaleValue;
            textsize = 0;
            var line = new MiviTro.Geometry.gPoint();
            if (!render.ClipBounds.Contains(new MiviTro.Geometry.gPoint(render.ClipBounds.Xmin, yvalue)))
                return false;
            if (drawline)
            {
                line.x = render.ClipBounds.Xmin + Width * render.PixelSize * (1 - lineheightPercent);
                line.y = yvalue;
                var ed1 = new MiviTro.Geometry.gPoint(render.ClipBounds.Xmin + Width * render.PixelSize, yvalue);
                render.DrawLine(this, line, ed1);
            }

            if (drawtext != DrawTextMod.None)
            {
                // On paper layouts, Y labels are negated so distances below the paper's upper-left
                // edge read as positive.
                var strout = FormatLength(value * (!(mcontrol.ActiveDocument.ActiveLayOut.IsModel && !IsModelInPrinterPaper) ? -1d : 1d));
                var heightpix = Width * render.PixelSize * mTextHeight;
                var rscale = heightpix / (double)Textstyle.Ascent;
                var EBOX = Textstyle.GetBaseTextBox(strout, null);
                textsize = 1.1 * EBOX.Width * rscale;
                var validtextsize = textsize <= testTextsize;
                if (!validtextsize) return false;
                if (validtextsize && drawtext == DrawTextMod.TestFit)
                    return true;
                var final = new MiviTro.Geometry.Matrix();
                var CharHeight = Textstyle.TopLeftOffsetY;
                var moveby = -EBOX.Left - EBOX.Width / 2;
                var innerOffsetPercent =
                    1 - (mTextHeight + mLineBase);
                var TrackTopPadding = 0.5 * Width * render.PixelSize * innerOffsetPercent;
                final.ScaleMatrix(rscale, rscale, 1d);
                final.TranslateMatrix(moveby * rscale, CharHeight * rscale, 0d);
                // Quarter turn (π/2 radians) so the label reads along the vertical strip.
                final.RotateZMatrix(1.5707963267948);
                final.TranslateMatrix(render.ClipBounds.Xmin + TrackTopPadding, yvalue, 0d);
                render.PushMatrix(final);
                render.DrawString(this, Textstyle, null, strout, EBOX);
                render.PopMatrix();
            }

            return true;
        }

        /// <summary>
        /// Turns a drawing-unit value into a ruler label, using the precision chosen by the last
        /// DrawRuler call. Values within half a precision step of zero show as "0". The sign is
        /// removed, then put back at the end.
        /// </summary>
        private string FormatLength(double value)
        {
            var units = value / Scale;
            var currentPrecision = 1 / Math.Pow(FractionalDivider, mCurrentFractionalPrecision);
            if (MiviTro.Geometry.Globals.AreEqual(units, 0d, (currentPrecision * 0.5)))
            {
                return "0";
            }

            var str = "";
            string format = "";
            var negative = units < 0;
            units = Math.Abs(units);
            switch (this.DecimalDisplayType)
            {
                case wcRuler.DisplayType.Decimal:
                {
                    // A precision of 2 gives the format "0.00". Then 2.5 becomes "2.50" and then
                    // "2.5", and 0.5 becomes ".5" because its leading zero is trimmed.
                    format = string.Format("0.{0}", new string('0', mCurrentFractionalPrecision));
                    if (units > 100000)
                    {
                        format = string.Format("e{0}", mCurrentFractionalPrecision);
                    }

                    str = units.ToString(format, MiviTro.Serialize.Activator.GetNumberFormat()).TrimStart('0');
                    // Trailing zeros are trimmed only after a decimal point, so a whole label such
                    // as "10" at precision 0 keeps its zero.
                    if (str.IndexOf(".", StringComparison.Ordinal) >= 0)
                    {
                        str = str.TrimEnd('0');
                    }

                    if (str.EndsWith("."))
                    {
                        str = str.TrimEnd('.');
                    }

                    break;
                }
                case wcRuler.DisplayType.Fractional:
                {
                    // Rounds to the nearest 1/denominator. For 2.5625 inches at sixteenths, the
                    // numerator is (int)(9 + 0.5) = 9, giving "2 9/16". For 2.99, it rounds to
                    // 16/16, which carries into a whole 3 with no fraction.
                    var denominator = (uint)Math.Pow(FractionalDivider, mCurrentFractionalPrecision);
                    long whole = (uint)units;
                    var numerator = (uint)(((units - whole) * denominator) + 0.5);
                    if (numerator == denominator)
                    {
                        whole += 1;
                        numerator = 0;
                    }

                    // When the denominator is over the limit, it first reduces by the divider:
                    // with limit 8, 8/16 becomes 1/2. If it is still too fine, as with 3/16, the
                    // label is left empty.
                    if (FractionalLimit > 0 && numerator > 0 && denominator > 0 && denominator > FractionalLimit)
                    {
                        while (numerator >= FractionalDivider & numerator % FractionalDivider == 0 & denominator >= FractionalDivider & denominator % FractionalDivider == 0)
                        {
                            numerator /= FractionalDivider;
                            denominator /= FractionalDivider;
                        }

                        if (denominator > FractionalLimit)
                            return "";
                    }

                    var strCombine = numerator + @"/" + denominator;
                    if (numerator == 0)
                    {
                        strCombine = "";
                    }

                    // Very large whole parts use exponential notation. A zero whole part and a
                    // zero numerator are each left out, so 0.5 shows as "1/2" and 3.0 as "3".
                    var strWhole = whole.ToString();
                    if (whole > 100000)
                    {
                        strWhole = whole.ToString(string.Format("e{0}", mCurrentFractionalPrecision),
                            MiviTro.Serialize.Activator.GetNumberFormat());
                    }

                    strWhole += " ";
                    if (whole == 0)
                    {
                        strWhole = "";
                    }

                    str =  strWhole + strCombine;
                    if (str == "")
                    {
                        str = "0";
                    }

                    break;
                }
            }

            if (negative)
            {
                str = "-" + str;
            }

            return str;
        }

        /// <summary>
        /// Rounds a percentage to the nearest named size, with cut-offs roughly midway between
        /// sizes: below 55 is Small (50), below 67 is SmallMedium (60), below 82 is Medium (75),
        /// below 95 is MediumLarge (90), and the rest is Large (100).
        /// </summary>
        internal static SizePercentage PercentageFromValue(double value)
        {
            if (value < 55)
            {
                return wcRuler.SizePercentage.Small;
            }
            if (value < 67)
            {
                return wcRuler.SizePercentage.SmallMedium;
            }
            if (value < 82)
            {
                return wcRuler.SizePercentage.Medium;
            }
            if (value < 95)
            {
                return wcRuler.SizePercentage.MediumLarge;
            }
            return wcRuler.SizePercentage.Large;
        }

        /// <summary>
        /// Asks the attached control to repaint; it does nothing until a control with a document is
        /// selected.
        /// </summary>
        public void Refresh()
        {
            if (IsValid)
            {
                mcontrol.ReFresh();
            }
        }

        /// <summary>
        /// Copies the top strip (full width, one ruler width tall) and the left strip (one ruler
        /// width wide, full height) from a drawn ruler bitmap onto graphics at the same positions.
        /// </summary>
        internal void Refresh(System.Drawing.Graphics graphics, System.Drawing.Bitmap rulerBitmap)
        {
            if (graphics != null && rulerBitmap != null)
            {
                {
                    var rec = new System.Drawing.Rectangle(0, 0, rulerBitmap.Width, Width);
                    graphics.DrawImage(rulerBitmap, rec, rec, System.Drawing.GraphicsUnit.Pixel);
                }
                {
                    var rec = new System.Drawing.Rectangle(0, 0, Width, rulerBitmap.Height);
                    graphics.DrawImage(rulerBitmap, rec, rec, System.Drawing.GraphicsUnit.Pixel);
                }
            }
        }

        /// <summary>
        /// Links the ruler to the control it measures; this must happen before any drawing,
        /// resizing or repaint takes effect.
        /// </summary>
        internal void SelectControl(MiviTro.Professional.Control.MiviTroBaseControl ctrl)
        {
            mcontrol = ctrl;
        }

        private void SetToInches()
        {
            // Inch preset: 25.4 drawing units per ruler unit, with fractional labels down to
            // sixteenths because 16 fractional ticks pick a divider of 2.
            mScale = 25.4;
            mTickMarks = 12;
            mFractionalTickMarks = 16;
            mDecimalDisplayType = wcRuler.DisplayType.Fractional;
        }

        private void SetToMillimiter()
        {
            mScale = 1;
            mTickMarks = 10;
            mFractionalTickMarks = 10;
            mDecimalDisplayType = wcRuler.DisplayType.Decimal;
        }

        /// <summary>
        /// Supplies the names of installed font families as a drop-down list for TextFontFile in a
        /// property grid.
        /// </summary>
        internal class FontFileTypeConverter : System.ComponentModel.TypeConverter
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(
                System.ComponentModel.ITypeDescriptorContext context)
            {
                var installableFonts = new System.Collections.ArrayList();
                foreach (var family in System.Drawing.FontFamily.Families)
                {
                    installableFonts.Add(family.Name);
                }

                return new System.ComponentModel.TypeConverter.StandardValuesCollection(installableFonts);
            }

            public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
            {
                return true;
            }
        }

        public enum DisplayType
        {
            Decimal,
            Fractional
        }

        /// <summary>
        /// None draws only a tick, TestFit only measures the label, and Draw renders the label.
        /// </summary>
        private enum DrawTextMod
        {
            None,
            TestFit,
            Draw
        }

        /// <summary>
        /// Each size's value is its text height as a percentage of the largest size.
        /// </summary>
        public enum SizePercentage
        {
            Large = 0x64,
            Medium = 0x4b,
            MediumLarge = 0x5a,
            Small = 0x32,
            SmallMedium = 0x3c
        }
    }
}
