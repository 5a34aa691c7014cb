namespace BraroVan.Easy.Tabs
{
	partial class ringcommand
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
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panelWrapper = new System.Windows.Forms.Panel();
			this.groupBoxRing = new System.Windows.Forms.GroupBox();
			this.labelRingAction = new System.Windows.Forms.Label();
			this.comboBoxRingAction1 = new System.Windows.Forms.ComboBox();
			this.labelRingAck = new System.Windows.Forms.Label();
			this.comboBoxRingAck = new System.Windows.Forms.ComboBox();
			this.panelWrapper.SuspendLayout();
			this.groupBoxRing.SuspendLayout();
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
			this.sectionTitle.Size = new System.Drawing.Size(690, 32);
			this.sectionTitle.TabIndex = 13;
			this.sectionTitle.Text = "Ring Command";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.groupBoxRing);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(690, 403);
			this.panelWrapper.TabIndex = 14;
			// 
			// groupBoxRing
			// 
			this.groupBoxRing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupBoxRing.Controls.Add(this.labelRingAction);
			this.groupBoxRing.Controls.Add(this.comboBoxRingAction1);
			this.groupBoxRing.Controls.Add(this.labelRingAck);
			this.groupBoxRing.Controls.Add(this.comboBoxRingAck);
			this.groupBoxRing.Enabled = false;
			this.groupBoxRing.Location = new System.Drawing.Point(13, 13);
			this.groupBoxRing.Name = "groupBoxRing";
			this.groupBoxRing.Size = new System.Drawing.Size(664, 102);
			this.groupBoxRing.TabIndex = 267;
			this.groupBoxRing.TabStop = false;
			this.groupBoxRing.Text = "Ring Action";
			// 
			// labelRingAction
			// 
			this.labelRingAction.AutoSize = true;
			this.labelRingAction.Location = new System.Drawing.Point(16, 30);
			this.labelRingAction.Name = "labelRingAction";
			this.labelRingAction.Size = new System.Drawing.Size(62, 13);
			this.labelRingAction.TabIndex = 171;
			this.labelRingAction.Text = "Ring Action";
			this.labelRingAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxRingAction1
			// 
			this.comboBoxRingAction1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxRingAction1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRingAction1.FormattingEnabled = true;
			this.comboBoxRingAction1.Location = new System.Drawing.Point(418, 27);
			this.comboBoxRingAction1.Name = "comboBoxRingAction1";
			this.comboBoxRingAction1.Size = new System.Drawing.Size(224, 21);
			this.comboBoxRingAction1.TabIndex = 170;
			// 
			// labelRingAck
			// 
			this.labelRingAck.AutoSize = true;
			this.labelRingAck.Location = new System.Drawing.Point(16, 67);
			this.labelRingAck.Name = "labelRingAck";
			this.labelRingAck.Size = new System.Drawing.Size(100, 13);
			this.labelRingAck.TabIndex = 169;
			this.labelRingAck.Text = "Send Acknowledge";
			// 
			// comboBoxRingAck
			// 
			this.comboBoxRingAck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxRingAck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRingAck.FormattingEnabled = true;
			this.comboBoxRingAck.Items.AddRange(new object[] {
            "Disabled",
            "Ring",
            "SMS"});
			this.comboBoxRingAck.Location = new System.Drawing.Point(418, 64);
			this.comboBoxRingAck.Name = "comboBoxRingAck";
			this.comboBoxRingAck.Size = new System.Drawing.Size(224, 21);
			this.comboBoxRingAck.TabIndex = 168;
			// 
			// ringcommand
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "ringcommand";
			this.Size = new System.Drawing.Size(690, 435);
			this.panelWrapper.ResumeLayout(false);
			this.groupBoxRing.ResumeLayout(false);
			this.groupBoxRing.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.GroupBox groupBoxRing;
		private System.Windows.Forms.Label labelRingAck;
		private System.Windows.Forms.ComboBox comboBoxRingAck;
		private System.Windows.Forms.Label labelRingAction;
		private System.Windows.Forms.ComboBox comboBoxRingAction1;
	}
}
