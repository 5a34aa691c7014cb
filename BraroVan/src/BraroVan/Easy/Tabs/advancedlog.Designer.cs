namespace BraroVan.Easy.Tabs
{
  partial class advancedlog
  {
    private System.ComponentModel.IContainer components = null;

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
      this.sectionTitle = new System.Windows.Forms.Label();
      this.panelWrapper = new System.Windows.Forms.Panel();
      this.logDataAdvanced = new BraroVan.ProjectModel.DataForms.LodDataAdvanced();
      this.panelWrapper.SuspendLayout();
      this.SuspendLayout();
      // 
      // sectionTitle
      // 
      this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.sectionTitle.Location = new System.Drawing.Point(0, 0);
      this.sectionTitle.Name = "sectionTitle";
      this.sectionTitle.Size = new System.Drawing.Size(892, 32);
      this.sectionTitle.TabIndex = 14;
      this.sectionTitle.Text = "Advanced";
      this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panelWrapper
      // 
      this.panelWrapper.AutoScroll = true;
      this.panelWrapper.Controls.Add(this.logDataAdvanced);
      this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelWrapper.Location = new System.Drawing.Point(0, 32);
      this.panelWrapper.Name = "panelWrapper";
      this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
      this.panelWrapper.Size = new System.Drawing.Size(892, 378);
      this.panelWrapper.TabIndex = 15;
      // 
      // logDataAdvanced
      // 
      this.logDataAdvanced.Location = new System.Drawing.Point(10, 10);
      this.logDataAdvanced.Name = "logDataAdvanced";
      this.logDataAdvanced.Size = new System.Drawing.Size(510, 358);
      this.logDataAdvanced.TabIndex = 0;
      // 
      // advancedlog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelWrapper);
      this.Controls.Add(this.sectionTitle);
      this.Name = "advancedlog";
      this.Size = new System.Drawing.Size(892, 410);
      this.panelWrapper.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label sectionTitle;
    private System.Windows.Forms.Panel panelWrapper;
    private BraroVan.ProjectModel.DataForms.LodDataAdvanced logDataAdvanced;
  }
}
