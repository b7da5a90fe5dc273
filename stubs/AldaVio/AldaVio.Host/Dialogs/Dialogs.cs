// Stands in for the AldaVio application: the small dialogs the plug-ins open (new project revision, status reports).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AldaVio.ProjectFile.DAL;
using AldaVio.Translation;

namespace AldaVio.Dialogs
{
    /// <summary>
    /// Asks for the name and description of a new project revision; OK writes them into TheProjectRevision.
    /// </summary>
    public class frmNewRevision : Form
    {
        private readonly TextBox txtName = new TextBox();
        private readonly TextBox txtDescription = new TextBox();

        public frmNewRevision(Workspace ws)
        {
            TheProjectRevision = new ProjectRevisions();
            Text = xlate.TR("New Project Revision");
            ClientSize = new Size(420, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AddRow(xlate.TR("Revision Name"), txtName, 12);
            AddRow(xlate.TR("Description"), txtDescription, 44);
            Button ok = new Button { Text = xlate.TR("OK"), DialogResult = DialogResult.OK, Location = new Point(250, 110) };
            Button cancel = new Button { Text = xlate.TR("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(335, 110) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public ProjectRevisions TheProjectRevision { get; private set; }

        private void AddRow(string caption, TextBox box, int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, y + 3), AutoSize = true });
            box.Location = new Point(120, y);
            box.Width = 285;
            Controls.Add(box);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            txtName.Text = TheProjectRevision.RevisionName;
            txtDescription.Text = TheProjectRevision.RevisionDescription;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                TheProjectRevision.RevisionName = txtName.Text;
                TheProjectRevision.RevisionDescription = txtDescription.Text;
            }
            base.OnFormClosing(e);
        }
    }

    /// <summary>
    /// Shows a text report (for example the statistics of a failed synchronisation).
    /// </summary>
    public class frmStatusReport : Form
    {
        private readonly TextBox txtReport = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };

        public frmStatusReport(Workspace ws)
        {
            Text = xlate.TR("Status Report");
            ClientSize = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(txtReport);
        }

        public string StatusText
        {
            set { txtReport.Text = value; }
        }
    }

    /// <summary>
    /// The outcome of an operation rippled through the project's drawings, one figure or file per item.
    /// </summary>
    public class RippleOpReturnValue
    {
        public enum Statuses
        {
            Success,
            Failed
        }

        public Statuses ActionStatus { get; set; }
        public string FileName { get; set; }
        public string FigureHandle { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// Lists the outcomes of a rippled operation.
    /// </summary>
    public class frmRippleStatus : Form
    {
        private readonly ListView lvStatus = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };

        public frmRippleStatus(Workspace ws)
        {
            Text = xlate.TR("Status");
            ClientSize = new Size(700, 400);
            StartPosition = FormStartPosition.CenterParent;
            lvStatus.Columns.Add(xlate.TR("Status"), 70);
            lvStatus.Columns.Add(xlate.TR("File"), 250);
            lvStatus.Columns.Add(xlate.TR("Handle"), 70);
            lvStatus.Columns.Add(xlate.TR("Message"), 300);
            Controls.Add(lvStatus);
        }

        public List<RippleOpReturnValue> List
        {
            set
            {
                lvStatus.Items.Clear();
                foreach (RippleOpReturnValue v in value)
                    lvStatus.Items.Add(new ListViewItem(new[] { v.ActionStatus.ToString(), v.FileName, v.FigureHandle, v.Message }));
            }
        }
    }
}
