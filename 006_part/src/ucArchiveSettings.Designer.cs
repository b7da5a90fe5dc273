namespace AldaVio.Archiver1
{
    partial class ucArchiveSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblArchivePath = new System.Windows.Forms.Label();
            this.txtArchivePath = new DevExpress.XtraEditors.TextEdit();
            this.lblArchiveNameFormatString = new System.Windows.Forms.Label();
            this.txtArchiveNameFormatString = new DevExpress.XtraEditors.TextEdit();
            this.ceShowNewProjectRevision = new DevExpress.XtraEditors.CheckEdit();
            this.ceAlwaysAskName = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblArchivePath
            // 
            this.lblArchivePath.AutoSize = true;
            this.lblArchivePath.Location = new System.Drawing.Point(12, 15);
            this.lblArchivePath.Name = "lblArchivePath";
            this.lblArchivePath.Text = "Archive Path ({0} = project folder)";
            // 
            // txtArchivePath
            // 
            this.txtArchivePath.Location = new System.Drawing.Point(12, 34);
            this.txtArchivePath.Name = "txtArchivePath";
            this.txtArchivePath.Size = new System.Drawing.Size(400, 20);
            this.txtArchivePath.TabIndex = 0;
            // 
            // lblArchiveNameFormatString
            // 
            this.lblArchiveNameFormatString.AutoSize = true;
            this.lblArchiveNameFormatString.Location = new System.Drawing.Point(12, 66);
            this.lblArchiveNameFormatString.Name = "lblArchiveNameFormatString";
            this.lblArchiveNameFormatString.Text = "Archive Name ({0} = project, {1} = date, {2} = time)";
            // 
            // txtArchiveNameFormatString
            // 
            this.txtArchiveNameFormatString.Location = new System.Drawing.Point(12, 85);
            this.txtArchiveNameFormatString.Name = "txtArchiveNameFormatString";
            this.txtArchiveNameFormatString.Size = new System.Drawing.Size(400, 20);
            this.txtArchiveNameFormatString.TabIndex = 1;
            // 
            // ceShowNewProjectRevision
            // 
            this.ceShowNewProjectRevision.AutoSize = true;
            this.ceShowNewProjectRevision.Location = new System.Drawing.Point(12, 120);
            this.ceShowNewProjectRevision.Name = "ceShowNewProjectRevision";
            this.ceShowNewProjectRevision.TabIndex = 2;
            this.ceShowNewProjectRevision.Text = "Show the New Project Revision dialog";
            // 
            // ceAlwaysAskName
            // 
            this.ceAlwaysAskName.AutoSize = true;
            this.ceAlwaysAskName.Location = new System.Drawing.Point(12, 146);
            this.ceAlwaysAskName.Name = "ceAlwaysAskName";
            this.ceAlwaysAskName.TabIndex = 3;
            this.ceAlwaysAskName.Text = "Always ask the name of the new archive";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(337, 180);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // ucArchiveSettings
            // 
            this.Controls.Add(this.lblArchivePath);
            this.Controls.Add(this.txtArchivePath);
            this.Controls.Add(this.lblArchiveNameFormatString);
            this.Controls.Add(this.txtArchiveNameFormatString);
            this.Controls.Add(this.ceShowNewProjectRevision);
            this.Controls.Add(this.ceAlwaysAskName);
            this.Controls.Add(this.btnSave);
            this.Name = "ucArchiveSettings";
            this.Size = new System.Drawing.Size(430, 220);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblArchivePath;
        internal DevExpress.XtraEditors.TextEdit txtArchivePath;
        private System.Windows.Forms.Label lblArchiveNameFormatString;
        internal DevExpress.XtraEditors.TextEdit txtArchiveNameFormatString;
        internal DevExpress.XtraEditors.CheckEdit ceShowNewProjectRevision;
        internal DevExpress.XtraEditors.CheckEdit ceAlwaysAskName;
        internal DevExpress.XtraEditors.SimpleButton btnSave;
    }
}
