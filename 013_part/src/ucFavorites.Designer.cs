namespace Favorites
{
    partial class ucFavorites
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
            this.tvFavorites = new System.Windows.Forms.TreeView();
            this.bbiRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // tvFavorites
            // 
            this.tvFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFavorites.Name = "tvFavorites";
            this.tvFavorites.ShowNodeToolTips = true;
            this.tvFavorites.TabIndex = 0;
            this.tvFavorites.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFavorites_NodeMouseDoubleClick);
            // 
            // bbiRefresh
            // 
            this.bbiRefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.bbiRefresh.Name = "bbiRefresh";
            this.bbiRefresh.TabIndex = 1;
            this.bbiRefresh.Text = "Refresh";
            this.bbiRefresh.Click += new System.EventHandler(this.bbiRefresh_Click);
            // 
            // ucFavorites
            // 
            this.Controls.Add(this.tvFavorites);
            this.Controls.Add(this.bbiRefresh);
            this.Name = "ucFavorites";
            this.Size = new System.Drawing.Size(250, 400);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView tvFavorites;
        private DevExpress.XtraEditors.SimpleButton bbiRefresh;
    }
}
