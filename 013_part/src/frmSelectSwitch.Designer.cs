namespace Favorites
{
    partial class frmSelectSwitch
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
            this.ceGlobal = new DevExpress.XtraEditors.CheckEdit();
            this.beGlobal = new DevExpress.XtraEditors.ButtonEdit();
            this.ceUser = new DevExpress.XtraEditors.CheckEdit();
            this.beUser = new DevExpress.XtraEditors.ButtonEdit();
            this.ceProject = new DevExpress.XtraEditors.CheckEdit();
            this.beProject = new DevExpress.XtraEditors.ButtonEdit();
            this.ceSel = new DevExpress.XtraEditors.CheckEdit();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.ceStripProjectData = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // ceGlobal
            // 
            this.ceGlobal.Location = new System.Drawing.Point(12, 12);
            this.ceGlobal.Name = "ceGlobal";
            this.ceGlobal.Size = new System.Drawing.Size(110, 22);
            this.ceGlobal.TabIndex = 0;
            this.ceGlobal.Text = "Global";
            // 
            // beGlobal
            // 
            this.beGlobal.Location = new System.Drawing.Point(128, 12);
            this.beGlobal.Name = "beGlobal";
            this.beGlobal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beGlobal.Size = new System.Drawing.Size(380, 22);
            this.beGlobal.TabIndex = 1;
            this.beGlobal.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFolder_ButtonClick);
            // 
            // ceUser
            // 
            this.ceUser.Checked = true;
            this.ceUser.Location = new System.Drawing.Point(12, 42);
            this.ceUser.Name = "ceUser";
            this.ceUser.Size = new System.Drawing.Size(110, 22);
            this.ceUser.TabIndex = 2;
            this.ceUser.Text = "User";
            // 
            // beUser
            // 
            this.beUser.Location = new System.Drawing.Point(128, 42);
            this.beUser.Name = "beUser";
            this.beUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beUser.Size = new System.Drawing.Size(380, 22);
            this.beUser.TabIndex = 3;
            this.beUser.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFolder_ButtonClick);
            // 
            // ceProject
            // 
            this.ceProject.Location = new System.Drawing.Point(12, 72);
            this.ceProject.Name = "ceProject";
            this.ceProject.Size = new System.Drawing.Size(110, 22);
            this.ceProject.TabIndex = 4;
            this.ceProject.Text = "Project";
            // 
            // beProject
            // 
            this.beProject.Location = new System.Drawing.Point(128, 72);
            this.beProject.Name = "beProject";
            this.beProject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beProject.Size = new System.Drawing.Size(380, 22);
            this.beProject.TabIndex = 5;
            this.beProject.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beFolder_ButtonClick);
            // 
            // ceSel
            // 
            this.ceSel.Location = new System.Drawing.Point(12, 112);
            this.ceSel.Name = "ceSel";
            this.ceSel.Size = new System.Drawing.Size(300, 22);
            this.ceSel.TabIndex = 6;
            this.ceSel.Text = "Save the whole selection as one favorite named:";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(318, 112);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(190, 22);
            this.txtFileName.TabIndex = 7;
            // 
            // ceStripProjectData
            // 
            this.ceStripProjectData.Checked = true;
            this.ceStripProjectData.Location = new System.Drawing.Point(30, 142);
            this.ceStripProjectData.Name = "ceStripProjectData";
            this.ceStripProjectData.Size = new System.Drawing.Size(300, 22);
            this.ceStripProjectData.TabIndex = 8;
            this.ceStripProjectData.Text = "Strip the project data";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(352, 180);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(433, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // frmSelectSwitch
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 218);
            this.Controls.Add(this.ceGlobal);
            this.Controls.Add(this.beGlobal);
            this.Controls.Add(this.ceUser);
            this.Controls.Add(this.beUser);
            this.Controls.Add(this.ceProject);
            this.Controls.Add(this.beProject);
            this.Controls.Add(this.ceSel);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.ceStripProjectData);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectSwitch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add to Favorites";
            this.ResumeLayout(false);
        }

        #endregion

        public DevExpress.XtraEditors.CheckEdit ceGlobal;
        public DevExpress.XtraEditors.ButtonEdit beGlobal;
        public DevExpress.XtraEditors.CheckEdit ceUser;
        public DevExpress.XtraEditors.ButtonEdit beUser;
        public DevExpress.XtraEditors.CheckEdit ceProject;
        public DevExpress.XtraEditors.ButtonEdit beProject;
        public DevExpress.XtraEditors.CheckEdit ceSel;
        public DevExpress.XtraEditors.TextEdit txtFileName;
        public DevExpress.XtraEditors.CheckEdit ceStripProjectData;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
