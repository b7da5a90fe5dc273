namespace AldaVio.TitleBlockManager.Plugin
{
    partial class frmTitleBlockManager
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

        private void InitializeComponent()
        {
            this.lblInserts = new System.Windows.Forms.Label();
            this.lbInserts = new System.Windows.Forms.ListBox();
            this.lblAttributes = new System.Windows.Forms.Label();
            this.lbAttributes = new System.Windows.Forms.ListBox();
            this.pgAttribute = new System.Windows.Forms.PropertyGrid();
            this.btnPick = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdateAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblInserts
            // 
            this.lblInserts.AutoSize = true;
            this.lblInserts.Location = new System.Drawing.Point(12, 9);
            this.lblInserts.Name = "lblInserts";
            this.lblInserts.Text = "Page Borders (inserts)";
            // 
            // lbInserts
            // 
            this.lbInserts.IntegralHeight = false;
            this.lbInserts.Location = new System.Drawing.Point(12, 28);
            this.lbInserts.Name = "lbInserts";
            this.lbInserts.Size = new System.Drawing.Size(180, 300);
            this.lbInserts.TabIndex = 0;
            this.lbInserts.SelectedIndexChanged += new System.EventHandler(this.lbInserts_SelectedIndexChanged);
            // 
            // lblAttributes
            // 
            this.lblAttributes.AutoSize = true;
            this.lblAttributes.Location = new System.Drawing.Point(204, 9);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Text = "Attributes";
            // 
            // lbAttributes
            // 
            this.lbAttributes.DisplayMember = "TagString";
            this.lbAttributes.IntegralHeight = false;
            this.lbAttributes.Location = new System.Drawing.Point(204, 28);
            this.lbAttributes.Name = "lbAttributes";
            this.lbAttributes.Size = new System.Drawing.Size(160, 300);
            this.lbAttributes.TabIndex = 1;
            this.lbAttributes.SelectedIndexChanged += new System.EventHandler(this.lbAttributes_SelectedIndexChanged);
            // 
            // pgAttribute
            // 
            this.pgAttribute.HelpVisible = false;
            this.pgAttribute.Location = new System.Drawing.Point(376, 28);
            this.pgAttribute.Name = "pgAttribute";
            this.pgAttribute.Size = new System.Drawing.Size(300, 300);
            this.pgAttribute.TabIndex = 2;
            this.pgAttribute.ToolbarVisible = false;
            // 
            // btnPick
            // 
            this.btnPick.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnPick.Location = new System.Drawing.Point(12, 340);
            this.btnPick.Name = "btnPick";
            this.btnPick.Size = new System.Drawing.Size(120, 23);
            this.btnPick.TabIndex = 3;
            this.btnPick.Text = "Pick Page Border";
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(138, 340);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnUpdateAll
            // 
            this.btnUpdateAll.Location = new System.Drawing.Point(219, 340);
            this.btnUpdateAll.Name = "btnUpdateAll";
            this.btnUpdateAll.Size = new System.Drawing.Size(130, 23);
            this.btnUpdateAll.TabIndex = 5;
            this.btnUpdateAll.Text = "Update All Drawings";
            this.btnUpdateAll.Click += new System.EventHandler(this.btnUpdateAll_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(520, 340);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(601, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // frmTitleBlockManager
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(688, 375);
            this.Controls.Add(this.lblInserts);
            this.Controls.Add(this.lbInserts);
            this.Controls.Add(this.lblAttributes);
            this.Controls.Add(this.lbAttributes);
            this.Controls.Add(this.pgAttribute);
            this.Controls.Add(this.btnPick);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnUpdateAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTitleBlockManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Title Block Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTitleBlockManager_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInserts;
        internal System.Windows.Forms.ListBox lbInserts;
        private System.Windows.Forms.Label lblAttributes;
        internal System.Windows.Forms.ListBox lbAttributes;
        internal System.Windows.Forms.PropertyGrid pgAttribute;
        internal DevExpress.XtraEditors.SimpleButton btnPick;
        internal DevExpress.XtraEditors.SimpleButton btnRemove;
        internal DevExpress.XtraEditors.SimpleButton btnUpdateAll;
        internal DevExpress.XtraEditors.SimpleButton btnOK;
        internal DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
