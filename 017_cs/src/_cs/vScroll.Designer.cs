namespace wcControls
{
    partial class vScroll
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.vScrollBar1 = new DevExpress.XtraEditors.VScrollBar();
            this.sbPlus = new DevExpress.XtraEditors.SimpleButton();
            this.sbMinus = new DevExpress.XtraEditors.SimpleButton();
            this.sb1 = new DevExpress.XtraEditors.SimpleButton();
            this.sb2 = new DevExpress.XtraEditors.SimpleButton();
            this.sb3 = new DevExpress.XtraEditors.SimpleButton();
            this.sb4 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // sbPlus
            // 
            this.sbPlus.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbPlus.Location = new System.Drawing.Point(0, 0);
            this.sbPlus.Name = "sbPlus";
            this.sbPlus.Size = new System.Drawing.Size(29, 24);
            this.sbPlus.TabIndex = 0;
            this.sbPlus.Text = "+";
            this.toolTip1.SetToolTip(this.sbPlus, "Zoom In");
            // 
            // sbMinus
            // 
            this.sbMinus.Dock = System.Windows.Forms.DockStyle.Top;
            this.sbMinus.Location = new System.Drawing.Point(0, 24);
            this.sbMinus.Name = "sbMinus";
            this.sbMinus.Size = new System.Drawing.Size(29, 24);
            this.sbMinus.TabIndex = 1;
            this.sbMinus.Text = "-";
            this.toolTip1.SetToolTip(this.sbMinus, "Zoom Out");
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vScrollBar1.Location = new System.Drawing.Point(0, 48);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(29, 187);
            this.vScrollBar1.TabIndex = 2;
            // 
            // sb1
            // 
            this.sb1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sb1.Location = new System.Drawing.Point(0, 235);
            this.sb1.Name = "sb1";
            this.sb1.Size = new System.Drawing.Size(29, 24);
            this.sb1.TabIndex = 3;
            this.sb1.Text = "P";
            this.toolTip1.SetToolTip(this.sb1, "Pan");
            // 
            // sb2
            // 
            this.sb2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sb2.Location = new System.Drawing.Point(0, 259);
            this.sb2.Name = "sb2";
            this.sb2.Size = new System.Drawing.Size(29, 24);
            this.sb2.TabIndex = 4;
            this.sb2.Text = "M";
            this.toolTip1.SetToolTip(this.sb2, "Magnifier");
            // 
            // sb3
            // 
            this.sb3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sb3.Location = new System.Drawing.Point(0, 283);
            this.sb3.Name = "sb3";
            this.sb3.Size = new System.Drawing.Size(29, 24);
            this.sb3.TabIndex = 5;
            this.sb3.Text = "R";
            this.toolTip1.SetToolTip(this.sb3, "Show/Hide Ruler");
            // 
            // sb4
            // 
            this.sb4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sb4.Location = new System.Drawing.Point(0, 307);
            this.sb4.Name = "sb4";
            this.sb4.Size = new System.Drawing.Size(29, 24);
            this.sb4.TabIndex = 6;
            this.sb4.Text = "E";
            this.toolTip1.SetToolTip(this.sb4, "Zoom Extents");
            // 
            // vScroll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.sbMinus);
            this.Controls.Add(this.sbPlus);
            this.Controls.Add(this.sb1);
            this.Controls.Add(this.sb2);
            this.Controls.Add(this.sb3);
            this.Controls.Add(this.sb4);
            this.Name = "vScroll";
            this.Size = new System.Drawing.Size(29, 331);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        public DevExpress.XtraEditors.VScrollBar vScrollBar1;
        public DevExpress.XtraEditors.SimpleButton sbPlus;
        public DevExpress.XtraEditors.SimpleButton sbMinus;
        public DevExpress.XtraEditors.SimpleButton sb1;
        public DevExpress.XtraEditors.SimpleButton sb2;
        public DevExpress.XtraEditors.SimpleButton sb3;
        public DevExpress.XtraEditors.SimpleButton sb4;
    }
}
