namespace PelsaLin
{
    partial class frmToC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraBars.BarButtonItem bbiScan;
        private DevExpress.XtraBars.BarButtonItem bbiOpen;
        private DevExpress.XtraBars.BarButtonItem bbiSave;
        private DevExpress.XtraBars.BarButtonItem bbiMoveUp;
        private DevExpress.XtraBars.BarButtonItem bbiMoveDn;
        private DevExpress.XtraBars.BarButtonItem bbiSelectAll;
        private DevExpress.XtraBars.BarButtonItem bbiDeselectAll;
        private DevExpress.XtraBars.BarButtonItem bbiDoIt;
        private System.Windows.Forms.BindingSource toCItemBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colIncludeThis;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colPath;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraGrid.Columns.GridColumn colOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colLayout;
        private DevExpress.XtraGrid.Columns.GridColumn colUser1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarButtonItem bbiCopyDown;
        private DevExpress.XtraBars.BarButtonItem bbiIncrementDn;
        private DevExpress.XtraBars.BarButtonItem bbiClear;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private VIZ.Controls.RepositoryItemVIZSizePointEdit repositoryItemVIZSizePointEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        public DevExpress.XtraVerticalGrid.PropertyGridControl pg;
        private DevExpress.XtraBars.BarSubItem bsiScan;
        private DevExpress.XtraBars.BarButtonItem bbiScanLayouts;
        private DevExpress.XtraGrid.Columns.GridColumn colUser2;
        private DevExpress.XtraGrid.Columns.GridColumn colUser3;
        private DevExpress.XtraGrid.Columns.GridColumn colUser4;
        private DevExpress.XtraGrid.Columns.GridColumn colUser5;
        private DevExpress.XtraGrid.Columns.GridColumn colUser6;
        private DevExpress.XtraGrid.Columns.GridColumn colUser7;
        private DevExpress.XtraGrid.Columns.GridColumn colUser8;
        private DevExpress.XtraGrid.Columns.GridColumn colUser9;
        private DevExpress.XtraGrid.Columns.GridColumn colUser10;
        private DevExpress.XtraGrid.Columns.GridColumn colUser11;
        private DevExpress.XtraGrid.Columns.GridColumn colUser12;
        private DevExpress.XtraGrid.Columns.GridColumn colUser121;
        private DevExpress.XtraGrid.Columns.GridColumn colUserBool;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private System.Windows.Forms.Timer timerdirty;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToC));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.toCItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colIncludeThis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLayout = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserBool = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colUser5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUser121 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pg = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.bbiScan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpen = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSave = new DevExpress.XtraBars.BarButtonItem();
            this.bbiClear = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiMoveDn = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopyDown = new DevExpress.XtraBars.BarButtonItem();
            this.bbiIncrementDn = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDeselectAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDoIt = new DevExpress.XtraBars.BarButtonItem();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
            this.repositoryItemVIZSizePointEdit1 = new VIZ.Controls.RepositoryItemVIZSizePointEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.bsiScan = new DevExpress.XtraBars.BarSubItem();
            this.bbiScanLayouts = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.timerdirty = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toCItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemVIZSizePointEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.pg);
            this.layoutControl1.Controls.Add(this.propertyDescriptionControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 308);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(8512, 1490, 926, 823);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1926, 868);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.toCItemBindingSource;
            // 
            // 
            // 
            this.gridControl1.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl1.Location = new System.Drawing.Point(25, 66);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl1.Size = new System.Drawing.Size(1876, 777);
            this.gridControl1.TabIndex = 7;
            this.gridControl1.UseEmbeddedNavigator = true;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // toCItemBindingSource
            // 
            this.toCItemBindingSource.DataSource = typeof(PelsaLin.ToCItem);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colIncludeThis,
            this.colName,
            this.colPath,
            this.colLayout,
            this.colDescription,
            this.colOrder,
            this.colUser1,
            this.colUser2,
            this.colUser3,
            this.colUser4,
            this.colUserBool,
            this.colUser5,
            this.colUser6,
            this.colUser7,
            this.colUser8,
            this.colUser9,
            this.colUser10,
            this.colUser11,
            this.colUser12,
            this.colUser121});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.CheckBoxSelectorField = "IncludeThis";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView1.OptionsView.AllowGlyphSkinning = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colIncludeThis
            // 
            this.colIncludeThis.FieldName = "IncludeThis";
            this.colIncludeThis.MinWidth = 40;
            this.colIncludeThis.Name = "colIncludeThis";
            this.colIncludeThis.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colIncludeThis.Visible = true;
            this.colIncludeThis.VisibleIndex = 0;
            this.colIncludeThis.Width = 150;
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 40;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 150;
            // 
            // colPath
            // 
            this.colPath.AppearanceCell.Options.UseTextOptions = true;
            this.colPath.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisPath;
            this.colPath.FieldName = "Path";
            this.colPath.MinWidth = 40;
            this.colPath.Name = "colPath";
            this.colPath.OptionsColumn.AllowEdit = false;
            this.colPath.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colPath.Visible = true;
            this.colPath.VisibleIndex = 2;
            this.colPath.Width = 150;
            // 
            // colLayout
            // 
            this.colLayout.Caption = "Layout";
            this.colLayout.FieldName = "Layout";
            this.colLayout.MinWidth = 40;
            this.colLayout.Name = "colLayout";
            this.colLayout.OptionsColumn.AllowEdit = false;
            this.colLayout.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colLayout.Visible = true;
            this.colLayout.VisibleIndex = 3;
            this.colLayout.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.FieldName = "Description";
            this.colDescription.MinWidth = 40;
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 4;
            this.colDescription.Width = 150;
            // 
            // colOrder
            // 
            this.colOrder.FieldName = "Order";
            this.colOrder.MinWidth = 40;
            this.colOrder.Name = "colOrder";
            this.colOrder.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colOrder.Width = 150;
            // 
            // colUser1
            // 
            this.colUser1.Caption = "User 1";
            this.colUser1.FieldName = "User1";
            this.colUser1.MinWidth = 40;
            this.colUser1.Name = "colUser1";
            this.colUser1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colUser1.Visible = true;
            this.colUser1.VisibleIndex = 5;
            this.colUser1.Width = 150;
            // 
            // colUser2
            // 
            this.colUser2.FieldName = "User2";
            this.colUser2.MinWidth = 40;
            this.colUser2.Name = "colUser2";
            this.colUser2.Visible = true;
            this.colUser2.VisibleIndex = 6;
            this.colUser2.Width = 150;
            // 
            // colUser3
            // 
            this.colUser3.FieldName = "User3";
            this.colUser3.MinWidth = 40;
            this.colUser3.Name = "colUser3";
            this.colUser3.Visible = true;
            this.colUser3.VisibleIndex = 7;
            this.colUser3.Width = 150;
            // 
            // colUser4
            // 
            this.colUser4.FieldName = "User4";
            this.colUser4.MinWidth = 40;
            this.colUser4.Name = "colUser4";
            this.colUser4.Visible = true;
            this.colUser4.VisibleIndex = 8;
            this.colUser4.Width = 150;
            // 
            // colUserBool
            // 
            this.colUserBool.Caption = "User Bool";
            this.colUserBool.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colUserBool.FieldName = "UserBool";
            this.colUserBool.MinWidth = 40;
            this.colUserBool.Name = "colUserBool";
            this.colUserBool.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colUserBool.Visible = true;
            this.colUserBool.VisibleIndex = 18;
            this.colUserBool.Width = 150;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colUser5
            // 
            this.colUser5.FieldName = "User5";
            this.colUser5.MinWidth = 40;
            this.colUser5.Name = "colUser5";
            this.colUser5.Visible = true;
            this.colUser5.VisibleIndex = 9;
            this.colUser5.Width = 150;
            // 
            // colUser6
            // 
            this.colUser6.FieldName = "User6";
            this.colUser6.MinWidth = 40;
            this.colUser6.Name = "colUser6";
            this.colUser6.Visible = true;
            this.colUser6.VisibleIndex = 10;
            this.colUser6.Width = 150;
            // 
            // colUser7
            // 
            this.colUser7.FieldName = "User7";
            this.colUser7.MinWidth = 40;
            this.colUser7.Name = "colUser7";
            this.colUser7.Visible = true;
            this.colUser7.VisibleIndex = 11;
            this.colUser7.Width = 150;
            // 
            // colUser8
            // 
            this.colUser8.FieldName = "User8";
            this.colUser8.MinWidth = 40;
            this.colUser8.Name = "colUser8";
            this.colUser8.Visible = true;
            this.colUser8.VisibleIndex = 12;
            this.colUser8.Width = 150;
            // 
            // colUser9
            // 
            this.colUser9.FieldName = "User9";
            this.colUser9.MinWidth = 40;
            this.colUser9.Name = "colUser9";
            this.colUser9.Visible = true;
            this.colUser9.VisibleIndex = 13;
            this.colUser9.Width = 150;
            // 
            // colUser10
            // 
            this.colUser10.FieldName = "User10";
            this.colUser10.MinWidth = 40;
            this.colUser10.Name = "colUser10";
            this.colUser10.Visible = true;
            this.colUser10.VisibleIndex = 14;
            this.colUser10.Width = 150;
            // 
            // colUser11
            // 
            this.colUser11.FieldName = "User11";
            this.colUser11.MinWidth = 40;
            this.colUser11.Name = "colUser11";
            this.colUser11.Visible = true;
            this.colUser11.VisibleIndex = 15;
            this.colUser11.Width = 150;
            // 
            // colUser12
            // 
            this.colUser12.FieldName = "User12";
            this.colUser12.MinWidth = 40;
            this.colUser12.Name = "colUser12";
            this.colUser12.Visible = true;
            this.colUser12.VisibleIndex = 16;
            this.colUser12.Width = 150;
            // 
            // colUser121
            // 
            this.colUser121.FieldName = "User12";
            this.colUser121.MinWidth = 40;
            this.colUser121.Name = "colUser121";
            this.colUser121.Visible = true;
            this.colUser121.VisibleIndex = 17;
            this.colUser121.Width = 150;
            // 
            // pg
            // 
            this.pg.ActiveViewType = DevExpress.XtraVerticalGrid.PropertyGridView.Office;
            this.pg.Cursor = System.Windows.Forms.Cursors.Default;
            this.pg.DefaultEditors.AddRange(new DevExpress.XtraVerticalGrid.Rows.DefaultEditor[] {
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(bool), this.repositoryItemCheckEdit2),
            new DevExpress.XtraVerticalGrid.Rows.DefaultEditor(typeof(int), this.repositoryItemSpinEdit1)});
            this.pg.Location = new System.Drawing.Point(25, 66);
            this.pg.Name = "pg";
            this.pg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2,
            this.repositoryItemSpinEdit1});
            this.pg.Size = new System.Drawing.Size(1876, 643);
            this.pg.TabIndex = 5;
            this.pg.CustomRecordCellEdit += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.pg_CustomRecordCellEdit);
            this.pg.CustomRecordCellEditForEditing += new DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler(this.pg_CustomRecordCellEditForEditing);
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(25, 733);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.pg;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(1876, 110);
            this.propertyDescriptionControl1.StyleController = this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 6;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1926, 868);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup3;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(1906, 848);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup2});
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(1880, 781);
            this.layoutControlGroup3.Text = "Drawings List";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(1880, 781);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.splitterItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1880, 781);
            this.layoutControlGroup2.Text = "Table of Contents Settings";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.propertyDescriptionControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 667);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1880, 114);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pg;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1880, 647);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 647);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(1880, 20);
            // 
            // bbiScan
            // 
            this.bbiScan.Caption = "Scan";
            this.bbiScan.Hint = "Scan for Drawings";
            this.bbiScan.Id = 0;
            this.bbiScan.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiScan.ImageOptions.Image = global::PelsaLin.Properties.Resources._019_blueprint;
            this.bbiScan.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiScan.ImageOptions.LargeImage")));
            this.bbiScan.Name = "bbiScan";
            toolTipItem1.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem1.Text = "<b>Scan for drawings</b>";
            toolTipItem2.Text = "Scans the project drawings database for drawings to add to the ToC";
            toolTipItem3.Text = "Use the Show Layouts setting to scan for layouts in the drawings";
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipItem2);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipItem3);
            this.bbiScan.SuperTip = superToolTip1;
            this.bbiScan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiScan_ItemClick);
            // 
            // bbiOpen
            // 
            this.bbiOpen.Caption = "Open";
            this.bbiOpen.Hint = "Open ToC File";
            this.bbiOpen.Id = 1;
            this.bbiOpen.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiOpen.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiOpen.ImageOptions.Image")));
            this.bbiOpen.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiOpen.ImageOptions.LargeImage")));
            this.bbiOpen.Name = "bbiOpen";
            toolTipItem4.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem4.Text = "<b>Open</b>";
            toolTipItem5.Text = "Open an existing ToC file";
            superToolTip2.Items.Add(toolTipItem4);
            superToolTip2.Items.Add(toolTipItem5);
            this.bbiOpen.SuperTip = superToolTip2;
            this.bbiOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiOpen_ItemClick);
            // 
            // bbiSave
            // 
            this.bbiSave.Caption = "Save";
            this.bbiSave.Hint = "Save ToC File";
            this.bbiSave.Id = 2;
            this.bbiSave.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiSave.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiSave.ImageOptions.SvgImage")));
            this.bbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.bbiSave.Name = "bbiSave";
            toolTipItem6.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem6.Text = "Save<b></b>";
            toolTipItem7.Text = "Saves the current grid and settings to a ToC file for reuse later.";
            toolTipItem8.Text = "All setting and date are saved. If the drawing set for the project changes after " +
    "this you will need to rescan.";
            superToolTip3.Items.Add(toolTipItem6);
            superToolTip3.Items.Add(toolTipItem7);
            superToolTip3.Items.Add(toolTipSeparatorItem2);
            superToolTip3.Items.Add(toolTipItem8);
            this.bbiSave.SuperTip = superToolTip3;
            this.bbiSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSave_ItemClick);
            // 
            // bbiClear
            // 
            this.bbiClear.Caption = "Clear";
            this.bbiClear.Hint = "Remove All";
            this.bbiClear.Id = 10;
            this.bbiClear.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiClear.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiClear.ImageOptions.Image")));
            this.bbiClear.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiClear.ImageOptions.LargeImage")));
            this.bbiClear.Name = "bbiClear";
            toolTipItem9.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem9.Text = "<b>Clear</b>";
            toolTipItem10.Text = "Clear the grid of all data.";
            toolTipItem11.Text = "This function does not reset the Settings";
            superToolTip4.Items.Add(toolTipItem9);
            superToolTip4.Items.Add(toolTipItem10);
            superToolTip4.Items.Add(toolTipSeparatorItem3);
            superToolTip4.Items.Add(toolTipItem11);
            this.bbiClear.SuperTip = superToolTip4;
            this.bbiClear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiClear_ItemClick);
            // 
            // bbiMoveUp
            // 
            this.bbiMoveUp.Caption = "Move Up";
            this.bbiMoveUp.Id = 3;
            this.bbiMoveUp.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiMoveUp.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiMoveUp.ImageOptions.SvgImage")));
            this.bbiMoveUp.Name = "bbiMoveUp";
            toolTipItem12.Text = "Move Up";
            toolTipItem13.Text = "Moves the selected row up one row in the grid";
            superToolTip5.Items.Add(toolTipItem12);
            superToolTip5.Items.Add(toolTipItem13);
            this.bbiMoveUp.SuperTip = superToolTip5;
            this.bbiMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMoveUp_ItemClick);
            // 
            // bbiMoveDn
            // 
            this.bbiMoveDn.Caption = "Move Down";
            this.bbiMoveDn.Id = 4;
            this.bbiMoveDn.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiMoveDn.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bbiMoveDn.ImageOptions.SvgImage")));
            this.bbiMoveDn.Name = "bbiMoveDn";
            toolTipItem14.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem14.Text = "<b>Move Down</b>";
            toolTipItem15.Text = "Moves the selected row down one row in the grid";
            superToolTip6.Items.Add(toolTipItem14);
            superToolTip6.Items.Add(toolTipItem15);
            this.bbiMoveDn.SuperTip = superToolTip6;
            this.bbiMoveDn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiMoveDn_ItemClick);
            // 
            // bbiCopyDown
            // 
            this.bbiCopyDown.Caption = "Copy Down";
            this.bbiCopyDown.Id = 8;
            this.bbiCopyDown.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiCopyDown.ImageOptions.Image = global::PelsaLin.Properties.Resources.CopyDown16;
            this.bbiCopyDown.ImageOptions.LargeImage = global::PelsaLin.Properties.Resources.CopyDown32;
            this.bbiCopyDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
            this.bbiCopyDown.Name = "bbiCopyDown";
            toolTipItem16.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem16.Text = "<b>Copy Select Down</b>";
            toolTipItem17.Text = "Copies the top row data down to fill the selection";
            superToolTip7.Items.Add(toolTipItem16);
            superToolTip7.Items.Add(toolTipItem17);
            this.bbiCopyDown.SuperTip = superToolTip7;
            this.bbiCopyDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCopyDown_ItemClick);
            // 
            // bbiIncrementDn
            // 
            this.bbiIncrementDn.Caption = "Increment Down";
            this.bbiIncrementDn.Id = 9;
            this.bbiIncrementDn.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiIncrementDn.ImageOptions.Image = global::PelsaLin.Properties.Resources.increment32;
            this.bbiIncrementDn.ImageOptions.LargeImage = global::PelsaLin.Properties.Resources.increment32;
            this.bbiIncrementDn.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I));
            this.bbiIncrementDn.Name = "bbiIncrementDn";
            toolTipItem18.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem18.Text = "<b>Increment Selection Down</b>";
            toolTipItem19.Text = "Increments (appends a numeric sequence) the top row down into the current select" +
    "ion";
            superToolTip8.Items.Add(toolTipItem18);
            superToolTip8.Items.Add(toolTipItem19);
            this.bbiIncrementDn.SuperTip = superToolTip8;
            this.bbiIncrementDn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiIncrementDn_ItemClick);
            // 
            // bbiSelectAll
            // 
            this.bbiSelectAll.Caption = "Select All";
            this.bbiSelectAll.Id = 5;
            this.bbiSelectAll.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiSelectAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiSelectAll.ImageOptions.Image")));
            this.bbiSelectAll.ImageOptions.LargeImage = global::PelsaLin.Properties.Resources._017_check_mark_1;
            this.bbiSelectAll.Name = "bbiSelectAll";
            toolTipItem20.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem20.Text = "<b>Select All</b>";
            toolTipItem21.Text = "Selects all records for inclusion in the generated ToC";
            superToolTip9.Items.Add(toolTipItem20);
            superToolTip9.Items.Add(toolTipItem21);
            this.bbiSelectAll.SuperTip = superToolTip9;
            this.bbiSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiSelectAll_ItemClick);
            // 
            // bbiDeselectAll
            // 
            this.bbiDeselectAll.Caption = " Clear All Selections";
            this.bbiDeselectAll.Id = 6;
            this.bbiDeselectAll.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiDeselectAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiDeselectAll.ImageOptions.Image")));
            this.bbiDeselectAll.ImageOptions.LargeImage = global::PelsaLin.Properties.Resources._016_check_mark;
            this.bbiDeselectAll.Name = "bbiDeselectAll";
            toolTipItem22.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem22.Text = "<b>Clear All Selections</b>";
            toolTipItem23.Text = "Unselects all rows";
            superToolTip10.Items.Add(toolTipItem22);
            superToolTip10.Items.Add(toolTipItem23);
            this.bbiDeselectAll.SuperTip = superToolTip10;
            this.bbiDeselectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDeselectAll_ItemClick);
            // 
            // bbiDoIt
            // 
            this.bbiDoIt.Caption = "Do It";
            this.bbiDoIt.Id = 7;
            this.bbiDoIt.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiDoIt.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bbiDoIt.ImageOptions.Image")));
            this.bbiDoIt.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bbiDoIt.ImageOptions.LargeImage")));
            this.bbiDoIt.Name = "bbiDoIt";
            toolTipItem24.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem24.Text = "<b>Generate ToC</b>";
            toolTipItem25.Text = "Generates the Table of Contents in the active drawing at the Insertion Point spe" +
    "cified in the Settings tab";
            superToolTip11.Items.Add(toolTipItem24);
            superToolTip11.Items.Add(toolTipItem25);
            this.bbiDoIt.SuperTip = superToolTip11;
            this.bbiDoIt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDoIt_ItemClick);
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemVIZSizePointEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemButtonEdit1});
            // 
            // repositoryItemVIZSizePointEdit1
            // 
            this.repositoryItemVIZSizePointEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemVIZSizePointEdit1.Name = "repositoryItemVIZSizePointEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.bbiScan,
            this.bbiOpen,
            this.bbiSave,
            this.bbiMoveUp,
            this.bbiMoveDn,
            this.bbiSelectAll,
            this.bbiDeselectAll,
            this.bbiDoIt,
            this.bbiCopyDown,
            this.bbiIncrementDn,
            this.bbiClear,
            this.bsiScan,
            this.bbiScanLayouts,
            this.barButtonItem1});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 6;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1926, 308);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // bsiScan
            // 
            this.bsiScan.Caption = "Scan";
            this.bsiScan.Id = 2;
            this.bsiScan.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bsiScan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bsiScan.ImageOptions.Image")));
            this.bsiScan.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bsiScan.ImageOptions.LargeImage")));
            this.bsiScan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiScan),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiScanLayouts)});
            this.bsiScan.Name = "bsiScan";
            // 
            // bbiScanLayouts
            // 
            this.bbiScanLayouts.Caption = "Scan Layouts";
            this.bbiScanLayouts.Id = 3;
            this.bbiScanLayouts.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.bbiScanLayouts.ImageOptions.Image = global::PelsaLin.Properties.Resources._020_design;
            this.bbiScanLayouts.Name = "bbiScanLayouts";
            toolTipItem26.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            toolTipItem26.Text = "<b>Scan Layouts</b>";
            toolTipItem27.Text = "Scans all project drawings for included layouts";
            toolTipItem28.Text = "Use this if you have multiple pages in one drawing";
            superToolTip12.Items.Add(toolTipItem26);
            superToolTip12.Items.Add(toolTipItem27);
            superToolTip12.Items.Add(toolTipSeparatorItem4);
            superToolTip12.Items.Add(toolTipItem28);
            this.bbiScanLayouts.SuperTip = superToolTip12;
            this.bbiScanLayouts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiScanLayouts_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Preview";
            this.barButtonItem1.Id = 5;
            this.barButtonItem1.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.barButtonItem1.ImageOptions.Image = global::PelsaLin.Properties.Resources._022_focus;
            this.barButtonItem1.ImageOptions.LargeImage = global::PelsaLin.Properties.Resources._022_focus;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Main Menu";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.bsiScan);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbiOpen, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbiSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.bbiClear);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "File";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.bbiMoveUp);
            this.ribbonPageGroup2.ItemLinks.Add(this.bbiMoveDn);
            this.ribbonPageGroup2.ItemLinks.Add(this.bbiCopyDown, true);
            this.ribbonPageGroup2.ItemLinks.Add(this.bbiIncrementDn);
            this.ribbonPageGroup2.ItemLinks.Add(this.bbiSelectAll, true);
            this.ribbonPageGroup2.ItemLinks.Add(this.bbiDeselectAll);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Grid";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup3.ItemLinks.Add(this.bbiDoIt, true);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Generate";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 1176);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1926, 44);
            // 
            // timerdirty
            // 
            this.timerdirty.Enabled = true;
            this.timerdirty.Interval = 1500;
            this.timerdirty.Tick += new System.EventHandler(this.timerdirty_Tick);
            // 
            // frmToC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1926, 1220);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "frmToC";
            this.Ribbon = this.ribbonControl1;
            this.StatusBar = this.ribbonStatusBar1;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmToC_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmToC_FormClosed);
            this.Load += new System.EventHandler(this.frmToC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toCItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemVIZSizePointEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
