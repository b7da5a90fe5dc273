/*
 * Edits pinout profiles. Each profile is a named set of rows, and each row pairs a pin on a
 * left-hand connector with a pin on a right-hand connector, along with function, conductor, colour
 * and termination details. The New tab builds and saves every row of a new profile from two
 * connectors, their pin profiles and their pin counts. The Detail tab loads one profile, chosen in
 * luePinout, into the shared poCol; the banded grid edits it and Save writes it back. Entering the
 * Preview tab clears the drawing control and draws both connectors as blocks. FillPtsLookUp then
 * gathers their pin points into IOPts, so RatsNestPinout can join matching pins with lines. A
 * half-second timer and poCol's ListChanged event keep the Save button in step with unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.Constants;
using MiviTro.Geometry;
using PinOut = AldaVio.GlobalDataAccess.PinOutProfiles;
using AldaVio.GlobalDataAccess;
using AldaVio.Interfaces;
using AldaVio.Enums;
using AldaVio.HelperClasses.SettingsUtilities;

namespace testBench
{
    public partial class Form1 : AldaVio.FormBase, IGlobalDrawingSettingsChanged
    {
        /// <summary>
        /// Helper built without a workspace; methods that need workspace-aware helpers create their
        /// own instance instead.
        /// </summary>
        private AldaVio.HelperClasses.Utilities util = new AldaVio.HelperClasses.Utilities(null);
        /// <summary>
        /// Rows of the profile currently shown in the grid. Form1_Load, luePinout_EditValueChanged
        /// and OnTool1Click each replace it with a new collection. The preview, save and
        /// dirty-timer code always read whichever instance is current.
        /// </summary>
        private PinOutProfilesCollection poCol;
        /// <summary>
        /// Set by poCol_ListChanged and cleared after a save; the Save button itself is also driven
        /// by tmrDirty_Tick.
        /// </summary>
        private bool isDirty = false;
        /// <summary>
        /// Supplies the database connection name, icon, help file, main form colours and user
        /// settings used throughout the form.
        /// </summary>
        private AldaVio.Workspace workSpace;
        /// <summary>
        /// Pin attachment points found in the preview drawing, keyed by the string IOPt.ToString()
        /// produces. FillPtsLookUp rebuilds it and IOPtFromList reads it.
        /// </summary>
        private Dictionary<string, IOPt> IOPts = new Dictionary<string, IOPt>();

        public Form1(AldaVio.Workspace ws)
        {
            // The designer controls must exist before the ribbon items inherited from the base
            // form are hidden or rewired below.
            InitializeComponent();
            workSpace = ws;
            this.Icon = workSpace.ProgramIcon;

            // The base form's ribbon is trimmed to what this editor uses: the edit and export
            // groups and the Open button are hidden.
            ribbonPageGroupEdit.Visible = false;
            ribbonPageGroupExport.Visible = false;
            bbiOpen.Visibility = BarItemVisibility.Never;

            bbiTool2.Visibility = BarItemVisibility.Never;
            bbiTool3.Visibility = BarItemVisibility.Never;
            bbiTool4.Visibility = BarItemVisibility.Never;
            // The first generic tool button becomes "Rename Pinout"; its click is handled by the
            // OnTool1Click override further down.
            bbiTool1.Visibility = BarItemVisibility.Always;
            bbiTool1.Caption = "Rename Pinout";
            // New, Exit, Save and Print are base-form ribbon items, so their handlers are attached
            // here in code rather than in the designer file.
            bbiNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiNew_ItemClick);
            bbExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbExit_ItemClick);
            bbSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbSave_ItemClick);
            bbPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbPrint_ItemClick);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Opens the help topic with this id in the workspace help file, parented to the main
            // window, and marks the request handled so the default help does not also run.
            System.Windows.Forms.Help.ShowHelp(workSpace.MainForm, workSpace.HelpFileLocation, System.Windows.Forms.HelpNavigator.TopicId, "1583");
            hevent.Handled = true;
        }

        private void bbPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // What gets printed depends on the active tab. On Detail, the grid rows go to a ribbon
            // print preview, after checking the grid's printing support is present. On Preview,
            // the drawing's print dialog opens. On the New tab the click does nothing.
            if (tabbedControlGroup1.SelectedTabPage == groupDetail)
            {
                if (gridControl1.IsPrintingAvailable == false)
                {
                    System.Windows.Forms.MessageBox.Show("The printing Library is not found", "Error");
                    return;
                }
                this.gridControl1.ShowRibbonPrintPreview();
                return;
            }
            if (tabbedControlGroup1.SelectedTabPage == groupPreview)
            {
                this.vdprev.ActiveDocument.CommandAction.CmdPrintDialog("e", "f");
                return;
            }
        }

        private void bbSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // EndEdit commits any cell still being edited in the grid into poCol; otherwise Save
            // would miss the last change typed.
            pinOutProfilesCollectionBindingSource.EndEdit();
            poCol.Save();
            bbSave.Enabled = false;
            isDirty = false;
        }

        private void bbExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        private void bbiNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Enabling only the New tab and switching to it means the user must finish with Create
            // New or Cancel before the Detail and Preview tabs become usable again.
            this.groupNew.Enabled = true;
            this.tabbedControlGroup1.SelectedTabPage = this.groupNew;
            this.groupDetail.Enabled = false;
            this.groupPreview.Enabled = false;
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The form opens on the Detail tab with New locked until the ribbon New button is
            // pressed.
            this.tabbedControlGroup1.SelectedTabPage = this.groupDetail;
            this.groupNew.Enabled = false;

            AldaVio.GlobalDataAccess.ConnectorsCollection colC = new ConnectorsCollection(workSpace.GlobalEquipmentConnection);
            colC.LoadAll();
            // Connector names are sorted through the collection filter, and blank names are left
            // out. Both connector combos get the same list.
            colC.Filter = colC.AsQueryable().OrderBy(o => o.Connector);
            cboConn1.Properties.Items.Clear();
            cboConn2.Properties.Items.Clear();
            foreach (AldaVio.GlobalDataAccess.Connectors cc in colC)
            {
                if (!string.IsNullOrEmpty(cc.Connector))
                {
            	    cboConn1.Properties.Items.Add(cc.Connector);
            	    cboConn2.Properties.Items.Add(cc.Connector);
                }
            }

            ManufacturersCollection c = new ManufacturersCollection(workSpace.GlobalEquipmentConnection);
            // Only manufacturers flagged for display in cable types are offered. The Manufacturers
            // objects themselves are added as items, because cboManu_SelectedIndexChanged reads
            // ManufacturerID from the selected item.
            c.Query.Where(c.Query.DisplayInCableTypes == true);
            c.Query.Load();
            cboManu.Properties.Items.Clear();

            foreach (Manufacturers cc in c)
            {
            	cboManu.Properties.Items.Add(cc);
            }
            // Fills the lookup's list of profile names before any profile is loaded.
            BindSearchCol();

            poCol = new PinOutProfilesCollection(workSpace.GlobalEquipmentConnection);
            // The handler is attached before LoadAll so that later row edits mark the profiles as
            // unsaved.
            poCol.ListChanged += poCol_ListChanged;
            poCol.LoadAll();
            pinOutProfilesCollectionBindingSource.DataSource = poCol;

            // Editor lists and validation rules must be set up before the user can open the New
            // tab.
            initCbos();
            InitValidationProvider();
            bbiOpen.Visibility = BarItemVisibility.Never;
            bbRefresh.Visibility = BarItemVisibility.Never;
            bbUndo.Visibility = BarItemVisibility.Never;
            bbEdit.Visibility = BarItemVisibility.Never;
            // Applies the initial checkbox state to the grid. With More Detail unchecked, the
            // seven detail columns start hidden.
            ceMoreDetail_CheckedChanged(null, null);
            // Selecting the first lookup row fires luePinout_EditValueChanged, which reloads poCol
            // with just that profile's rows.
            luePinout.ItemIndex = 0;

            // The drawing control needs a document before GetGlobalUserDrawingSettings and the UCS
            // setting can touch ActiveDocument.
            vdprev.EnsureDocument();
            GetGlobalUserDrawingSettings();
            this.vdprev.ActiveDocument.ShowUCSAxis = false;
            
        }

        void poCol_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
        	// A Reset notification replaces the whole list rather than editing a row, so it does
        	// not mark the profiles as unsaved; any other change enables Save.
        	if (e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
        		return;
            isDirty = true;
            bbSave.Enabled = true;
        }
        private void InitValidationProvider()
        {
            // One not-blank rule is shared by the new name, both connector combos and both
            // pin-profile combos.
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule notBlankValidationRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            notBlankValidationRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            notBlankValidationRule.ErrorText = AldaVio.Translation.xlate.TR("Please enter a value");

            // Despite its name, this rule requires a value strictly greater than 0. A pin count of
            // 0, such as the one cboProfile1 sets when "(None)" is picked, fails validation.
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule ge1ValidationRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            ge1ValidationRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Greater;
            ge1ValidationRule.Value1 = 0;

            dxValidationProvider1.SetValidationRule(beNewName, notBlankValidationRule);
            dxValidationProvider1.SetValidationRule(cboConn1, notBlankValidationRule);
            dxValidationProvider1.SetValidationRule(cboConn2, notBlankValidationRule);
            dxValidationProvider1.SetValidationRule(cboProfile1, notBlankValidationRule);
            dxValidationProvider1.SetValidationRule(cboProfile2, notBlankValidationRule);
            dxValidationProvider1.SetValidationRule(spinConn1Count, ge1ValidationRule);
            dxValidationProvider1.SetValidationRule(spinConn2Count, ge1ValidationRule);
            // In manual mode nothing is checked while typing; butCreateNew_Click calls Validate()
            // itself and stops if any rule fails.
            dxValidationProvider1.ValidationMode = ValidationMode.Manual;

        }
        private void BindSearchCol()
        {
            // The profile table holds one row per pin, so only distinct profile names are selected
            // here. That way each profile appears once in the lookup.
            PinOutProfilesCollection COl = new PinOutProfilesCollection();
            COl.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            COl.Query.Select(COl.Query.PinoutProfileName);
            COl.Query.es.Distinct = true;
            COl.Query.Load();
            // Clearing the DataSource before assigning the new collection makes the binding source
            // drop the old list and rebind, even when the lookup was already bound.
            pinOutProfilesCollectionBindingSource1.DataSource = null;
            pinOutProfilesCollectionBindingSource1.DataSource = COl;
        }

        private void ceMoreDetail_CheckedChanged(object sender, EventArgs e)
        {
            (advBandedGridView1.Columns["ColorCode"] as GridColumn).Visible = ceMoreDetail.Checked;
            (advBandedGridView1.Columns["Notes"] as GridColumn).Visible = ceMoreDetail.Checked;
            (advBandedGridView1.Columns["Gauge"] as GridColumn).Visible = ceMoreDetail.Checked;
            (advBandedGridView1.Columns["Conn1JumperedTo"] as GridColumn).Visible = ceMoreDetail.Checked;
            (advBandedGridView1.Columns["Conn2JumperedTo"] as GridColumn).Visible = ceMoreDetail.Checked;
            (advBandedGridView1.Columns["TerminationMethod1"] as GridColumn).Visible = ceMoreDetail.Checked;
            (advBandedGridView1.Columns["TerminationMethod2"] as GridColumn).Visible = ceMoreDetail.Checked;

        }

        /// <summary>
        /// Fills the fixed choice lists. cboTermMethod is the in-grid editor for both termination
        /// columns, while cboTermLH and cboTermRH feed the New tab.
        /// </summary>
        private void initCbos()
        {
            cboTermMethod.Items.Clear();
            cboTermMethod.Items.Add("Solder");
            cboTermMethod.Items.Add("Crimp");
            cboTermMethod.Items.Add("Insulation Displacement");
            cboTermMethod.Items.Add("Terminal");
            cboTermMethod.Items.Add("Barrier Strip");
            cboTermMethod.Items.Add("Punch Down");
            cboTermMethod.Items.Add("Crimp and Solder");
            cboTermMethod.Items.Add("Solder");
            cboTermMethod.Items.Add("Solder");

            cboTermLH.Properties.Items.Clear();
            cboTermLH.Properties.Items.Add("Solder");
            cboTermLH.Properties.Items.Add("Crimp");
            cboTermLH.Properties.Items.Add("Insulation Displacement");
            cboTermLH.Properties.Items.Add("Terminal");
            cboTermLH.Properties.Items.Add("Barrier Strip");
            cboTermLH.Properties.Items.Add("Punch Down");
            cboTermLH.Properties.Items.Add("Crimp and Solder");


            cboTermRH.Properties.Items.Clear();
            cboTermRH.Properties.Items.Add("Solder");
            cboTermRH.Properties.Items.Add("Crimp");
            cboTermRH.Properties.Items.Add("Insulation Displacement");
            cboTermRH.Properties.Items.Add("Terminal");
            cboTermRH.Properties.Items.Add("Barrier Strip");
            cboTermRH.Properties.Items.Add("Punch Down");
            cboTermRH.Properties.Items.Add("Crimp and Solder");





            // Only the left-hand function editor gets this fixed list. The right-hand one,
            // cboFunc2, is filled in butCreateNew_Click from the functions of the chosen
            // right-hand pin profile.
            cboFunc1.Items.Add("N/C");
            cboFunc1.Items.Add("+");
            cboFunc1.Items.Add("-");
            cboFunc1.Items.Add("TX");
            cboFunc1.Items.Add("TX+");
            cboFunc1.Items.Add("TX-");
            cboFunc1.Items.Add("RX");
            cboFunc1.Items.Add("RX+");
            cboFunc1.Items.Add("RX-");
            cboFunc1.Items.Add("HOT");
            cboFunc1.Items.Add("COLD");
            cboFunc1.Items.Add("GND");
            cboFunc1.Items.Add("SHLD");
            cboFunc1.Items.Add("CHASSIS");

            cboFunc1.Items.Add("B+");
            cboFunc1.Items.Add("B-");
            cboFunc1.Items.Add("SIG");
            cboFunc1.Items.Add("Vcc");
            cboFunc1.Items.Add("Vee");
            cboFunc1.Items.Add("TALLY");
            
        }

        private void cboConn1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lists the distinct pin-profile names stored for the chosen connector, with "(None)"
            // always first. When the query finds no rows, only "(None)" is offered.
            AldaVio.GlobalDataAccess.PinsCollection pins = new AldaVio.GlobalDataAccess.PinsCollection();
            pins.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            pins.Query.Select(pins.Query.ProfileName);
            pins.Query.Where(pins.Query.ConnectorName == cboConn1.Text);
            pins.Query.es.Distinct = true;
            cboProfile1.Properties.Items.Clear();
            cboProfile1.Properties.Items.Add("(None)");
            
            if (pins.Query.Load())
            {
            	// Sorting is applied through the collection filter after loading, so profile names
            	// appear alphabetically.
            	pins.Filter = pins.AsQueryable().OrderBy(o=>o.ProfileName);
                foreach (AldaVio.GlobalDataAccess.Pins pin in pins)
                {
                    cboProfile1.Properties.Items.Add(pin.ProfileName);
                }
            }
        }

        private void cboConn2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors cboConn1_SelectedIndexChanged for the right-hand connector and cboProfile2.
            AldaVio.GlobalDataAccess.PinsCollection pins = new AldaVio.GlobalDataAccess.PinsCollection();
            pins.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            pins.Query.Select(pins.Query.ProfileName);
            pins.Query.Where(pins.Query.ConnectorName == cboConn2.Text);
            pins.Query.es.Distinct = true;
            cboProfile2.Properties.Items.Clear();
            cboProfile2.Properties.Items.Add("(None)");
            if (pins.Query.Load())
            {
            	pins.Filter = pins.AsQueryable().OrderBy(o=>o.ProfileName);
                foreach (AldaVio.GlobalDataAccess.Pins pin in pins)
                {
                    cboProfile2.Properties.Items.Add(pin.ProfileName);
                }
            }
        }

        private void cboManu_SelectedIndexChanged(object sender, EventArgs e)
        {
            AldaVio.GlobalDataAccess.CableTypesCollection ctCol = new CableTypesCollection(workSpace.GlobalEquipmentConnection);
            // Reads the ManufacturerID from the selected Manufacturers object and lists that
            // maker's cable types. The CableTypes objects are added as items, so their displayed
            // text becomes CablePN when a profile is created.
            ctCol.Query.Where(ctCol.Query.ManufacturerID == (cboManu.SelectedItem as Manufacturers).ManufacturerID);
            cboCableType.Properties.Items.Clear();
            if (ctCol.Query.Load())
            {
                foreach (AldaVio.GlobalDataAccess.CableTypes ccTy in ctCol)
                {
                    cboCableType.Properties.Items.Add(ccTy);
                }
            }
        }

        private void cboProfile1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "(None)" sets the count to 0, which leaves the greater-than-zero rule unmet until
            // the user types a count.
            if (cboProfile1.Text == "(None)")
            {
                this.spinConn1Count.Value = 0;
                return;
            }

            AldaVio.GlobalDataAccess.PinsCollection pins = new AldaVio.GlobalDataAccess.PinsCollection();
            pins.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            pins.Query.Where(pins.Query.ProfileName == cboProfile1.Text);
            if (pins.Query.Load())
            {
                // The pin count is the number of pin rows saved under this profile name. If the
                // query returns nothing, the spin value is left unchanged.
                this.spinConn1Count.Value = pins.Count;
            }
        }

        private void cboProfile2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as cboProfile1_SelectedIndexChanged, for the right-hand connector.
            if (cboProfile2.Text == "(None)")
            {
                this.spinConn2Count.Value = 0;
                return;
            }

            AldaVio.GlobalDataAccess.PinsCollection pins = new AldaVio.GlobalDataAccess.PinsCollection();
            pins.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            pins.Query.Where(pins.Query.ProfileName == cboProfile2.Text);
            if (pins.Query.Load())
            {
                this.spinConn2Count.Value = pins.Count;
            }
        }

        private void cboCableType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void luePinout_EditValueChanged(object sender, EventArgs e)
        {
            // Replaces poCol with only the rows of the profile named in the lookup, sorted by the
            // Pin1 string. This new collection has no ListChanged handler attached, so its Save
            // button state comes from tmrDirty_Tick.
            poCol = new PinOutProfilesCollection(workSpace.GlobalEquipmentConnection);
            poCol.Query.Where(poCol.Query.PinoutProfileName == luePinout.Text);
            poCol.Query.OrderBy((string)poCol.Query.Pin1, EntitySpaces.DynamicQuery.esOrderByDirection.Ascending);
            poCol.Query.Load();
            // Clearing the DataSource first makes the grid rebind to the new collection instead of
            // keeping the old one.
            pinOutProfilesCollectionBindingSource.DataSource = null;
            pinOutProfilesCollectionBindingSource.DataSource = poCol;
            return;

        }

        private void luePinout_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the Delete button acts here; the combo button just opens the list.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                if (System.Windows.Forms.DialogResult.No == DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(AldaVio.Translation.xlate.TR("Are you sure you want to delete {0}?"), this.luePinout.Text), AldaVio.Translation.xlate.TR("Delete"), System.Windows.Forms.MessageBoxButtons.YesNo))
                    return;

                // Loads every row carrying the selected profile name and marks each one deleted.
                // Walking from the end keeps the remaining indexes valid if marking removes a row
                // from the collection's view.
                PinOutProfilesCollection kk = new PinOutProfilesCollection();
                kk.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
                kk.Query.Where(kk.Query.PinoutProfileName == this.luePinout.Text);
                kk.Query.Load();
                for (int n = kk.Count - 1; n >= 0; n--)
                {
                    kk[n].MarkAsDeleted();
                }
                kk.Save();
                // After saving the deletions, reloading by the same name brings back an empty
                // grid, and BindSearchCol drops the name from the lookup.
                luePinout_EditValueChanged(null, null);
                pinOutProfilesCollectionBindingSource.ResetBindings(false);
                BindSearchCol();
                return;
            }
        }

        private void butCancelNew_Click(object sender, EventArgs e)
        {
            // Undoes the lock set by the ribbon New button and returns to the Detail tab without
            // saving anything.
            this.groupNew.Enabled = false;
            this.groupDetail.Enabled = true;
            this.groupPreview.Enabled = true;
            this.tabbedControlGroup1.SelectedTabPage = this.groupDetail;
        }

        private void butCreateNew_Click(object sender, EventArgs e)
        {
            // Stops if any rule from InitValidationProvider fails: the name, both connectors or
            // both pin profiles are blank, or either pin count is not above 0.
            if (!this.dxValidationProvider1.Validate())
                return;

            decimal sz1 = 0;
            decimal sz2 = 0;
            decimal Maxsz = 0;

            sz1 = spinConn1Count.Value;
            sz2 = spinConn2Count.Value;

            // One row is created per pin of the larger connector. For example, 4 left pins and 9
            // right pins give Maxsz 9, so 9 rows.
            if (sz1 >= sz2)
            {
                Maxsz = sz1;
            }
            else
            {
                Maxsz = sz2;
            }


            // The left pin profile's pins, in load order, supply Function1 for the first rows.
            AldaVio.GlobalDataAccess.PinsCollection pClt1 = new AldaVio.GlobalDataAccess.PinsCollection();
            pClt1.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            pClt1.Query.Where(pClt1.Query.ProfileName == cboProfile1.Text);
            pClt1.Query.Load();



            AldaVio.GlobalDataAccess.PinsCollection pClt2 = new AldaVio.GlobalDataAccess.PinsCollection();
            pClt2.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            pClt2.Query.Where(pClt2.Query.ProfileName == cboProfile2.Text);



            // The right-hand function editor is refilled with the functions of the chosen
            // right-hand profile, so grid edits offer those names.
            cboFunc2.Items.Clear();
            if (pClt2.Query.Load())
            {
                foreach (AldaVio.GlobalDataAccess.Pins pin in pClt2)
                {
                    cboFunc2.Items.Add(pin.Function);
                }
            }
            cboPin2.Items.Clear();
            AldaVio.GlobalDataAccess.PinOutProfilesCollection cRet = new AldaVio.GlobalDataAccess.PinOutProfilesCollection();
            cRet.es.Connection.Name = workSpace.GlobalEquipmentConnection.Name;
            // Each row gets the same name, connectors, cable and termination methods. Rows past a
            // side's pin count leave that side's Pin and Function unset. With 4 left and 9 right
            // pins, rows 5 to 9 have only a right-hand pin.
            for (int n = 0; n <= Maxsz - 1; n++)
            {
                AldaVio.GlobalDataAccess.PinOutProfiles pinout = cRet.AddNew();
                pinout.PinoutProfileName = beNewName.Text;
                pinout.Conn1 = cboConn1.Text;
                pinout.Conn2 = cboConn2.Text;
                pinout.CableManu = cboManu.Text;
                pinout.CablePN = cboCableType.Text;
                pinout.TerminationMethod1 = cboTermLH.Text;
                pinout.TerminationMethod2 = cboTermRH.Text;

                if (n < spinConn2Count.Value)
                {
                    // Pin numbers are 1-based and zero-padded to the digit count of Maxsz, so they
                    // sort correctly as strings. With Maxsz 12 the width is 2: n=0 gives "01" and
                    // n=11 gives "12".
                    cboPin2.Items.Add((n + 1).ToString().PadLeft(Maxsz.ToString().Length, '0'));
                    pinout.Pin2 = (n + 1).ToString().PadLeft(Maxsz.ToString().Length, '0');
                    // The profile's n-th pin function is used when the profile has that many pins.
                    // Otherwise the function falls back to the pin number text, e.g. "07".
                    if (pClt2.Count > n)
                    {
                        pinout.Function2 = pClt2[n].Function;
                    }
                    else
                    {
                        pinout.Function2 = pinout.Pin2;
                    }

                }
                if (n < spinConn1Count.Value)
                {
                    pinout.Pin1 = (n + 1).ToString().PadLeft(Maxsz.ToString().Length, '0');
                    cboPin1.Items.Add((n + 1).ToString().PadLeft(Maxsz.ToString().Length, '0'));
                    if (pClt1.Count > n)
                    {
                        pinout.Function1 = pClt1[n].Function;
                    }
                    else
                    {
                        pinout.Function1 = pinout.Pin1;
                    }
                }
            }
            // Every new row is saved at once, independently of poCol and the Save button.
            cRet.Save();

            this.groupNew.Enabled = false;
            this.groupDetail.Enabled = true;
            this.groupPreview.Enabled = true;
            this.tabbedControlGroup1.SelectedTabPage = this.groupDetail;


            // Reloads poCol with all rows and rebinds the grid. BindSearchCol then adds the new
            // name to the lookup, and setting the lookup value selects it, which triggers
            // luePinout_EditValueChanged.
            pinOutProfilesCollectionBindingSource.ResetBindings(false);
            this.poCol.LoadAll();
            this.pinOutProfilesCollectionBindingSource.DataSource = null;
            this.pinOutProfilesCollectionBindingSource.DataSource = poCol;
            BindSearchCol();
            luePinout.EditValue = beNewName.Text;
        }

        private void butCopyToClip_Click(object sender, EventArgs e)
        {
            // Reuses the named selection "MySel", which FillPtsLookUp also fills. It is emptied
            // and refilled with every entity so the whole preview drawing goes to the clipboard.
            vdSelection ss = vdprev.ActiveDocument.Selections.FindName("MySel");
            if (ss == null)
            {
                ss = vdprev.ActiveDocument.Selections.Add("MySel");
            }
            ss.RemoveAll();
            ss.Select(MiviTro.Render.RenderSelect.SelectingMode.All, null);
            vdprev.ActiveDocument.CommandAction.CmdClipCopy(ss);
        }

        private void tabbedControlGroup1_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {

        }
        private void tabbedControlGroup1_SelectedPageChanging(object sender, LayoutTabPageChangingEventArgs e)
        {
            // The preview is rebuilt from scratch each time the Preview tab is about to open. The
            // HourGlass is disposed when the using block ends, including on the early return.
            if (e.Page == groupPreview)
            {
                using (AldaVio.HelperClasses.HourGlass hG = new AldaVio.HelperClasses.HourGlass())
                {
                    StatusBarText.Caption = "Clearing Preview";
                    StatusBarText.Refresh();
                    ClearDoc();

                    // With no grid row selected, the tab change is cancelled and the user stays on
                    // the current page. The selection only gates the switch: the drawing uses all
                    // rows of the profile.
                    if ((advBandedGridView1.GetSelectedRows().Count()) < 1)
                    {
                        StatusBarText.Caption = "No selection";
                        StatusBarText.Refresh();
                        e.Cancel = true;
                        return;
                    }


                    // Order matters: both connector blocks must be in the drawing before
                    // RatsNestPinout looks up their pin points.
                    StatusBarText.Caption = "Adding lefthand connector";
                    StatusBarText.Refresh();
                    AddConnectorToDwg(true);

                    StatusBarText.Caption = "Adding righthand connector";
                    StatusBarText.Refresh();
                    AddConnectorToDwg(false);

                    StatusBarText.Caption = "Adding conductors";
                    StatusBarText.Refresh();
                    RatsNestPinout();
                    StatusBarText.Caption = "Done";
                    StatusBarText.Refresh();
                }
            }
            else
            {
                StatusBarText.Caption = "Information";
                StatusBarText.Refresh();
            }
        }
        private void ClearDoc()
        {
            vdprev.EnsureDocument();
            // Starts a blank drawing. The user's colour and size settings are then re-applied, and
            // the standard defaults are loaded using the blocks support path, because New() resets
            // the document.
            vdprev.ActiveDocument.New();
            GetGlobalUserDrawingSettings();
            AldaVio.ValidateDwg.EnsureAldaVioDefaults(vdprev.ActiveDocument, AldaVio.HelperClasses.Paths.GetSupportPath("%BLOCKS%"));
        }

        public override void OnTool1Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Renames the selected profile. The profile's rows are loaded first; if there are
            // none, nothing happens.
            base.OnTool1Click(sender, e);

            poCol = new PinOutProfilesCollection(workSpace.GlobalEquipmentConnection);
            poCol.Query.Where(poCol.Query.PinoutProfileName == luePinout.Text);
            poCol.Query.OrderBy((string)poCol.Query.Pin1, EntitySpaces.DynamicQuery.esOrderByDirection.Ascending);
            if (!poCol.Query.Load())
            {
                return;
            }
            InputBoxes.InputBoxes bs = new InputBoxes.InputBoxes();
            string NewName = bs.GetUserStringInput(luePinout.Text, "Rename Pinout", "Enter the new name for the pinout");
            // An empty result, as from a cancelled input box, leaves the name unchanged.
            if (string.IsNullOrEmpty(NewName))
                return;
            // The name is stored on every pin row, so each row is updated before the single save.
            foreach (PinOut p in poCol)
            {
                p.PinoutProfileName = NewName;
            }
            poCol.Save();
            BindSearchCol();
            // After rebinding, the lookup is pointed at the row holding the new name, which
            // reloads the grid for it.
            luePinout.ItemIndex = luePinout.Properties.GetDataSourceRowIndex("PinoutProfileName", NewName);
        }

        /// <summary>
        /// Draws one connector as a block through CreateBlock. With LeftSide true, the left
        /// connector is built at (0,0) with its pins as outputs. Otherwise the right connector is
        /// built at (20,0) with its pins as inputs, and the profile name is added as a label.
        /// RatsNestPinout relies on this split, looking up left pins with IsInput false and right
        /// pins with IsInput true.
        /// </summary>
        public void AddConnectorToDwg(bool LeftSide)
        {
            AldaVio.CreateBlock cb = new AldaVio.CreateBlock(null);
            AldaVio.DisplayPropertyInfo dpi = new AldaVio.DisplayPropertyInfo(PresetModes.cInternal);
            dpi.BodyColor = new vdColor(System.Drawing.Color.Red);

            string DescriptionLocation = dpi.DescriptorLocations;
            // Rewrites the entries "13" and "11" in the descriptor location string to "-1" before
            // the block is drawn. The body is drawn red and signal types are not shown.
            DescriptionLocation = DescriptionLocation.Replace("13", "-1").Replace("11", "-1");
            dpi.DescriptorLocations = DescriptionLocation;
            dpi.NoSignalTypeDisplay = true;
            if (LeftSide)
            {
                List<AldaVio.GlobalDataAccess.Outputs> outputs = new List<AldaVio.GlobalDataAccess.Outputs>();
                List<AldaVio.GlobalDataAccess.Inputs> Inputs = new List<AldaVio.GlobalDataAccess.Inputs>();

                // With Preserve Pin Order checked, pins follow poCol sorted by the Pin1 string,
                // which matches numeric order for the zero-padded numbers that butCreateNew_Click
                // writes. Otherwise they follow the grid's current row order, which the user may
                // have resorted. Rows without a left pin are skipped.
                if (ceKeepPinOrder.Checked)
                {
                    // The sorted filter stays on poCol after this call, so later loops over poCol,
                    // including RatsNestPinout's, see rows in this order.
                    poCol.Filter = poCol.AsQueryable().OrderBy(o => o.Pin1);
                    foreach (AldaVio.GlobalDataAccess.PinOutProfiles pp in poCol)
                    {
                        if (!string.IsNullOrEmpty(pp.Pin1))
                        {
                            AldaVio.GlobalDataAccess.Outputs oO = new AldaVio.GlobalDataAccess.Outputs();
                            oO.Conn = pp.Pin1;
                            oO.Name = pp.Function1;
                            oO.IsSelected = true;
                            oO.PinType = "Normal";
                            outputs.Add(oO);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i <= advBandedGridView1.RowCount - 1; i++)
                    {
                        AldaVio.GlobalDataAccess.PinOutProfiles row = ((AldaVio.GlobalDataAccess.PinOutProfiles)advBandedGridView1.GetRow(i));
                        if (!string.IsNullOrEmpty(row.Pin1))
                        {
                            AldaVio.GlobalDataAccess.Outputs oO = new AldaVio.GlobalDataAccess.Outputs();
                            oO.Conn = row.Pin1;
                            oO.Name = row.Function1;
                            oO.IsSelected = true;
                            oO.PinType = "Normal";
                            outputs.Add(oO);
                        }
                    }
                }


                // The block's system name is the first non-empty Conn1, with '/' turned into '-'
                // and '"' into a space. RatsNestPinout applies the same replacements so its lookup
                // keys match.
                string sysname1 = null;
                foreach (PinOut p in poCol)
                {
                    if (!string.IsNullOrEmpty(p.Conn1))
                    {
                        sysname1 = p.Conn1.Replace('/', '-').Replace('"', ' ');
                        break;
                    }
                }

                AldaVio.GlobalDataAccess.Equipment e = new AldaVio.GlobalDataAccess.Equipment();
                e.EquipmentName = sysname1;
                // The block is drawn for preview only, so it gets an empty GUID, and its
                // manufacturer is the fixed name "CONNECTOR".
                e.EquipmentGUID = Guid.Empty;// just set it to something
                AldaVio.GlobalDataAccess.Manufacturers n = new AldaVio.GlobalDataAccess.Manufacturers();
                n.ManufacturerName = "CONNECTOR";
                AldaVio.ProjectFile.DAL.Systems s = new AldaVio.ProjectFile.DAL.Systems();
                s.Sysname = sysname1;
                cb.VD = vdprev.ActiveDocument;
                cb.CreateBlockInDrawing(true, new gPoint(0.0, 0.0d), null, true, dpi, s, e, Inputs, outputs,n);
            }
            else
            {
                List<AldaVio.GlobalDataAccess.Outputs> outputs = new List<AldaVio.GlobalDataAccess.Outputs>();
                List<AldaVio.GlobalDataAccess.Inputs> Inputs = new List<AldaVio.GlobalDataAccess.Inputs>();

                // Same choice as the left side, using Pin2 and building input pins.
                if (ceKeepPinOrder.Checked)
                {
                    poCol.Filter = poCol.AsQueryable().OrderBy(o => o.Pin2);
                    foreach (AldaVio.GlobalDataAccess.PinOutProfiles pp in poCol)
                    {
                        if (!string.IsNullOrEmpty(pp.Pin2))
                        {
                            AldaVio.GlobalDataAccess.Inputs iN = new AldaVio.GlobalDataAccess.Inputs();
                            iN.Conn = pp.Pin2;
                            iN.Name = pp.Function2;
                            iN.IsSelected = true;
                            iN.PinType = "Normal";
                            Inputs.Add(iN);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i <= advBandedGridView1.RowCount - 1; i++)
                    {
                        AldaVio.GlobalDataAccess.PinOutProfiles row = ((AldaVio.GlobalDataAccess.PinOutProfiles)advBandedGridView1.GetRow(i));
                        if (!string.IsNullOrEmpty(row.Pin2))
                        {
                            AldaVio.GlobalDataAccess.Inputs iN = new AldaVio.GlobalDataAccess.Inputs();
                            iN.Conn = row.Pin2;
                            iN.Name = row.Function2;
                            iN.IsSelected = true;
                            iN.PinType = "Normal";
                            Inputs.Add(iN);
                        }
                    }
                }


                // Right-hand system name, cleaned with the same replacements as on the left side.
                string sysname2 = null;
                foreach (PinOut p in poCol)
                {
                    if (!string.IsNullOrEmpty(p.Conn2))
                    {
                        sysname2 = p.Conn2.Replace('/', '-').Replace('"', ' ');
                        break;
                    }
                }

                AldaVio.GlobalDataAccess.Equipment e = new AldaVio.GlobalDataAccess.Equipment();
                e.EquipmentGUID = Guid.Empty; // just set it to something
                e.EquipmentName = sysname2;
                AldaVio.GlobalDataAccess.Manufacturers n = new AldaVio.GlobalDataAccess.Manufacturers();
                n.ManufacturerName = "CONNECTOR";
                AldaVio.ProjectFile.DAL.Systems s = new AldaVio.ProjectFile.DAL.Systems();
                s.Sysname = sysname2;
                cb.VD = vdprev.ActiveDocument;
                cb.CreateBlockInDrawing(true, new gPoint(20.0, 0.0d), null, true, dpi, s, e, Inputs, outputs, n);

                // The profile name is centred under the gap between the two blocks at (12.5,-1).
                // It is taken from poCol[0], so at least one row must be loaded.
                vdText txt = new vdText();
                txt.SetUnRegisterDocument(vdprev.ActiveDocument);
                txt.setDocumentDefaults();
                txt.Height = 0.5;
                txt.TextString = (poCol[0] as AldaVio.GlobalDataAccess.PinOutProfiles).PinoutProfileName;
                txt.HorJustify = VdConstHorJust.VdTextHorCenter;
                txt.InsertionPoint = new gPoint(12.5, -1);
                vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(txt);
                txt.Invalidate();
            }

            // Redraws and regenerates after each connector, then zooms to the drawing's extents so
            // both blocks are in view.
            vdprev.ActiveDocument.Redraw(true);
            vdprev.ActiveDocument.CommandAction.RegenAll();
            vdprev.ActiveDocument.CommandAction.Zoom("E", null, null);

        }

        private void RatsNestPinout()
        {
            gPoint p1;
            gPoint p2;

            vdPolyline oPolyL = new vdPolyline();
            Vertexes oVertL;
            int i;

            vdText txt = new vdText();
            vdCircle cir = new vdCircle();
            string strD = "";
           
            AldaVio.HelperClasses.Utilities Hlp = new AldaVio.HelperClasses.Utilities(workSpace);
            i = 0;

            // The lookup is rebuilt from the blocks now in the drawing, so only points of the two
            // connectors just drawn can be found.
            FillPtsLookUp(vdprev.ActiveDocument, false);
            foreach (AldaVio.GlobalDataAccess.PinOutProfiles row in poCol)
            {
                bool C1j = false;
                bool C2j = false;

                if (!string.IsNullOrEmpty(row.Conn1JumperedTo))
                {
                    C1j = true;
                }
                if (!string.IsNullOrEmpty(row.Conn2JumperedTo))
                {
                    C2j = true;
                }
                // DoEvents lets the window repaint between rows, so status bar text set by the
                // caller stays visible during long profiles.
                System.Windows.Forms.Application.DoEvents();
                if (C1j | C2j)
                {
                    // A non-empty Conn1JumperedTo holds another pin number on the same left
                    // connector. The first row whose Pin1 equals it supplies that pin's function
                    // and number. A line with a dot at each end is drawn between the two left-hand
                    // pin points when both are found.
                    if (C1j)
                    {
                        p1 = IOPtFromList(row.Conn1.Replace('/', '-').Replace('"', ' '), row.Function1, row.Pin1, false);

                        if (p1 != null)
                        {
                            string sysname = string.Empty;
                            string Desc = string.Empty;
                            foreach (AldaVio.GlobalDataAccess.PinOutProfiles row2 in poCol)
                            {
                                if (row2.Pin1 == row.Conn1JumperedTo)
                                {
                                    sysname = row2.Function1;
                                    Desc = row2.Pin1;
                                    break;
                                }
                            }
                            if (!string.IsNullOrEmpty(sysname))
                            {
                                p2 = IOPtFromList(row.Conn1.Replace('/', '-').Replace('"', ' '), sysname, Desc, false);

                                if (p2 != null)
                                {
                                    oVertL = new Vertexes();
                                    oVertL.Add(p1);
                                    oVertL.Add(p2);
                                    oPolyL = new vdPolyline();
                                    oPolyL.VertexList = oVertL;
                                    oPolyL.SetUnRegisterDocument(vdprev.ActiveDocument);
                                    oPolyL.setDocumentDefaults();
                                    vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(oPolyL);
                                    oPolyL.PenColor.ByLayer = true;
                                    oPolyL.Invalidate();
                                    DrawCircle(p1);
                                    DrawCircle(p2);
                                }
                            }
                        }
                    }

                    if (C2j)
                    {
                        // Same jumper handling for the right connector, using Pin2, Function2 and
                        // input points.
                        p1 = IOPtFromList(row.Conn2.Replace('/', '-').Replace('"', ' '), row.Function2, row.Pin2, true);

                        if (p1 != null)
                        {
                            string sysname = string.Empty;
                            string Desc = string.Empty;
                            foreach (AldaVio.GlobalDataAccess.PinOutProfiles row2 in poCol)
                            {
                                if (row2.Pin2 == row.Conn2JumperedTo)
                                {
                                    sysname = row2.Function2;
                                    Desc = row2.Pin2;
                                    break;
                                }
                            }
                            if (!string.IsNullOrEmpty(sysname))
                            {
                                p2 = IOPtFromList(row.Conn2.Replace('/', '-').Replace('"', ' '), sysname, Desc, true);

                                if (p2 != null)
                                {
                                    oVertL = new Vertexes();
                                    oVertL.Add(p1);
                                    oVertL.Add(p2);
                                    oPolyL = new vdPolyline();
                                    oPolyL.VertexList = oVertL;
                                    oPolyL.SetUnRegisterDocument(vdprev.ActiveDocument);
                                    oPolyL.setDocumentDefaults();
                                    vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(oPolyL);
                                    oPolyL.PenColor.ByLayer = true;
                                    oPolyL.Invalidate();
                                    DrawCircle(p1);
                                    DrawCircle(p2);
                                }
                            }
                        }
                    }
                }

                // A conductor line from the left pin to the right pin is drawn only when both
                // sides have a connector and a function, and both points were found in IOPts.
                if (!string.IsNullOrEmpty(row.Conn1) && !string.IsNullOrEmpty(row.Function1))
                {
                    p1 = IOPtFromList(row.Conn1.Replace('/', '-').Replace('"', ' '), row.Function1, row.Pin1, false);
                    if (p1 != null)
                    {
                        if (!string.IsNullOrEmpty(row.Conn2) && !string.IsNullOrEmpty(row.Function2))
                        {
                            p2 = IOPtFromList(row.Conn2.Replace('/', '-').Replace('"', ' '), row.Function2, row.Pin2, true);
                            if (p2 != null)
                            {
                                oVertL = new Vertexes();
                                oVertL.Add(p1);
                                oVertL.Add(p2);
                                oPolyL = new vdPolyline();
                                oPolyL.VertexList = oVertL;
                                oPolyL.SetUnRegisterDocument(vdprev.ActiveDocument);
                                oPolyL.setDocumentDefaults();
                                vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(oPolyL);
                                oPolyL.PenColor.ByLayer = true;
                                oPolyL.Invalidate();


                                // Jumpered rows get the extended data text "JUMPER". Other rows
                                // get pair number, pair colour, conductor, colour and notes joined
                                // by commas, e.g. "1,BLU,3,WHT," when notes are empty.
                                if (C1j | C2j)
                                {
                                    strD = "JUMPER";

                                    AldaVio.XDataFunctions.SetWCXD(oPolyL, "CONDUCTOR", strD, "", "", "", "", "", "", "AldaVio6");
                                }
                                else
                                {
                                    strD = row.PairNumber + "," + row.PairColorCode + "," + row.Conductor + "," + row.ColorCode + "," + row.Notes;
                                    AldaVio.XDataFunctions.SetWCXD(oPolyL, "CONDUCTOR", strD, "", "", "", "", "", "", "AldaVio6");
                                }
                                oPolyL.Invalidate();
                                i += 1;
                                // The conductor number is written at both ends: left-justified
                                // starting at the left pin and right-justified ending at the right
                                // pin, so both labels sit between the blocks.
                                txt = new vdText();
                                txt.SetUnRegisterDocument(vdprev.ActiveDocument);
                                txt.setDocumentDefaults();
                                txt.TextString = string.IsNullOrEmpty(row.Conductor) ? string.Empty : row.Conductor;
                                txt.InsertionPoint = p1;
                                txt.Height = 0.25;
                                vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(txt);
                                txt.HorJustify = VdConstHorJust.VdTextHorLeft;
                                txt.VerJustify = VdConstVerJust.VdTextVerBaseLine;
                                txt.Invalidate();


                                txt = new vdText();
                                txt.SetUnRegisterDocument(vdprev.ActiveDocument);
                                txt.setDocumentDefaults();
                                txt.TextString = string.IsNullOrEmpty(row.Conductor) ? string.Empty : row.Conductor;
                                txt.InsertionPoint = p2;
                                txt.Height = 0.25;
                                vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(txt);
                                txt.HorJustify = VdConstHorJust.VdTextHorRight;
                                txt.VerJustify = VdConstVerJust.VdTextVerBaseLine;
                                txt.Invalidate();

                            }
                        }
                    }
                }


                
            }
            // With Ortho Conductors checked, the helper reroutes the drawn lines once all rows are
            // done.
            if (checkEdit1.Checked)
            {
            	Hlp.ReRouteCables(vdprev.ActiveDocument,1);
            }
        }
        /// <summary>
        /// Marks a jumper end with a small filled circle of radius 0.062, drawn with fill colour
        /// index 0, then reorders it within the layout's entity list. Callers ignore the returned
        /// circle.
        /// </summary>
        private vdCircle DrawCircle(gPoint p1)
        {
            vdCircle oCir = new vdCircle();
            oCir.SetUnRegisterDocument(vdprev.ActiveDocument);
            oCir.setDocumentDefaults();
            oCir.HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid);
            oCir.HatchProperties.FillColor.ColorIndex = 0;
            oCir.Center = p1;
            oCir.Radius = 0.062;
            oCir.Invalidate();
            vdprev.ActiveDocument.ActiveLayOut.Entities.AddItem(oCir);
            vdprev.ActiveDocument.ActiveLayOut.Entities.ChangeOrder(oCir, false);
            oCir.Update();
            oCir.Invalidate();

            return oCir;
        }

        public Dictionary<string, IOPt> FillPtsLookUp(vdDocument VD, bool IncludePointers)
        {
            // Clears and refills the shared IOPts from the drawing. It works on the MODEL layout,
            // which it also makes active, and reuses the selection "MySel" filtered to block
            // inserts, including nested ones.
            IOPts.Clear();
            AldaVio.HelperClasses.Utilities Hlp = new AldaVio.HelperClasses.Utilities(null);
            vdSelection Sel = new vdSelection();
            vdFilterObject fo = new vdFilterObject();
            vdAttrib att = new vdAttrib();
            vdInsert blk = new vdInsert();
            string s = string.Empty;
            vdLayout oLayInit = new vdLayout();
            string[] st;
            string sDescrip = "";
            string sSysname = "";



            oLayInit = VD.LayOuts.FindName("MODEL");
            VD.ActiveLayOut = oLayInit;

            fo.NestedObjects = true;
            fo.Types.AddItem("vdInsert");
            Sel = VD.Selections.FindName("MySel");

            if (Sel == null)
            {
                Sel = VD.Selections.Add("MySel");
            }
            Sel.FilterSelect(fo);

            for (int i = 0; i <= Sel.Count - 1; i++)
            {
                if (Sel[i] is vdInsert)
                {
                    blk = (vdInsert)Sel[i];
                    for (int k = 0; k <= blk.Attributes.Count - 1; k++)
                    {
                        att = blk.Attributes[k];
                        // Each connection-point attribute holds "name|pin". The part before '|'
                        // becomes sName and the part after becomes Conn, and the attribute's first
                        // grip point is the drawing position. Tags containing CP_IN make input
                        // points; CP_OU, CP_LO and CP_BR make output points.
                        if (blk.Attributes[k].TagString.Contains("CP_IN"))
                        {
                            st = att.ValueString.Split('|');
                            IOPt iIO = new IOPt();
                            iIO.IsInput = true;
                            iIO.pt = att.GetGripPoints()[0];
                            iIO.sName = st[0];
                            iIO.Conn = st[1];
                            iIO.SysName = Hlp.SafeGetAttributeValueFromTagString(blk, "SysName");
                            try
                            {
                                // Dictionary.Add throws on an existing key and the catch ignores
                                // it, so when two points produce the same key the first one found
                                // wins.
                                IOPts.Add(iIO.ToString(), iIO);
                            }
                            catch
                            {
                            }
                        }
                        if (blk.Attributes[k].TagString.Contains("CP_OU") || blk.Attributes[k].TagString.Contains("CP_LO") || blk.Attributes[k].TagString.Contains("CP_BR"))
                        {
                            st = att.ValueString.Split('|');
                            IOPt iIO = new IOPt();
                            iIO.IsInput = false;
                            iIO.pt = att.GetGripPoints()[0];
                            iIO.sName = st[0];
                            iIO.Conn = st[1];
                            iIO.SysName = Hlp.SafeGetAttributeValueFromTagString(blk, "SysName");
                            try
                            {
                                IOPts.Add(iIO.ToString(), iIO);
                            }
                            catch
                            {
                            }
                        }

                        if (IncludePointers)
                        {
                            if ((s.ToLower() == "pointer"))
                            {
                                if (!string.IsNullOrEmpty(Hlp.SafeGetAttributeValueFromTagString(blk, "Sysnam")))
                                {
                                    sSysname = Hlp.SafeGetAttributeValueFromTagString(blk, "Sysnam");
                                    sDescrip = Hlp.SafeGetAttributeValueFromTagString(blk, "D");
                                    IOPt iIO = new IOPt();
                                    iIO.IsInput = true;
                                    iIO.pt = blk.GetGripPoints()[0];
                                    iIO.sName = sDescrip;
                                    iIO.SysName = sSysname;
                                    IOPts.Add(iIO.ToString(), iIO);
                                }
                                else if (!string.IsNullOrEmpty(Hlp.SafeGetAttributeValueFromTagString(blk, "SSysnam")))
                                {
                                    sSysname = Hlp.SafeGetAttributeValueFromTagString(blk, "SSysnam");
                                    sDescrip = Hlp.SafeGetAttributeValueFromTagString(blk, "S");

                                    IOPt iIO = new IOPt();
                                    iIO.IsInput = true;
                                    iIO.pt = blk.GetGripPoints()[0];
                                    iIO.sName = sDescrip;
                                    iIO.SysName = sSysname;
                                    IOPts.Add(iIO.ToString(), iIO);
                                }
                            }
                        }
                    }
                }
            }
            return IOPts;
        }

        public gPoint IOPtFromList(string SysName, string IOName, string conn, bool IsInput)
        {
            // The key is the bool text followed by the three strings. For example, IsInput true,
            // SysName "XLR-3", IOName "HOT" and conn "2" give "TrueXLR-3HOT2". A hit needs
            // IOPt.ToString() to produce this same text for the stored point; a miss returns null,
            // and callers skip drawing.
            string Sr = IsInput.ToString() + SysName + IOName + conn;
            if (IOPts.ContainsKey(Sr))
            {
                return IOPts[Sr].pt;
            }
            else
            {
                return null;
            }
        }

        private void GetGlobalUserDrawingSettings()
        {
            // Applies the user's drawing settings to the preview. The empty catch means a missing
            // setting or an unparsable number silently stops the remaining steps, leaving those
            // properties as they were.
            try
            {
                vdColor ColOut = new vdColor();
                ColOut.Palette = new vdPalette();
                string strC;

                strC = DrawingSettings.GetUserDrawingSetting("BackGround");

                ColOut.FromString(strC);
                vdprev.ActiveDocument.Palette.Background = ColOut.SystemColor;

                // When the user chose to follow the skin, the main form's colours replace the
                // stored background and set foreground, cursor, rubber band and reference cross
                // colours.
                if (workSpace.Settings.UserSettings.DrawingBackgroundColorFollowsSkin)
                {
                    vdprev.ActiveDocument.Palette.Background = workSpace.MainForm.BackColor;
                    vdprev.ActiveDocument.Palette.Forground = workSpace.MainForm.ForeColor;
                    vdprev.ActiveDocument.GlobalRenderProperties.CursorAxisColor = workSpace.MainForm.ForeColor;
                    vdprev.ActiveDocument.GlobalRenderProperties.CursorPickColor = workSpace.MainForm.ForeColor;
                    vdprev.ActiveDocument.GlobalRenderProperties.RubberBandColor = workSpace.MainForm.ForeColor;
                    vdprev.ActiveDocument.GlobalRenderProperties.ReferenceCrossColor = workSpace.MainForm.ForeColor;
                }
                else
                {
                    vdprev.ActiveDocument.Palette.Background = ColOut.SystemColor;
                }
                // Pick, cross and grip sizes are stored as text and parsed as integers.
                vdprev.ActiveDocument.GlobalRenderProperties.PickSize = Int32.Parse(DrawingSettings.GetUserDrawingSetting("PickSize"));
                vdprev.ActiveDocument.GlobalRenderProperties.AxisSize = Int32.Parse(DrawingSettings.GetUserDrawingSetting("CrossSize"));
                vdprev.ActiveDocument.GlobalRenderProperties.GripSize = Int32.Parse(DrawingSettings.GetUserDrawingSetting("GripSize"));

                strC = DrawingSettings.GetUserDrawingSetting("GripColor");
                ColOut.FromString(strC);
                vdprev.ActiveDocument.GlobalRenderProperties.GripColor = ColOut.SystemColor;
                strC = DrawingSettings.GetUserDrawingSetting("OSnapColor");
                ColOut.FromString(strC);
                vdprev.ActiveDocument.GlobalRenderProperties.OsnapColor = ColOut.SystemColor;

                // Regenerates so the new colours and sizes show in the drawing already on screen.
                vdprev.ActiveDocument.CommandAction.RegenAll();
            }
            catch
            { }
        }

        public void SettingsChanged()
        {
            // Called through IGlobalDrawingSettingsChanged when the user's drawing settings
            // change, so the open preview picks them up.
            GetGlobalUserDrawingSettings();
        }

        private void cboProfile1_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The plus button opens the pin-profile dialog modally, searching profiles for the
            // chosen left connector.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                XtraForm1 f = new XtraForm1(workSpace);
                f.FindProfiles(cboConn1.Text);
                f.ShowDialog();
            }

        }

        private void cboProfile2_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Same as cboProfile1_ButtonClick, for the right connector.
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                XtraForm1 f = new XtraForm1(workSpace);
                f.FindProfiles(cboConn2.Text);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Every 500 ms, Save is enabled when the current poCol has unsaved changes and permits
        /// edit, add or delete. It is disabled once nothing is dirty. This covers collections
        /// created after Form1_Load, which have no ListChanged handler.
        /// </summary>
        private void tmrDirty_Tick(object sender, EventArgs e)
        {
            if (poCol == null)
                return;
            if (poCol.IsDirty || poCol.IsGraphDirty)
            {
                if (((AldaVio.ES.Common.ICollectionBaseCommon)poCol).AllowEdit || ((AldaVio.ES.Common.ICollectionBaseCommon)poCol).AllowNew || ((AldaVio.ES.Common.ICollectionBaseCommon)poCol).AllowDelete)
                    bbSave.Enabled = true;
            }
            else
                bbSave.Enabled = false;
        }
    }
}
