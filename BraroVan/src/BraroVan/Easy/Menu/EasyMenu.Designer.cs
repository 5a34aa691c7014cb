namespace BraroVan.Easy.Menu {
    partial class EasyMenu {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyMenu));
            this.Icons = new System.Windows.Forms.ImageList(this.components);
            this.ButonIcons = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // Icons
            // 
            this.Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Icons.ImageStream")));
            this.Icons.TransparentColor = System.Drawing.Color.Transparent;
            this.Icons.Images.SetKeyName(0, "arrow_down1.png");
            this.Icons.Images.SetKeyName(1, "arrow_right1.png");
            this.Icons.Images.SetKeyName(2, "arrow_right1_b.png");
            // 
            // ButonIcons
            // 
            this.ButonIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButonIcons.ImageStream")));
            this.ButonIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ButonIcons.Images.SetKeyName(0, "arrow_right1_c.png");
            this.ButonIcons.Images.SetKeyName(1, "arrow_right1_d.png");
            // 
            // EasyMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.DoubleBuffered = true;
            this.Name = "EasyMenu";
            this.Size = new System.Drawing.Size(150, 229);
            this.Resize += new System.EventHandler(this.EasyMenu_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList Icons;
        private System.Windows.Forms.ImageList ButonIcons;
    }
}
