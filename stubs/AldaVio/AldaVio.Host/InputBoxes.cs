// Stands in for the AldaVio application: its input-box helper (namespace InputBoxes).
using System.Drawing;
using System.Windows.Forms;

namespace InputBoxes
{
    public class InputBoxes
    {
        /// <summary>
        /// Asks for one line of text; the text typed, or null when the user cancels.
        /// </summary>
        public string GetUserStringInput(string defaultValue, string title, string prompt)
        {
            using (Form f = new Form())
            {
                f.Text = title;
                f.ClientSize = new Size(380, 110);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                Label lbl = new Label { Text = prompt, Location = new Point(12, 10), Size = new Size(356, 20) };
                TextBox txt = new TextBox { Text = defaultValue, Location = new Point(12, 35), Width = 356 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(212, 72) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(293, 72) };
                f.Controls.AddRange(new Control[] { lbl, txt, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                return f.ShowDialog() == DialogResult.OK ? txt.Text : null;
            }
        }
    }
}
