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
            this.SuspendLayout();
            // 
            // tvFavorites
            // 
            this.tvFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFavorites.Name = "tvFavorites";
            this.tvFavorites.ShowNodeToolTips = true;
            this.tvFavorites.TabIndex = 0;
            // 
            // ucFavorites
            // 
            this.Controls.Add(this.tvFavorites);
            this.Name = "ucFavorites";
            this.Size = new System.Drawing.Size(250, 400);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TreeView tvFavorites;
    }
}
