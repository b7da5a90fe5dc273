/*
 * Asks for one value in a small dialog: the caller passes caption, prompt and start value, shows
 * the form, then reads EditValue. The [...] button opens a save dialog for .dwg files that starts
 * from the folder and name already typed, and a chosen file replaces the text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Favorites
{
    /// <summary>
    /// asks for one value (a file name): typed, or chosen with the [...] button
    /// </summary>
    public partial class frmInput : XtraForm
    {
        public frmInput(string caption, string prompt, string initialValue)
        {
            InitializeComponent();
            Text = caption;
            lblPrompt.Text = prompt;
            beValue.Text = initialValue;
        }
        /// <summary>
        /// the value entered
        /// </summary>
        public string EditValue { get { return beValue.Text; } }

        private void beValue_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Drawings (*.dwg)|*.dwg";
                // Picking an existing drawing raises no overwrite question.
                dlg.OverwritePrompt = false;
                if (beValue.Text.Length > 0)
                {
                    // A typed path with invalid characters makes the Path calls throw
                    // ArgumentException; the dialog then opens with its own defaults.
                    try
                    {
                        dlg.InitialDirectory = Path.GetDirectoryName(beValue.Text);
                        dlg.FileName = Path.GetFileName(beValue.Text);
                    }
                    catch (ArgumentException) { }
                }
                // Only OK replaces the text; Cancel keeps what was typed.
                if (dlg.ShowDialog(this) == DialogResult.OK) beValue.Text = dlg.FileName;
            }
        }
    }
}
