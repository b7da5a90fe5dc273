namespace AldaVio.BlockFixer
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
            this.ceBulk = new DevExpress.XtraEditors.CheckEdit();
            this.ceDontScale = new DevExpress.XtraEditors.CheckEdit();
            this.ceMtoI = new DevExpress.XtraEditors.CheckEdit();
            this.ceItoM = new DevExpress.XtraEditors.CheckEdit();
            this.ceMMtoCM = new DevExpress.XtraEditors.CheckEdit();
            this.ceItoCM = new DevExpress.XtraEditors.CheckEdit();
            this.ceCMtoI = new DevExpress.XtraEditors.CheckEdit();
            this.ceDontMove = new DevExpress.XtraEditors.CheckEdit();
            this.ceLL = new DevExpress.XtraEditors.CheckEdit();
            this.ceShowBoundingBox = new DevExpress.XtraEditors.CheckEdit();
            this.ceAddWCAtts = new DevExpress.XtraEditors.CheckEdit();
            this.ceDontCopy = new DevExpress.XtraEditors.CheckEdit();
            this.ceCopyEls = new DevExpress.XtraEditors.CheckEdit();
            this.bePath = new DevExpress.XtraEditors.ButtonEdit();
            this.beFile = new DevExpress.XtraEditors.ButtonEdit();
            this.txtFolder = new DevExpress.XtraEditors.TextEdit();
            this.txtPrepend = new DevExpress.XtraEditors.TextEdit();
            this.txtDescriptorLocations = new DevExpress.XtraEditors.TextEdit();
            this.colorEditBB = new DevExpress.XtraEditors.ColorEdit();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.lblFolder = new System.Windows.Forms.Label();
            this.lblPrepend = new System.Windows.Forms.Label();
            this.lblDescriptors = new System.Windows.Forms.Label();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ceBulk
            // 
            this.ceBulk.Location = new System.Drawing.Point(12, 12);
            this.ceBulk.Name = "ceBulk";
            this.ceBulk.Properties.Caption = "Convert every drawing in a folder";
            this.ceBulk.Size = new System.Drawing.Size(300, 19);
            this.ceBulk.TabIndex = 0;
            this.ceBulk.CheckedChanged += new System.EventHandler(this.ceBulk_CheckedChanged);
            // 
            // ceDontScale
            // 
            this.ceDontScale.Location = new System.Drawing.Point(12, 100);
            this.ceDontScale.Name = "ceDontScale";
            this.ceDontScale.Properties.Caption = "Don't scale";
            this.ceDontScale.Checked = true;
            this.ceDontScale.Size = new System.Drawing.Size(150, 19);
            this.ceDontScale.TabIndex = 1;
            this.ceDontScale.CheckedChanged += new System.EventHandler(this.ceScale_CheckedChanged);
            // 
            // ceMtoI
            // 
            this.ceMtoI.Location = new System.Drawing.Point(12, 124);
            this.ceMtoI.Name = "ceMtoI";
            this.ceMtoI.Properties.Caption = "mm to inch";
            this.ceMtoI.Size = new System.Drawing.Size(150, 19);
            this.ceMtoI.TabIndex = 2;
            this.ceMtoI.CheckedChanged += new System.EventHandler(this.ceScale_CheckedChanged);
            // 
            // ceItoM
            // 
            this.ceItoM.Location = new System.Drawing.Point(12, 148);
            this.ceItoM.Name = "ceItoM";
            this.ceItoM.Properties.Caption = "inch to mm";
            this.ceItoM.Size = new System.Drawing.Size(150, 19);
            this.ceItoM.TabIndex = 3;
            this.ceItoM.CheckedChanged += new System.EventHandler(this.ceScale_CheckedChanged);
            // 
            // ceMMtoCM
            // 
            this.ceMMtoCM.Location = new System.Drawing.Point(12, 172);
            this.ceMMtoCM.Name = "ceMMtoCM";
            this.ceMMtoCM.Properties.Caption = "mm to cm";
            this.ceMMtoCM.Size = new System.Drawing.Size(150, 19);
            this.ceMMtoCM.TabIndex = 4;
            this.ceMMtoCM.CheckedChanged += new System.EventHandler(this.ceScale_CheckedChanged);
            // 
            // ceItoCM
            // 
            this.ceItoCM.Location = new System.Drawing.Point(12, 196);
            this.ceItoCM.Name = "ceItoCM";
            this.ceItoCM.Properties.Caption = "inch to cm";
            this.ceItoCM.Size = new System.Drawing.Size(150, 19);
            this.ceItoCM.TabIndex = 5;
            this.ceItoCM.CheckedChanged += new System.EventHandler(this.ceScale_CheckedChanged);
            // 
            // ceCMtoI
            // 
            this.ceCMtoI.Location = new System.Drawing.Point(12, 220);
            this.ceCMtoI.Name = "ceCMtoI";
            this.ceCMtoI.Properties.Caption = "cm to inch";
            this.ceCMtoI.Size = new System.Drawing.Size(150, 19);
            this.ceCMtoI.TabIndex = 6;
            this.ceCMtoI.CheckedChanged += new System.EventHandler(this.ceScale_CheckedChanged);
            // 
            // ceDontMove
            // 
            this.ceDontMove.Location = new System.Drawing.Point(180, 100);
            this.ceDontMove.Name = "ceDontMove";
            this.ceDontMove.Properties.Caption = "Don't move";
            this.ceDontMove.Size = new System.Drawing.Size(230, 19);
            this.ceDontMove.TabIndex = 7;
            this.ceDontMove.CheckedChanged += new System.EventHandler(this.ceMove_CheckedChanged);
            // 
            // ceLL
            // 
            this.ceLL.Location = new System.Drawing.Point(180, 124);
            this.ceLL.Name = "ceLL";
            this.ceLL.Properties.Caption = "Lower left to 0,0 (else centre)";
            this.ceLL.Checked = true;
            this.ceLL.Size = new System.Drawing.Size(230, 19);
            this.ceLL.TabIndex = 8;
            this.ceLL.CheckedChanged += new System.EventHandler(this.ceMove_CheckedChanged);
            // 
            // ceShowBoundingBox
            // 
            this.ceShowBoundingBox.Location = new System.Drawing.Point(180, 160);
            this.ceShowBoundingBox.Name = "ceShowBoundingBox";
            this.ceShowBoundingBox.Properties.Caption = "Draw a bounding box";
            this.ceShowBoundingBox.Size = new System.Drawing.Size(150, 19);
            this.ceShowBoundingBox.TabIndex = 9;
            // 
            // ceAddWCAtts
            // 
            this.ceAddWCAtts.Location = new System.Drawing.Point(180, 196);
            this.ceAddWCAtts.Name = "ceAddWCAtts";
            this.ceAddWCAtts.Properties.Caption = "Add the AldaVio attributes";
            this.ceAddWCAtts.Checked = true;
            this.ceAddWCAtts.Size = new System.Drawing.Size(230, 19);
            this.ceAddWCAtts.TabIndex = 10;
            // 
            // ceDontCopy
            // 
            this.ceDontCopy.Location = new System.Drawing.Point(12, 256);
            this.ceDontCopy.Name = "ceDontCopy";
            this.ceDontCopy.Properties.Caption = "Don't copy";
            this.ceDontCopy.Checked = true;
            this.ceDontCopy.Size = new System.Drawing.Size(150, 19);
            this.ceDontCopy.TabIndex = 11;
            this.ceDontCopy.CheckedChanged += new System.EventHandler(this.ceCopy_CheckedChanged);
            // 
            // ceCopyEls
            // 
            this.ceCopyEls.Location = new System.Drawing.Point(180, 256);
            this.ceCopyEls.Name = "ceCopyEls";
            this.ceCopyEls.Properties.Caption = "Copy to 2D_Elevations (else Shape Files)";
            this.ceCopyEls.Size = new System.Drawing.Size(260, 19);
            this.ceCopyEls.TabIndex = 12;
            this.ceCopyEls.CheckedChanged += new System.EventHandler(this.ceCopy_CheckedChanged);
            // 
            // bePath
            // 
            this.bePath.Location = new System.Drawing.Point(90, 36);
            this.bePath.Name = "bePath";
            this.bePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePath.Enabled = false;
            this.bePath.Size = new System.Drawing.Size(350, 20);
            this.bePath.TabIndex = 13;
            this.bePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bePath_ButtonClick);
            // 
            // beFile
            // 
            this.beFile.Location = new System.Drawing.Point(90, 64);
            this.beFile.Name = "beFile";
            this.beFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beFile.Size = new System.Drawing.Size(350, 20);
            this.beFile.TabIndex = 14;
            this.beFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFile_ButtonClick);
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(90, 284);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Enabled = false;
            this.txtFolder.Size = new System.Drawing.Size(150, 20);
            this.txtFolder.TabIndex = 15;
            // 
            // txtPrepend
            // 
            this.txtPrepend.Location = new System.Drawing.Point(330, 284);
            this.txtPrepend.Name = "txtPrepend";
            this.txtPrepend.Enabled = false;
            this.txtPrepend.Size = new System.Drawing.Size(110, 20);
            this.txtPrepend.TabIndex = 16;
            // 
            // txtDescriptorLocations
            // 
            this.txtDescriptorLocations.Location = new System.Drawing.Point(12, 340);
            this.txtDescriptorLocations.Name = "txtDescriptorLocations";
            this.txtDescriptorLocations.Text = "SYSNAME:12|LOCATION:13|MANUFACTURER:-1|EQUIPMENTNAME:-1|ALIAS:-1|DESCRIPTION:-1|USER1:-1|USER2:-1|USER3:-1|USER4:-1|IPADDRESS:-1|SUBNET:-1|DESCRIPTORHOFFSET:25|DESCRIPTORVOFFSET:30";
            this.txtDescriptorLocations.Size = new System.Drawing.Size(428, 20);
            this.txtDescriptorLocations.TabIndex = 17;
            // 
            // colorEditBB
            // 
            this.colorEditBB.Location = new System.Drawing.Point(340, 158);
            this.colorEditBB.Name = "colorEditBB";
            this.colorEditBB.Size = new System.Drawing.Size(100, 20);
            this.colorEditBB.TabIndex = 18;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 39);
            this.lblPath.Name = "lblPath";
            this.lblPath.Text = "Folder";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(12, 67);
            this.lblFile.Name = "lblFile";
            this.lblFile.Text = "File";
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 287);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Text = "Sub folder";
            // 
            // lblPrepend
            // 
            this.lblPrepend.AutoSize = true;
            this.lblPrepend.Location = new System.Drawing.Point(250, 287);
            this.lblPrepend.Name = "lblPrepend";
            this.lblPrepend.Text = "Prefix";
            // 
            // lblDescriptors
            // 
            this.lblDescriptors.AutoSize = true;
            this.lblDescriptors.Location = new System.Drawing.Point(12, 320);
            this.lblDescriptors.Name = "lblDescriptors";
            this.lblDescriptors.Text = "Descriptor locations";
            // 
            // butOK
            // 
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(284, 376);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 19;
            this.butOK.Text = "OK";
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(365, 376);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 20;
            this.butCancel.Text = "Cancel";
            // 
            // Form1
            // 
            this.AcceptButton = this.butOK;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(452, 411);
            this.Controls.Add(this.ceBulk);
            this.Controls.Add(this.ceDontScale);
            this.Controls.Add(this.ceMtoI);
            this.Controls.Add(this.ceItoM);
            this.Controls.Add(this.ceMMtoCM);
            this.Controls.Add(this.ceItoCM);
            this.Controls.Add(this.ceCMtoI);
            this.Controls.Add(this.ceDontMove);
            this.Controls.Add(this.ceLL);
            this.Controls.Add(this.ceShowBoundingBox);
            this.Controls.Add(this.ceAddWCAtts);
            this.Controls.Add(this.ceDontCopy);
            this.Controls.Add(this.ceCopyEls);
            this.Controls.Add(this.bePath);
            this.Controls.Add(this.beFile);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.txtPrepend);
            this.Controls.Add(this.txtDescriptorLocations);
            this.Controls.Add(this.colorEditBB);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.lblPrepend);
            this.Controls.Add(this.lblDescriptors);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Block Fixer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public DevExpress.XtraEditors.CheckEdit ceBulk;
        public DevExpress.XtraEditors.CheckEdit ceDontScale;
        public DevExpress.XtraEditors.CheckEdit ceMtoI;
        public DevExpress.XtraEditors.CheckEdit ceItoM;
        public DevExpress.XtraEditors.CheckEdit ceMMtoCM;
        public DevExpress.XtraEditors.CheckEdit ceItoCM;
        public DevExpress.XtraEditors.CheckEdit ceCMtoI;
        public DevExpress.XtraEditors.CheckEdit ceDontMove;
        public DevExpress.XtraEditors.CheckEdit ceLL;
        public DevExpress.XtraEditors.CheckEdit ceShowBoundingBox;
        public DevExpress.XtraEditors.CheckEdit ceAddWCAtts;
        public DevExpress.XtraEditors.CheckEdit ceDontCopy;
        public DevExpress.XtraEditors.CheckEdit ceCopyEls;
        public DevExpress.XtraEditors.ButtonEdit bePath;
        public DevExpress.XtraEditors.ButtonEdit beFile;
        public DevExpress.XtraEditors.TextEdit txtFolder;
        public DevExpress.XtraEditors.TextEdit txtPrepend;
        private DevExpress.XtraEditors.TextEdit txtDescriptorLocations;
        public DevExpress.XtraEditors.ColorEdit colorEditBB;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.Label lblPrepend;
        private System.Windows.Forms.Label lblDescriptors;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraEditors.SimpleButton butCancel;
    }
}
