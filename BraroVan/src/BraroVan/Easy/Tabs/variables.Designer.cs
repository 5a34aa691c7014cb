namespace BraroVan.Easy.Tabs
{
  partial class variables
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
      this.panelDisabled = new System.Windows.Forms.Panel();
      this.labelLogDisabled = new System.Windows.Forms.Label();
      this.logDataVariables = new BraroVan.ProjectModel.DataForms.LogDataVariables();
      this.panelWrapper.SuspendLayout();
      this.panelDisabled.SuspendLayout();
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
      this.sectionTitle.Text = "Variables";
      this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panelWrapper
      // 
      this.panelWrapper.Controls.Add(this.panelDisabled);
      this.panelWrapper.Controls.Add(this.logDataVariables);
      this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelWrapper.Location = new System.Drawing.Point(0, 32);
      this.panelWrapper.Name = "panelWrapper";
      this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
      this.panelWrapper.Size = new System.Drawing.Size(892, 278);
      this.panelWrapper.TabIndex = 15;
      // 
      // panelDisabled
      // 
      this.panelDisabled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.panelDisabled.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelDisabled.Controls.Add(this.labelLogDisabled);
      this.panelDisabled.Location = new System.Drawing.Point(88, 94);
      this.panelDisabled.Name = "panelDisabled";
      this.panelDisabled.Size = new System.Drawing.Size(704, 90);
      this.panelDisabled.TabIndex = 196;
      // 
      // labelLogDisabled
      // 
      this.labelLogDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelLogDisabled.ForeColor = System.Drawing.Color.Red;
      this.labelLogDisabled.Location = new System.Drawing.Point(0, 0);
      this.labelLogDisabled.Name = "labelLogDisabled";
      this.labelLogDisabled.Size = new System.Drawing.Size(702, 88);
      this.labelLogDisabled.TabIndex = 0;
      this.labelLogDisabled.Text = "You need to ENABLE DATALOGGER to modify and record  variables.";
      this.labelLogDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // logDataVariables
      // 
      this.logDataVariables.Dock = System.Windows.Forms.DockStyle.Fill;
      this.logDataVariables.Location = new System.Drawing.Point(10, 10);
      this.logDataVariables.Name = "logDataVariables";
      this.logDataVariables.Size = new System.Drawing.Size(872, 258);
      this.logDataVariables.TabIndex = 0;
      // 
      // variables
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelWrapper);
      this.Controls.Add(this.sectionTitle);
      this.Name = "variables";
      this.Size = new System.Drawing.Size(892, 310);
      this.panelWrapper.ResumeLayout(false);
      this.panelDisabled.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label sectionTitle;
    private System.Windows.Forms.Panel panelWrapper;
    private BraroVan.ProjectModel.DataForms.LogDataVariables logDataVariables;
    private System.Windows.Forms.Panel panelDisabled;
    private System.Windows.Forms.Label labelLogDisabled;
  }
}
