/*
 * Collects the BlockFixer options in a dialog that closes with OK or Cancel. Within each of the
 * scale, move and copy groups, checking one box unchecks the others through CheckOnlyOne. The bulk
 * box switches between the folder picker and the file picker, and the browse buttons write the
 * chosen folder or drawing back into their editors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace AldaVio.BlockFixer
{
    /// <summary>
    /// The options of the BlockFixer: which files, how they are scaled and moved, what is added and where the result is copied.
    /// </summary>
    public partial class Form1 : Form
    {
        private AldaVio.Workspace workSpace;

        public Form1(AldaVio.Workspace ws)
        {
            workSpace = ws;
            InitializeComponent();
            // This must follow InitializeComponent, which creates the colour editor; red is the
            // default bounding box colour.
            colorEditBB.EditValue = Color.Red;
        }

        /// <summary>
        /// Where each AldaVio descriptor goes around the block: "KEY:position|KEY:position…" (position -1 = hidden, 0..32),
        /// plus DESCRIPTORHOFFSET and DESCRIPTORVOFFSET in 1/100 drawing units.
        /// </summary>
        public string DescriptorLocations
        {
            get { return txtDescriptorLocations.Text; }
            set { txtDescriptorLocations.Text = value; }
        }

        private void ceScale_CheckedChanged(object sender, EventArgs e)
        {
            CheckOnlyOne((CheckEdit)sender, ceDontScale, ceMtoI, ceItoM, ceMMtoCM, ceItoCM, ceCMtoI);
        }

        private void ceMove_CheckedChanged(object sender, EventArgs e)
        {
            CheckOnlyOne((CheckEdit)sender, ceDontMove, ceLL);
        }

        private void ceCopy_CheckedChanged(object sender, EventArgs e)
        {
            CheckOnlyOne((CheckEdit)sender, ceDontCopy, ceCopyEls);
            // For example, checking ceCopyEls clears ceDontCopy, so the sub folder and prefix
            // boxes become editable.
            txtFolder.Enabled = txtPrepend.Enabled = !ceDontCopy.Checked;
        }

        private void ceBulk_CheckedChanged(object sender, EventArgs e)
        {
            bePath.Enabled = ceBulk.Checked;
            beFile.Enabled = !ceBulk.Checked;
        }

        /// <summary>
        /// Unchecking a box leaves the group as it is, so a group can end up with nothing checked.
        /// Each ce.Checked = false raises that box's own CheckedChanged, whose CheckOnlyOne call
        /// returns at once because the box is now unchecked, so the calls do not recurse further.
        /// </summary>
        private static void CheckOnlyOne(CheckEdit changed, params CheckEdit[] group)
        {
            if (!changed.Checked) return;
            foreach (CheckEdit ce in group)
            {
                if (ce != changed) ce.Checked = false;
            }
        }

        private void bePath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog opens at the folder already typed in the editor.
            dialog.SelectedPath = bePath.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
                bePath.Text = dialog.SelectedPath;
        }

        private void beFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Drawings (*.dwg)|*.dwg";
            if (dialog.ShowDialog() == DialogResult.OK)
                beFile.Text = dialog.FileName;
        }
    }
}
