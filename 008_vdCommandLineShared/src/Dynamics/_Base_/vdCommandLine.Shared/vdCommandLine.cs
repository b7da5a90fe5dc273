/*
 * Shows a popup form listing the commands of a vdCommandLine whose main name or any shortcut
 * contains the text in mUserString. The owner calls Initialize first, then ShowPopupForm or
 * FillCommands. FillCommands filters mcommands into an owner-drawn list, resizes the form and
 * places it above or below the owner's UserText box. Keypressed cycles the selection, and any
 * selection change copies the item's text into UserText; a double click hides the form and hands
 * the command back for execution. Icons are cached in an ImageList keyed by command name, and
 * hiding is either immediate or deferred through mHideTimer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using MiviTro;
using MiviTro.Geometry;
using MiviTro.Serialize;
using MiviTro.Generics;
using MiviTro.Actions;
using MiviTro.Render;

namespace MiviTro.Professional.vdCommandLine
{

    internal class PopUp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.ListBox list;
        private vdCommandLine mCommandLine;
        /// <summary>
        /// Index of the highlighted row, or -1 for none; FillCommands resets it on every refill.
        /// </summary>
        private int mSelected = -1;
        /// <summary>
        /// Number of rows added by AddCommandToList since the last FillCommands; FixFormSize uses
        /// it for the form height.
        /// </summary>
        private int mCommandCount;
        /// <summary>
        /// Pixels of padding above and below each row's text, shared by list_MeasureItem and
        /// list_DrawItem.
        /// </summary>
        private int mMargin = 2;
        /// <summary>
        /// Filter text; FillCommands lowercases it in place before matching.
        /// </summary>
        internal string mUserString = "";
        private System.Windows.Forms.ImageList mIcons;

        /// <summary>
        /// Only the value 1 places the form below UserText; every other value places it above.
        /// </summary>
        internal int mPopupFormShowBelow = 0;
        internal bool mShowPopupFormPerigram = true;
        internal bool mPopupFormShowIcons = true;

        internal System.Drawing.SolidBrush mPopupBackColor = new System.Drawing.SolidBrush(Color.White);
        internal System.Drawing.SolidBrush mPopuphighlightColor = new System.Drawing.SolidBrush(SystemColors.Highlight);

        /// <summary>
        /// Row count after which the form stops growing and the list scrolls instead.
        /// </summary>
        internal int mMaxNumberOfCommandsShown = 10;
        /// <summary>
        /// A value below 1 makes FixFormSize measure the widest command name instead of using a
        /// fixed width.
        /// </summary>
        internal int mPopupFormWidth = 250;

        internal System.Drawing.Font mPopupFormFont = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular);

        private Timer mShowTimer = new Timer();
        private Timer mHideTimer = new Timer();
        /// <summary>
        /// Delay in milliseconds before a hide requested through HidePopup takes effect.
        /// </summary>
        private int mInterval = 50;
        /// <summary>
        /// True only between ShowPopupForm making the form visible and the next hide; isFormVisible
        /// requires both this and Visible.
        /// </summary>
        private bool isShown= false;
        /// <summary>
        /// Raised only around the UserText.Focus() calls in this class and lowered right after
        /// them.
        /// </summary>
        internal bool disableHideFormOnLostFocus = false;
        // Methods

        public PopUp()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must run before the other members, which return early or dereference mCommandLine. The
        /// border style is chosen from mShowPopupFormPerigram at this point, so that flag has to be
        /// set before calling.
        /// </summary>
        internal void Initialize(vdCommandLine command)
        {
            this.mCommandLine = command;
            this.mHideTimer.Tick += new EventHandler(this.mHideTimer_Tick);
            this.list.Font = this.mPopupFormFont;
            this.LoadImages(this.mCommandLine.mcommands);
            this.Text = GlobalizedDictionary.Dictionary["Commands"];
            if (this.mShowPopupFormPerigram)
            {
                base.FormBorderStyle = FormBorderStyle.FixedSingle;
            }
            else
            {
                base.FormBorderStyle = FormBorderStyle.None;
            }
        }

        /// <summary>
        /// Reverses Initialize: the -= works with a new delegate because delegates with the same
        /// target and method compare equal.
        /// </summary>
        internal void Unitialize()
        {
            this.mCommandLine = null;
            this.mHideTimer.Tick -= new EventHandler(this.mHideTimer_Tick);
            if (this.mIcons != null)
            {
                this.mIcons.Images.Clear();
            }
            this.mIcons = null;
        }

       
        /// <summary>
        /// Selection wraps around. With 5 rows, code 38 at index 0 moves to 4 and code 40 at index
        /// 4 moves to 0; other codes are ignored. Setting SelectedIndex raises
        /// list_SelectedIndexChanged, which copies the row text into UserText.
        /// </summary>
        internal void Keypressed(int Keycode)
        {
            
            if (Keycode == 38)
            {
                this.mSelected--;
                if (this.mSelected < 0)
                {
                    this.mSelected = this.list.Items.Count - 1;
                }
                this.list.SelectedIndex = this.mSelected;
                this.list.Refresh();
            }
            else
            {
                if (Keycode == 40)
                {
                    this.mSelected++;
                    if (this.mSelected > (this.list.Items.Count - 1))
                    {
                        this.mSelected = 0;
                    }
                    this.list.SelectedIndex = this.mSelected;
                    this.list.Refresh();
                }
            }
            
        }

        /// <summary>
        /// Rebuilds the icon cache from scratch. A null or empty array drops it entirely. Only
        /// commands with an Icon are added, keyed by MainCommand, so list_DrawItem can find an icon
        /// from the displayed row text.
        /// </summary>
        internal void LoadImages(vdArray<vdCommandLine.Command> commands)
        {
            if (this.mCommandLine == null)
            {
                return;
            }
            if (this.mCommandLine.EnablePopupForm == false)
            {
                return;
            }
            if ((commands == null) || (commands.Count == 0))
            {
                if (this.mIcons != null)
                {
                    this.mIcons.Images.Clear();
                }
                this.mIcons = null;
            }
            else
            {
                if (this.mIcons == null)
                {
                    this.mIcons = new System.Windows.Forms.ImageList();
                }
                this.mIcons.Images.Clear();
                foreach (vdCommandLine.Command command in commands)
                {
                    if (command.Icon != null)
                    {
                        this.mIcons.Images.Add(command.MainCommand, command.Icon);
                    }
                }
            }
           
        }

        /// <summary>
        /// Unlike the overload, an empty command array returns here, so an existing cache is left
        /// untouched.
        /// </summary>
        internal void LoadImages()
        {
            if (this.mCommandLine == null)
            {
                return;
            }
            if (mCommandLine.EnablePopupForm == false)
            {
                return;
            }
            if (this.mCommandLine.mcommands == null)
            {
                return;
            }
            if (this.mCommandLine.mcommands.Count != 0)
            {
                this.LoadImages(this.mCommandLine.mcommands);
            }
        }

        /// <summary>
        /// Widest MainCommand in the popup font plus 30 px; a widest name of 180.4 px gives
        /// (int)210.4 = 210.
        /// </summary>
        private int CalculateWidth()
        {
            float f = 0f;
            Graphics graphics = this.list.CreateGraphics();
            foreach (vdCommandLine.Command command in this.mCommandLine.mcommands)
            {
                float width = graphics.MeasureString(command.MainCommand, this.mPopupFormFont).Width;
                f = (float)System.Math.Max(f, width);
            }
            f += 30f;
            return (int)f;
        }

        private int CalculateHeaderHeight()
        {
            // Height minus client height is the title bar and border thickness, plus 4. A 300 px
            // form with a 270 px client gives 34.
            int i = this.Height - this.ClientRectangle.Height + 4;
            return i;
        }

        /// <summary>
        /// Height is the matched rows capped at mMaxNumberOfCommandsShown, times the row height,
        /// plus the frame margin. With 23 px rows, 25 matches, a cap of 10 and a margin of 4, that
        /// is min(579, 234) = 234. An empty list leaves size and position unchanged.
        /// </summary>
        private void FixFormSize()
        {
            if (this.list.Items.Count != 0)
            {
                int mmargin = 4;
                if (this.mShowPopupFormPerigram)
                {
                    mmargin = this.CalculateHeaderHeight();
                }
                int itemHeight = this.list.GetItemRectangle(0).Height;
                int maxHeight = (this.mMaxNumberOfCommandsShown * itemHeight) + mmargin;
                this.Height = System.Math.Min((this.mCommandCount * itemHeight) + mmargin, maxHeight);
                int width = this.mPopupFormWidth;
                if (this.mPopupFormWidth < 1)
                {
                    width = this.CalculateWidth();
                }
                this.Width = width;
                // Must follow the height change, because placement above the text box offsets by
                // the form's Height.
                this.CalculateFormInsertionPoint();
            }
        }

        private void AddCommandToList(vdCommandLine.Command command)
        {
            this.list.Items.Add(command.MainCommand);
            this.mCommandCount++;
        }

        /// <summary>
        /// Matching is a case-insensitive substring test, so an empty mUserString matches every
        /// command. The else branch and the break add each command at most once, even when several
        /// shortcuts match.
        /// </summary>
        internal void FillCommands()
        {
            if (this.mCommandLine == null)
            {
                return;
            }
            if (mCommandLine.mcommands == null)
            {
                return;
            }
            this.list.Items.Clear();
            this.mSelected = -1;
            this.mCommandCount = 0;
            // Lowercased once here so that both sides of each Contains comparison are lowercase.
            this.mUserString = this.mUserString.ToLower();
            foreach (vdCommandLine.Command command in mCommandLine.mcommands)
            {
                if (command.MainCommand.ToLower().Contains(this.mUserString))
                {
                    this.AddCommandToList(command);
                }
                else
                {
                    foreach (string str in command.ShortCuts)
                    {
                        if (str.ToLower().Contains(this.mUserString))
                        {
                            this.AddCommandToList(command);
                            break;
                        }
                    }
                }
            }
            this.FixFormSize();
            // With no matches the form is hidden at once rather than left empty.
            if (this.list.Items.Count == 0)
            {
                this.mShowTimer.Enabled = false;
                this.HidePopupNow();
            }
        }

        internal bool isFormVisible()
        {
            return (this.isShown && Visible);
        }

        /// <summary>
        /// Returns early without a command line, with the popup disabled, or with no commands. An
        /// already visible form is left as is; otherwise the list is refilled and the form is shown
        /// only if something matched.
        /// </summary>
        internal void ShowPopupForm()
        {
            if (mCommandLine == null)
            {
                return;
            }
            if (this.mCommandLine.EnablePopupForm==false)
            {
                return;
            }
            if (this.mCommandLine.mcommands == null)
            {
                return;
            }
            if (this.mCommandLine.mcommands.Count == 0)
            {
                return;
            }
            if (this.mCommandLine.PopupFormShowIcons && (this.mIcons.Images.Count == 0))
            {
                this.LoadImages();
            }
            if (Visible)
            {
                this.mShowTimer.Enabled = false;
            }
            else
            {
                this.FillCommands();
                if (this.list.Items.Count == 0)
                {
                    this.mShowTimer.Enabled = false;
                    this.HidePopupNow();
                }
                else
                {
                    this.CalculateFormInsertionPoint();
                    // TopMost and BringToFront keep the form over other windows. Focus then goes
                    // back to UserText so typing continues there.
                    this.TopMost = true;
                    BringToFront();
                    this.Visible = true;
                    this.isShown = true;
                    this.disableHideFormOnLostFocus = true;
                    this.mCommandLine.UserText.Focus();
                    this.disableHideFormOnLostFocus = false;
                    // Puts the caret at the end with nothing selected, so the next keystroke
                    // appends instead of replacing the text.
                    this.mCommandLine.UserText.SelectionStart = this.mCommandLine.UserText.Text.Length;
                    this.mCommandLine.UserText.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Works in screen coordinates relative to UserText. Below: top edge 5 px under the box.
        /// Above: the form's top is Height + 15 px above the box top, so a 234 px form over a box
        /// at screen y 800 starts at y 551.
        /// </summary>
        private void CalculateFormInsertionPoint()
        {
            Point point = new Point();
            if (this.mCommandLine == null)
            {
                return;
            }
            if (this.mPopupFormShowBelow==1)
            {
                point = this.mCommandLine.UserText.PointToScreen(new System.Drawing.Point(0, this.mCommandLine.UserText.Height + 5));
            }
            else
            {
                point = this.mCommandLine.UserText.PointToScreen(new System.Drawing.Point(0, -this.Height - 15));
            }
            
            this.Location = point;
        }

        /// <summary>
        /// Disabling the timer first makes the deferred hide fire once.
        /// </summary>
        private void mHideTimer_Tick(object sender, EventArgs e)
        {
            this.mHideTimer.Enabled = false;
            Hide();
            this.isShown = false;
        }

        /// <summary>
        /// Does nothing when the form is not shown; otherwise the form hides about mInterval ms
        /// later, on the UI thread, through mHideTimer_Tick.
        /// </summary>
        internal void HidePopup()
        {
            if (this.isFormVisible())
            {
                this.mHideTimer.Interval = this.mInterval;
                this.mHideTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Also cancels any pending deferred hide, so a later tick cannot hide again.
        /// </summary>
        internal void HidePopupNow()
        {
            this.mHideTimer.Enabled = false;
            Hide();
            this.isShown = false;
        }

        /// <summary>
        /// Null or blank rows are ignored. mUseTextChanged is false only while this handler writes
        /// UserText.Text and the caret, and it is set back to true at the end.
        /// </summary>
        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = this.list.SelectedItem as string;
            if (str == null)
            {
                return;
            }
            str = str.Trim();
            if (str != "")
            {
                this.mSelected = this.list.SelectedIndex;
                this.mCommandLine.mUseTextChanged = false;
                this.mCommandLine.UserText.Text = str;
                this.disableHideFormOnLostFocus = true;
                this.mCommandLine.UserText.Focus();
                this.disableHideFormOnLostFocus = false;
                this.mCommandLine.UserText.SelectionStart = this.mCommandLine.UserText.Text.Length;
                this.mCommandLine.UserText.SelectionLength = 0;
                this.mCommandLine.mUseTextChanged = true;
            }
        }

        /// <summary>
        /// Schedules the hide, then hands the command back asynchronously. Under Mono it calls
        /// PostExecuteCommand with the row text; otherwise it posts a message with code 0x100 and
        /// 13 to UserText's window handle, which is processed later like any queued window message.
        /// </summary>
        private void list_DoubleClick(object sender, EventArgs e)
        {
            this.HidePopup();
            this.mCommandLine.UserText.Focus();

            if (MiviTro.WinMessages.Kernel32.IsMonoVM)
                mCommandLine.PostExecuteCommand(list.SelectedItem.ToString());
            else
                MiviTro.WinMessages.MessageManager.PostMessage(this.mCommandLine.UserText.Handle, 0x100, (System.IntPtr)13, System.IntPtr.Zero);
        }

        /// <summary>
        /// Paints one row: the full bounds get the highlight brush with white text when selected,
        /// or the back brush with black text otherwise. The icon, if the cache has one keyed by the
        /// row text, sits at the left edge, and the text rectangle shifts 20 px right to make room.
        /// Index -1 arrives when the list has no items.
        /// </summary>
        private void list_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {

            if (e.Index < 0)
                return;

            System.Drawing.Rectangle rectangle;
            if (this.mPopupFormShowIcons)
            {
                rectangle = new System.Drawing.Rectangle(e.Bounds.Left + 20, e.Bounds.Top + this.mMargin, e.Bounds.Width, e.Bounds.Height - (2 * this.mMargin));
            }
            else
            {
                rectangle = new System.Drawing.Rectangle(e.Bounds.Left, e.Bounds.Top + this.mMargin, e.Bounds.Width, e.Bounds.Height - (2 * this.mMargin));
            }
            bool selected = e.Index == this.list.SelectedIndex;
            System.Drawing.Brush textBrush = System.Drawing.Brushes.Black;
            if (selected)
            {
                e.Graphics.FillRectangle(this.mPopuphighlightColor, new System.Drawing.Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
                textBrush = System.Drawing.Brushes.White;
            }
            else
            {
                e.Graphics.FillRectangle(this.mPopupBackColor, new System.Drawing.Rectangle(e.Bounds.Location.X, e.Bounds.Location.Y, e.Bounds.Width, e.Bounds.Height));
            }
            string str = this.list.Items[e.Index] as string;
            if (this.mPopupFormShowIcons && ((this.mIcons != null) && (this.mIcons.Images.Count != 0)))
            {
                int index = this.mIcons.Images.IndexOfKey(str);
                if (index != -1)
                {
                    e.Graphics.DrawImage(this.mIcons.Images[index], new Point(e.Bounds.Location.X + 2, e.Bounds.Location.Y + this.mMargin + 1));
                }
            }
            e.Graphics.DrawString(str, this.mPopupFormFont, textBrush, rectangle);
        }

        /// <summary>
        /// Called for each row because DrawMode is OwnerDrawVariable: a 20 px font with mMargin 2
        /// gives 24 px rows.
        /// </summary>
        private void list_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            e.ItemHeight = this.mPopupFormFont.Height + (this.mMargin * 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the owner-drawn list docked to fill the form and wires its draw, measure,
        /// selection and double-click handlers. The form has no control box and no taskbar entry.
        /// StartPosition is Manual so that CalculateFormInsertionPoint alone decides Location.
        /// </summary>
        private void InitializeComponent()
        {
            this.list = new System.Windows.Forms.ListBox();
            base.SuspendLayout();
            this.list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.list.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.list.FormattingEnabled = true;
            this.list.Location = new System.Drawing.Point(0, 0);
            this.list.Name = "list";
            this.list.Size = new System.Drawing.Size(0xfe, 0xb6);
            this.list.TabIndex = 0;
            this.list.TabStop = false;
            this.list.UseTabStops = false;
            this.list.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.list_DrawItem);
            this.list.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.list_MeasureItem);
            this.list.SelectedIndexChanged += new System.EventHandler(this.list_SelectedIndexChanged);
            this.list.DoubleClick += new System.EventHandler(this.list_DoubleClick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0xfe, 0xb6);
            base.ControlBox = false;
            base.Controls.Add(this.list);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "PopUp";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Commands";
            base.ResumeLayout(false);
        }
    }

    /// <summary>
    /// StartUp always reads true, and its setter discards the value.
    /// </summary>
    public static class Dump
    {
        public static bool StartUp
        {
            get { return true; }
            set { }
        }
    }
}
