namespace BraroVan.ProjectModel.DataForms.DataControls
{
    partial class WeekDayBarControl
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
            this.textBoxEdit = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxEdit
            // 
            this.textBoxEdit.Location = new System.Drawing.Point(28, 40);
            this.textBoxEdit.MaxLength = 5;
            this.textBoxEdit.Name = "textBoxEdit";
            this.textBoxEdit.Size = new System.Drawing.Size(50, 20);
            this.textBoxEdit.TabIndex = 0;
            this.textBoxEdit.Visible = false;
            this.textBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxEdit_KeyDown);
            this.textBoxEdit.Leave += new System.EventHandler(this.textBoxEdit_Leave);
            // 
            // WeekDayBarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxEdit);
            this.DoubleBuffered = true;
            this.Name = "WeekDayBarControl";
            this.Size = new System.Drawing.Size(80, 246);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WeekDayBarControl_Paint);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WeekDayBarControl_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WeekDayBarControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WeekDayBarControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WeekDayBarControl_MouseUp);
            this.Resize += new System.EventHandler(this.WeekDayBarControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxEdit;
    }
}
