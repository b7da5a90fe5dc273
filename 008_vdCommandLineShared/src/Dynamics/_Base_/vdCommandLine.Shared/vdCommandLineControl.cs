/*
 * Builds a command line from a read-only history box and an input line with a prompt label. Typing
 * drives a PopUp of matching commands through TextChanged; mUseTextChanged is switched off around
 * each clear done in code, so those clears do not reopen the popup. Enter sends the trimmed line
 * to a document whose ActionUtility waits for input, or else to the CommandExecute handlers, and
 * records it in the history. The constructor subscribes to the static vdDocument.PromptChanged
 * event, and only Dispose removes that subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MiviTro.Generics;
using MiviTro.Professional.vdObjects;

namespace MiviTro.Professional.vdCommandLine
{
    /// <summary>
    /// Called when the user posts a line that is not the answer to a waiting prompt.
    /// Set success to true when the command was run.
    /// </summary>
    public delegate void CommandExecuteEventHandler(string commandname, ref bool success);

    /// <summary>
    /// The command line: a history box above an input line. Typing shows the list of matching commands (PopUp);
    /// Up/Down or a double-click picks one; Enter posts the line, either to the waiting document's
    /// ActionUtility prompt (vdDocument.WaitingDocument) or, when none waits, as a command through the CommandExecute event.
    /// The prompt a document shows (vdDocument.Prompt) stands left of the input line.
    /// </summary>
    public class vdCommandLine : UserControl
    {
        /// <summary>A command the popup can offer: its name, its short cuts and its icon.</summary>
        public class Command
        {
            /// <summary>
            /// An explicit null for shortCuts becomes an empty array, so ShortCuts can be
            /// enumerated without a null check.
            /// </summary>
            public Command(string mainCommand, Image icon, params string[] shortCuts)
            {
                MainCommand = mainCommand;
                Icon = icon;
                ShortCuts = shortCuts ?? new string[0];
            }

            public string MainCommand;
            public string[] ShortCuts;
            public Image Icon;

            public override string ToString()
            {
                return MainCommand;
            }
        }

        /// <summary>
        /// Enter, Escape, Up and Down count as input keys, so they reach UserText_KeyDown instead
        /// of being taken by the form's dialog-key or focus handling. Masking with KeyCode ignores
        /// modifiers, so Shift+Enter counts as well.
        /// </summary>
        private class CommandTextBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.Escape:
                    case Keys.Up:
                    case Keys.Down:
                        return true;
                }
                return base.IsInputKey(keyData);
            }
        }

        internal vdArray<Command> mcommands = new vdArray<Command>();
        /// <summary>
        /// Turned off only around writes to UserText.Text made in code, so UserText_TextChanged
        /// ignores text the user did not type.
        /// </summary>
        internal bool mUseTextChanged = true;

        private PopUp mPopUp;
        private bool mEnablePopupForm = true;
        private bool mPopupFormShowIcons = true;

        public TextBox History;
        public TextBox UserText;
        private Label PromptLabel;
        private Panel InputPanel;

        /// <summary>Raised with the typed line when no prompt waits for it.</summary>
        public event CommandExecuteEventHandler CommandExecute;

        public vdCommandLine()
        {
            InitializeComponent();
            mPopUp = new PopUp();
            mPopUp.mPopupFormShowIcons = mPopupFormShowIcons;
            // The row height must be set before Initialize is given the control.
            mPopUp.list.ItemHeight = mPopUp.mPopupFormFont.Height + 4;   // the height PopUp's MeasureItem gives each row
            mPopUp.Initialize(this);
            // The handler is attached to a static event, so the event keeps this control
            // referenced until Dispose detaches it.
            vdDocument.PromptChanged += vdDocument_PromptChanged;
        }

        [DefaultValue(true)]
        public bool EnablePopupForm
        {
            get { return mEnablePopupForm; }
            set
            {
                mEnablePopupForm = value;
                if (value) mPopUp.LoadImages();
                else mPopUp.HidePopupNow();
            }
        }

        [DefaultValue(true)]
        public bool PopupFormShowIcons
        {
            get { return mPopupFormShowIcons; }
            set
            {
                mPopupFormShowIcons = value;
                mPopUp.mPopupFormShowIcons = value;
            }
        }

        /// <summary>The commands the popup offers (replaces the previous list).</summary>
        public void LoadCommands(IEnumerable<Command> commands)
        {
            // A new array replaces the old one, so earlier commands are dropped. A null argument
            // leaves the list empty.
            mcommands = new vdArray<Command>();
            if (commands != null)
            {
                foreach (Command command in commands)
                {
                    mcommands.AddItem(command);
                }
            }
            mPopUp.LoadImages();
        }

        public void AppendHistory(string text)
        {
            // A newline goes in only between entries, so the history never starts with a blank
            // line.
            if (History.TextLength > 0)
            {
                History.AppendText(Environment.NewLine);
            }
            History.AppendText(text ?? "");
            // Moving the caret to the end and scrolling to it keeps the newest line in view.
            History.SelectionStart = History.TextLength;
            History.ScrollToCaret();
        }

        /// <summary>Posts a line as if the user typed it and pressed Enter: it runs once the caller's message has been handled.</summary>
        public void PostExecuteCommand(string command)
        {
            // BeginInvoke queues the call on the control's thread, so it runs only after the
            // current message has been handled.
            BeginInvoke(new MethodInvoker(delegate { ExecuteCommand(command); }));
        }

        private void ExecuteCommand(string command)
        {
            mPopUp.HidePopupNow();
            string line = (command ?? "").Trim();
            mUseTextChanged = false;
            UserText.Text = "";
            mUseTextChanged = true;

            // A waiting prompt comes before the empty-line check, so an empty Enter still answers
            // it. For example, "" is posted and the history shows the prompt followed by a space.
            if (IsPromptWaiting())
            {
                AppendHistory(PromptLabel.Text + " " + line);
                vdDocument.WaitingDocument.ActionUtility.PostUserString(line);
                return;
            }

            // With no prompt waiting, an empty line is dropped and nothing is written to the
            // history.
            if (line.Length == 0)
            {
                return;
            }
            AppendHistory(GlobalizedDictionary.Dictionary["Command"] + " " + line);
            // Every handler gets the same ref success, so any handler can set it and a later one
            // can reset it. Example: "zoomx" with no handler setting true writes "Command: zoomx"
            // and then Unknown command "zoomx".
            bool success = false;
            if (CommandExecute != null)
            {
                CommandExecute(line, ref success);
            }
            if (!success)
            {
                AppendHistory(string.Format(GlobalizedDictionary.Dictionary["UnknownCommand"], line));
            }
            // Checked again after the handlers, because the command may have started a prompt.
            // That prompt's label, set through PromptChanged, must stay.
            if (!IsPromptWaiting())
            {
                PromptLabel.Text = GlobalizedDictionary.Dictionary["Command"];   // the command has ended, whatever prompt it showed last
            }
        }

        #region prompt of the waiting document

        private static bool IsPromptWaiting()
        {
            return vdDocument.WaitingDocument != null && vdDocument.WaitingDocument.ActionUtility.IsWaitingForUserInput;
        }

        private void vdDocument_PromptChanged(vdDocument sender, string prompt)
        {
            // A null or empty prompt restores the default "Command:" text.
            PromptLabel.Text = string.IsNullOrEmpty(prompt) ? GlobalizedDictionary.Dictionary["Command"] : prompt;
        }

        #endregion

        private void UserText_TextChanged(object sender, EventArgs e)
        {
            if (!mUseTextChanged || !mEnablePopupForm)
            {
                return;
            }
            mPopUp.mUserString = UserText.Text.Trim();
            // While a prompt waits, the typed text is an answer and not a command name, so no
            // matches are offered.
            if (mPopUp.mUserString.Length == 0 || IsPromptWaiting())
            {
                mPopUp.HidePopupNow();
            }
            else if (mPopUp.isFormVisible())
            {
                mPopUp.FillCommands();
            }
            else
            {
                mPopUp.ShowPopupForm();
            }
        }

        private void UserText_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    // When the popup is hidden, Handled stays false and the text box handles the
                    // arrow itself.
                    if (mPopUp.isFormVisible())
                    {
                        mPopUp.Keypressed((int)e.KeyCode);
                        e.Handled = true;
                    }
                    break;
                case Keys.Enter:
                    e.Handled = true;
                    // Suppressing the key press stops the text box from also processing the Enter
                    // key.
                    e.SuppressKeyPress = true;
                    ExecuteCommand(UserText.Text);
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    // Escape always clears the input and hides the popup. It records "*Cancel*"
                    // and cancels input only when a prompt waits.
                    e.SuppressKeyPress = true;
                    mPopUp.HidePopupNow();
                    mUseTextChanged = false;
                    UserText.Text = "";
                    mUseTextChanged = true;
                    if (IsPromptWaiting())
                    {
                        AppendHistory(PromptLabel.Text + " " + GlobalizedDictionary.Dictionary["Cancel"]);
                        vdDocument.WaitingDocument.ActionUtility.CancelUserInput();
                        PromptLabel.Text = GlobalizedDictionary.Dictionary["Command"];
                    }
                    break;
            }
        }

        private void UserText_LostFocus(object sender, EventArgs e)
        {
            // BeginInvoke needs a window handle, so nothing is queued before the handle exists.
            if (mPopUp.disableHideFormOnLostFocus || !IsHandleCreated)
            {
                return;
            }
            // The check is deferred until focus has settled, so a click into the popup does not
            // hide it. mPopUp is tested again because Dispose may run before the queued call.
            BeginInvoke(new MethodInvoker(delegate
            {
                if (mPopUp != null && !UserText.Focused && !mPopUp.ContainsFocus)
                {
                    mPopUp.HidePopup();
                }
            }));
        }

        protected override void Dispose(bool disposing)
        {
            // Setting mPopUp to null makes this cleanup run once, even if Dispose is called again.
            if (disposing && mPopUp != null)
            {
                vdDocument.PromptChanged -= vdDocument_PromptChanged;
                mPopUp.Unitialize();
                mPopUp.Dispose();
                mPopUp = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking goes from the last-added control to the first. InputPanel is added after
        /// History, so it takes the bottom strip and History fills the rest. Inside the panel,
        /// PromptLabel takes the left side and UserText fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.History = new System.Windows.Forms.TextBox();
            this.InputPanel = new System.Windows.Forms.Panel();
            this.UserText = new CommandTextBox();
            this.PromptLabel = new System.Windows.Forms.Label();
            this.InputPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // History
            // 
            this.History.BackColor = System.Drawing.SystemColors.Window;
            this.History.Dock = System.Windows.Forms.DockStyle.Fill;
            this.History.Multiline = true;
            this.History.Name = "History";
            this.History.ReadOnly = true;
            this.History.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.History.TabIndex = 1;
            this.History.TabStop = false;
            // 
            // InputPanel
            // 
            this.InputPanel.Controls.Add(this.UserText);
            this.InputPanel.Controls.Add(this.PromptLabel);
            this.InputPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.InputPanel.Name = "InputPanel";
            this.InputPanel.Size = new System.Drawing.Size(400, 22);
            this.InputPanel.TabIndex = 0;
            // 
            // UserText
            // 
            this.UserText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserText.Name = "UserText";
            this.UserText.TabIndex = 0;
            this.UserText.TextChanged += new System.EventHandler(this.UserText_TextChanged);
            this.UserText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserText_KeyDown);
            this.UserText.LostFocus += new System.EventHandler(this.UserText_LostFocus);
            // 
            // PromptLabel
            // 
            this.PromptLabel.AutoSize = true;
            this.PromptLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.PromptLabel.Name = "PromptLabel";
            this.PromptLabel.Padding = new System.Windows.Forms.Padding(2, 4, 2, 0);
            this.PromptLabel.Text = GlobalizedDictionary.Dictionary["Command"];
            // 
            // vdCommandLine
            // 
            this.Controls.Add(this.History);
            this.Controls.Add(this.InputPanel);
            this.Name = "vdCommandLine";
            this.Size = new System.Drawing.Size(400, 100);
            this.InputPanel.ResumeLayout(false);
            this.InputPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
