/*
 * Loads the Pins rows of the global equipment database whose ConnectorName equals one connector
 * into a collection bound to the form, and saves the edits. FindProfiles must run before Save is
 * clicked, because only FindProfiles creates the collection and records the connector name that
 * Save gives to new rows.
 */
using System;
using System.Windows.Forms;
using AldaVio.GlobalDataAccess;

namespace testBench
{
    /// <summary>
    /// The pin profiles of one connector (global equipment table Pins), listed and editable.
    /// </summary>
    public partial class XtraForm1 : DevExpress.XtraEditors.XtraForm
    {
        private AldaVio.Workspace workSpace;
        private PinsCollection pins;
        private string connectorName;

        public XtraForm1(AldaVio.Workspace ws)
        {
            InitializeComponent();
            workSpace = ws;
            this.Icon = workSpace.ProgramIcon;
        }

        public void FindProfiles(string connector)
        {
            connectorName = connector;
            this.Text = "Pin Profiles: " + connector;
            pins = new PinsCollection(workSpace.GlobalEquipmentConnection);
            pins.Query.Where(pins.Query.ConnectorName == connector);
            pins.Query.Load();
            pinsCollectionBindingSource.DataSource = null;
            pinsCollectionBindingSource.DataSource = pins;
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // Commits the row still being edited, so its values are in pins before the loop reads
            // them.
            pinsCollectionBindingSource.EndEdit();
            foreach (Pins pin in pins)
            {
                // Rows added in the grid have no connector. They get the connector last loaded, so
                // the next FindProfiles for that connector finds them.
                if (string.IsNullOrEmpty(pin.ConnectorName))
                {
                    pin.ConnectorName = connectorName;
                }
            }
            pins.Save();
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
