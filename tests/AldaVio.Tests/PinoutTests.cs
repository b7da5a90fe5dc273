/*
 * Drives the pin-out editor testBench.Form1 through its private fields and handlers, reached by
 * reflection, on a global equipment database built per test. Seed adds connectors DB9 and DB25,
 * pin profiles "DB9 Serial" (TX, RX, GND) and "DB25 Serial" (RX, TX), one manufacturer and one
 * cable type. CreatePinout fills the new-pin-out controls and calls the create handler. Tests then
 * read the stored PinOutProfiles rows, the form's loaded collection poCol or the preview. Where a
 * handler opens a dialog, an Answerer fills it while its using block lasts.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaVio.GlobalDataAccess;
using EntitySpaces.Interfaces;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using Xunit;

namespace AldaVio.Tests.Pinout
{
    /// <summary>
    /// 004: the pin-out editor (testBench.Form1) on a global equipment database made here, driven through its own handlers.
    /// </summary>
    public class PinoutTests : IDisposable
    {
        private readonly SchemaDatabase db = new SchemaDatabase("GlobalEquipment");
        private readonly AldaVio.Workspace ws = new AldaVio.Workspace();
        private readonly testBench.Form1 form;

        public PinoutTests()
        {
            // Connection and seed data are in place before the form is constructed and shown.
            ws.GlobalEquipmentConnection = db.Conn;
            Seed(db.Conn);
            form = new testBench.Form1(ws);
            form.Show();
            // Processes the queued window messages from showing the form before any test touches
            // it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            // Messages from the close are processed before the database is released.
            Application.DoEvents();
            db.Dispose();
        }

        /// <summary>
        /// DB9's profile has three pins and DB25's has two, so a pin-out between them has three
        /// rows and the third has no second side.
        /// </summary>
        private static void Seed(esConnectionElement conn)
        {
            ConnectorsCollection connectors = new ConnectorsCollection(conn);
            connectors.AddNew().Connector = "DB9";
            connectors.AddNew().Connector = "DB25";
            connectors.Save();
            PinsCollection pins = new PinsCollection(conn);
            foreach (string f in new[] { "TX", "RX", "GND" })
            {
                Pins p = pins.AddNew();
                p.ConnectorName = "DB9";
                p.ProfileName = "DB9 Serial";
                p.Function = f;
            }
            foreach (string f in new[] { "RX", "TX" })
            {
                Pins p = pins.AddNew();
                p.ConnectorName = "DB25";
                p.ProfileName = "DB25 Serial";
                p.Function = f;
            }
            pins.Save();
            ManufacturersCollection manus = new ManufacturersCollection(conn);
            Manufacturers m = manus.AddNew();
            m.ManufacturerID = Guid.NewGuid();
            m.ManufacturerName = "Belden";
            // The single manufacturer is the first item later picked in cboManu.
            m.DisplayInCableTypes = true;
            manus.Save();
            CableTypesCollection types = new CableTypesCollection(conn);
            CableTypes t = types.AddNew();
            t.ManufacturerID = m.ManufacturerID;
            t.CableTypeName = "8723";
            types.Save();
        }

        private T Field<T>(string name)
        {
            // Reads a non-public instance field. GetField returns null for an unknown name, so a
            // wrong name fails here with an exception.
            return (T)typeof(testBench.Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private void Handler(string name, params object[] args)
        {
            // Invokes a handler, public or not, with the given sender and event arguments.
            typeof(testBench.Form1).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        private PinOutProfilesCollection Rows(string name)
        {
            PinOutProfilesCollection rows = new PinOutProfilesCollection(ws.GlobalEquipmentConnection);
            // Always a fresh query on the stored rows, not the form's loaded collection.
            rows.Query.Where(rows.Query.PinoutProfileName == name);
            rows.Query.Load();
            return rows;
        }

        /// <summary>
        /// A negative count2 leaves the second connector's spin count as the form set it.
        /// </summary>
        private void CreatePinout(string name, string profile2, int count2 = -1)
        {
            // The new command runs first, then the name, connectors, profiles, manufacturer and
            // cable type are filled.
            Handler("bbiNew_ItemClick", null, null);
            Field<DevExpress.XtraEditors.ButtonEdit>("beNewName").Text = name;
            Field<DevExpress.XtraEditors.ComboBoxEdit>("cboConn1").SelectedItem = "DB9";
            Field<DevExpress.XtraEditors.ComboBoxEdit>("cboProfile1").SelectedItem = "DB9 Serial";
            Field<DevExpress.XtraEditors.ComboBoxEdit>("cboConn2").SelectedItem = "DB25";
            Field<DevExpress.XtraEditors.ComboBoxEdit>("cboProfile2").SelectedItem = profile2;
            DevExpress.XtraEditors.ComboBoxEdit manu = Field<DevExpress.XtraEditors.ComboBoxEdit>("cboManu");
            manu.SelectedItem = manu.Properties.Items[0];
            DevExpress.XtraEditors.ComboBoxEdit cable = Field<DevExpress.XtraEditors.ComboBoxEdit>("cboCableType");
            cable.SelectedItem = cable.Properties.Items[0];
            if (count2 >= 0)
                Field<DevExpress.XtraEditors.SpinEdit>("spinConn2Count").Value = count2;
            Handler("butCreateNew_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void CreateSaveRenameDelete_ThroughTheFormsHandlers()
        {
            CreatePinout("Serial 1", "DB25 Serial");
            // Ordering by Pin1 makes the row order fixed, "1" to "3".
            PinOutProfiles[] rows = Rows("Serial 1").OrderBy(r => r.Pin1).ToArray();
            Assert.Equal(3, rows.Length);
            Assert.Equal(new[] { "1", "2", "3" }, rows.Select(r => r.Pin1));
            Assert.Equal(new[] { "TX", "RX", "GND" }, rows.Select(r => r.Function1));
            // Side 2 is filled from DB25's two pins in order. The third row has no partner.
            Assert.Equal(new[] { "RX", "TX", null }, rows.Select(r => r.Function2));
            Assert.Equal("Belden", rows[0].CableManu);
            Assert.Equal("8723", rows[0].CablePN);

            // select it, edit a row as the grid does, save
            Field<DevExpress.XtraEditors.LookUpEdit>("luePinout").EditValue = "Serial 1";
            PinOutProfilesCollection shown = Field<PinOutProfilesCollection>("poCol");
            Assert.Equal(3, shown.Count);
            // The edit is made on the loaded entity, as the grid would, and the save handler
            // persists it.
            shown[0].Conductor = "Red";
            Handler("bbSave_ItemClick", null, null);
            Assert.Equal("Red", Rows("Serial 1").First(r => r.Pin1 == "1").Conductor);

            // rename (bbiTool1 -> OnTool1Click, the input box answered)
            using (new Answerer { Dialog = f => { f.Controls.OfType<TextBox>().Single().Text = "Serial 2"; f.DialogResult = DialogResult.OK; } })
                form.OnTool1Click(null, null);
            Assert.Empty(Rows("Serial 1"));
            Assert.Equal(3, Rows("Serial 2").Count);

            // delete after the question
            Field<DevExpress.XtraEditors.LookUpEdit>("luePinout").EditValue = "Serial 2";
            // The Answerer answers the delete question. The handler is called as if the editor's
            // Delete button were pressed.
            using (new Answerer())
                Handler("luePinout_Properties_ButtonClick", null,
                    new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)));
            Assert.Empty(Rows("Serial 2"));
        }

        [Fact]
        public void PinCountRule_OneIsEnoughZeroIsRefused()
        {
            // With one pin on connector 2, all three rows are still made, but only pin 1 has a
            // second pin.
            CreatePinout("One", "DB25 Serial", 1);
            PinOutProfiles[] rows = Rows("One").OrderBy(r => r.Pin1).ToArray();
            Assert.Equal(3, rows.Length);
            Assert.Equal(new[] { "1", null, null }, rows.Select(r => r.Pin2));

            // The "(None)" profile for the second connector leads to no rows.
            CreatePinout("None", "(None)");
            Assert.Empty(Rows("None"));
        }

        [Fact]
        public void Preview_DrawsBothConnectorsAndTheConductors()
        {
            CreatePinout("Serial 1", "DB25 Serial");
            Field<DevExpress.XtraEditors.LookUpEdit>("luePinout").EditValue = "Serial 1";
            Application.DoEvents();
            // cross the first two conductors and ask for ortho conductors
            PinOutProfilesCollection shown = Field<PinOutProfilesCollection>("poCol");
            PinOutProfiles r1 = shown.First(r => r.Pin1 == "1"), r2 = shown.First(r => r.Pin1 == "2");
            string pin = r1.Pin2, function = r1.Function2;
            // Swaps the side-2 pin and function of rows 1 and 2, so their conductors cross.
            r1.Pin2 = r2.Pin2; r1.Function2 = r2.Function2;
            r2.Pin2 = pin; r2.Function2 = function;
            Field<DevExpress.XtraEditors.CheckEdit>("checkEdit1").Checked = true;
            DevExpress.XtraLayout.TabbedControlGroup tabs = Field<DevExpress.XtraLayout.TabbedControlGroup>("tabbedControlGroup1");
            // Switching to the preview tab after the swap and the checkbox shows the preview of
            // the edited rows.
            tabs.SelectedTabPage = Field<DevExpress.XtraLayout.LayoutControlGroup>("groupPreview");

            MiviTro.Professional.Control.MiviTroBaseControl prev = Field<MiviTro.Professional.Control.MiviTroBaseControl>("vdprev");
            vdFigure[] figs = prev.ActiveDocument.Model.Entities.Cast<vdFigure>().ToArray();
            // One insert per connector.
            Assert.Equal(2, figs.OfType<vdInsert>().Count());
            // pins 1 and 2 are on both sides: two conductors, crossed, drawn with horizontal and vertical runs only
            vdPolyline[] conductors = figs.OfType<vdPolyline>().ToArray();
            Assert.Equal(2, conductors.Length);
            // Each conductor has 4 vertices. Every consecutive pair shares x or y, so each segment
            // is horizontal or vertical.
            Assert.All(conductors, c => Assert.Equal(4, c.VertexList.Count));
            Assert.All(conductors, c => Assert.True(Enumerable.Range(1, c.VertexList.Count - 1).All(i =>
                c.VertexList[i].x == c.VertexList[i - 1].x || c.VertexList[i].y == c.VertexList[i - 1].y)));

            // Copy puts the preview on the clipboard
            Handler("butCopyToClip_Click", null, EventArgs.Empty);
            // The clipboard text has to contain the pin-out's name.
            Assert.Contains("Serial 1", Clipboard.GetText());
        }

        [Fact]
        public void ProfilePlusButton_ListsTheConnectorsPinProfilesAndSavesAnEdit()
        {
            // DB9 is chosen first, so the Plus button's dialog shows DB9's pins.
            Field<DevExpress.XtraEditors.ComboBoxEdit>("cboConn1").SelectedItem = "DB9";
            string[] listed = null;
            using (new Answerer
            {
                Dialog = f =>
                {
                    // Reads a private field of the opened XtraForm1 dialog, as Field does for
                    // Form1.
                    T Of<T>(string name) => (T)typeof(testBench.XtraForm1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    DevExpress.XtraGrid.Views.Grid.GridView view = Of<DevExpress.XtraGrid.Views.Grid.GridView>("gridView1");
                    listed = Enumerable.Range(0, view.RowCount).Select(r => (string)view.GetRowCellValue(r, Of<DevExpress.XtraGrid.Columns.GridColumn>("colFunction"))).ToArray();
                    // Row 2 (GND) becomes "Shield", then Save and Close are pressed in that order.
                    view.SetRowCellValue(2, Of<DevExpress.XtraGrid.Columns.GridColumn>("colFunction"), "Shield");
                    Of<DevExpress.XtraEditors.SimpleButton>("butSave").PerformClick();
                    Of<DevExpress.XtraEditors.SimpleButton>("butClose").PerformClick();
                }
            })
                Handler("cboProfile1_ButtonClick", null,
                    new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)));

            Assert.Equal(new[] { "TX", "RX", "GND" }, listed);
            PinsCollection saved = new PinsCollection(db.Conn);
            saved.Query.Where(saved.Query.ConnectorName == "DB9");
            saved.Query.Load();
            // Sorted, DB9's stored functions show GND replaced by Shield.
            Assert.Equal(new[] { "RX", "Shield", "TX" }, saved.Select(p => p.Function).OrderBy(x => x));
        }
    }
}
