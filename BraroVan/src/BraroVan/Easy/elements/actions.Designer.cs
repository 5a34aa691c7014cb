namespace BraroVan.Easy.elements
{
    partial class actions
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
            this.action1 = new System.Windows.Forms.ComboBox();
            this.action2 = new System.Windows.Forms.ComboBox();
            this.other = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupOn = new System.Windows.Forms.GroupBox();
            this.labelTimedA2 = new System.Windows.Forms.Label();
            this.labelTimedA1 = new System.Windows.Forms.Label();
            this.enabled = new System.Windows.Forms.CheckBox();
            this.groupOff = new System.Windows.Forms.GroupBox();
            this.labelTimedAO2 = new System.Windows.Forms.Label();
            this.labelTimedAO1 = new System.Windows.Forms.Label();
            this.enabledOff = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.otherOff = new System.Windows.Forms.ComboBox();
            this.action2Off = new System.Windows.Forms.ComboBox();
            this.action1Off = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupOn.SuspendLayout();
            this.groupOff.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // action1
            // 
            this.action1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.action1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.action1.Enabled = false;
            this.action1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.action1.FormattingEnabled = true;
            this.action1.Location = new System.Drawing.Point(15, 72);
            this.action1.Name = "action1";
            this.action1.Size = new System.Drawing.Size(727, 21);
            this.action1.TabIndex = 0;
            this.action1.SelectedIndexChanged += new System.EventHandler(this.action1_SelectedIndexChanged);
            // 
            // action2
            // 
            this.action2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.action2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.action2.Enabled = false;
            this.action2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.action2.FormattingEnabled = true;
            this.action2.Location = new System.Drawing.Point(15, 123);
            this.action2.Name = "action2";
            this.action2.Size = new System.Drawing.Size(727, 21);
            this.action2.TabIndex = 2;
            this.action2.SelectedIndexChanged += new System.EventHandler(this.action2_SelectedIndexChanged);
            // 
            // other
            // 
            this.other.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.other.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.other.Enabled = false;
            this.other.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.other.FormattingEnabled = true;
            this.other.Location = new System.Drawing.Point(15, 174);
            this.other.Name = "other";
            this.other.Size = new System.Drawing.Size(727, 21);
            this.other.TabIndex = 4;
            this.other.Visible = false;
            this.other.SelectedIndexChanged += new System.EventHandler(this.other_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Action on DOUT 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Action on DOUT 2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 158);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Other Action";
            this.label3.Visible = false;
            // 
            // groupOn
            // 
            this.groupOn.Controls.Add(this.labelTimedA2);
            this.groupOn.Controls.Add(this.labelTimedA1);
            this.groupOn.Controls.Add(this.enabled);
            this.groupOn.Controls.Add(this.label3);
            this.groupOn.Controls.Add(this.label2);
            this.groupOn.Controls.Add(this.label1);
            this.groupOn.Controls.Add(this.other);
            this.groupOn.Controls.Add(this.action2);
            this.groupOn.Controls.Add(this.action1);
            this.groupOn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOn.Location = new System.Drawing.Point(0, 0);
            this.groupOn.Name = "groupOn";
            this.groupOn.Size = new System.Drawing.Size(783, 225);
            this.groupOn.TabIndex = 10;
            this.groupOn.TabStop = false;
            this.groupOn.Text = "Actions on event";
            // 
            // labelTimedA2
            // 
            this.labelTimedA2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimedA2.AutoSize = true;
            this.labelTimedA2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelTimedA2.Location = new System.Drawing.Point(748, 126);
            this.labelTimedA2.Name = "labelTimedA2";
            this.labelTimedA2.Size = new System.Drawing.Size(10, 13);
            this.labelTimedA2.TabIndex = 12;
            this.labelTimedA2.Text = "-";
            this.labelTimedA2.Visible = false;
            // 
            // labelTimedA1
            // 
            this.labelTimedA1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimedA1.AutoSize = true;
            this.labelTimedA1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelTimedA1.Location = new System.Drawing.Point(748, 75);
            this.labelTimedA1.Name = "labelTimedA1";
            this.labelTimedA1.Size = new System.Drawing.Size(10, 13);
            this.labelTimedA1.TabIndex = 11;
            this.labelTimedA1.Text = "-";
            this.labelTimedA1.Visible = false;
            // 
            // enabled
            // 
            this.enabled.AutoSize = true;
            this.enabled.Location = new System.Drawing.Point(15, 24);
            this.enabled.Name = "enabled";
            this.enabled.Size = new System.Drawing.Size(98, 17);
            this.enabled.TabIndex = 10;
            this.enabled.Text = "Execute Action";
            this.enabled.UseVisualStyleBackColor = true;
            this.enabled.CheckedChanged += new System.EventHandler(this.enabled_CheckedChanged);
            // 
            // groupOff
            // 
            this.groupOff.Controls.Add(this.labelTimedAO2);
            this.groupOff.Controls.Add(this.labelTimedAO1);
            this.groupOff.Controls.Add(this.enabledOff);
            this.groupOff.Controls.Add(this.label4);
            this.groupOff.Controls.Add(this.label5);
            this.groupOff.Controls.Add(this.label6);
            this.groupOff.Controls.Add(this.otherOff);
            this.groupOff.Controls.Add(this.action2Off);
            this.groupOff.Controls.Add(this.action1Off);
            this.groupOff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupOff.Location = new System.Drawing.Point(0, 0);
            this.groupOff.Name = "groupOff";
            this.groupOff.Size = new System.Drawing.Size(783, 225);
            this.groupOff.TabIndex = 11;
            this.groupOff.TabStop = false;
            this.groupOff.Text = "Actions on event recovery";
            this.groupOff.Visible = false;
            // 
            // labelTimedAO2
            // 
            this.labelTimedAO2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimedAO2.AutoSize = true;
            this.labelTimedAO2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelTimedAO2.Location = new System.Drawing.Point(748, 126);
            this.labelTimedAO2.Name = "labelTimedAO2";
            this.labelTimedAO2.Size = new System.Drawing.Size(10, 13);
            this.labelTimedAO2.TabIndex = 15;
            this.labelTimedAO2.Text = "-";
            this.labelTimedAO2.Visible = false;
            // 
            // labelTimedAO1
            // 
            this.labelTimedAO1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTimedAO1.AutoSize = true;
            this.labelTimedAO1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelTimedAO1.Location = new System.Drawing.Point(748, 75);
            this.labelTimedAO1.Name = "labelTimedAO1";
            this.labelTimedAO1.Size = new System.Drawing.Size(10, 13);
            this.labelTimedAO1.TabIndex = 14;
            this.labelTimedAO1.Text = "-";
            this.labelTimedAO1.Visible = false;
            // 
            // enabledOff
            // 
            this.enabledOff.AutoSize = true;
            this.enabledOff.Location = new System.Drawing.Point(15, 24);
            this.enabledOff.Name = "enabledOff";
            this.enabledOff.Size = new System.Drawing.Size(65, 17);
            this.enabledOff.TabIndex = 10;
            this.enabledOff.Text = "Enabled";
            this.enabledOff.UseVisualStyleBackColor = true;
            this.enabledOff.CheckedChanged += new System.EventHandler(this.enabledOff_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 158);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Other Action";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Action on DOUT 2";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Action on DOUT 1";
            // 
            // otherOff
            // 
            this.otherOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.otherOff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.otherOff.Enabled = false;
            this.otherOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.otherOff.FormattingEnabled = true;
            this.otherOff.Location = new System.Drawing.Point(15, 174);
            this.otherOff.Name = "otherOff";
            this.otherOff.Size = new System.Drawing.Size(727, 21);
            this.otherOff.TabIndex = 4;
            this.otherOff.Visible = false;
            this.otherOff.SelectedIndexChanged += new System.EventHandler(this.otherOff_SelectedIndexChanged);
            // 
            // action2Off
            // 
            this.action2Off.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.action2Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.action2Off.Enabled = false;
            this.action2Off.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.action2Off.FormattingEnabled = true;
            this.action2Off.Location = new System.Drawing.Point(15, 123);
            this.action2Off.Name = "action2Off";
            this.action2Off.Size = new System.Drawing.Size(727, 21);
            this.action2Off.TabIndex = 2;
            this.action2Off.SelectedIndexChanged += new System.EventHandler(this.action2Off_SelectedIndexChanged);
            // 
            // action1Off
            // 
            this.action1Off.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.action1Off.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.action1Off.Enabled = false;
            this.action1Off.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.action1Off.FormattingEnabled = true;
            this.action1Off.Location = new System.Drawing.Point(15, 72);
            this.action1Off.Name = "action1Off";
            this.action1Off.Size = new System.Drawing.Size(727, 21);
            this.action1Off.TabIndex = 0;
            this.action1Off.SelectedIndexChanged += new System.EventHandler(this.action1Off_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupOn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(783, 225);
            this.panel2.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupOff);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 225);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(783, 225);
            this.panel3.TabIndex = 13;
            // 
            // actions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Name = "actions";
            this.Size = new System.Drawing.Size(783, 454);
            this.groupOn.ResumeLayout(false);
            this.groupOn.PerformLayout();
            this.groupOff.ResumeLayout(false);
            this.groupOff.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox action1;
        private System.Windows.Forms.ComboBox action2;
        private System.Windows.Forms.ComboBox other;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupOn;
        private System.Windows.Forms.CheckBox enabled;
        private System.Windows.Forms.GroupBox groupOff;
        private System.Windows.Forms.CheckBox enabledOff;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox otherOff;
        private System.Windows.Forms.ComboBox action2Off;
        private System.Windows.Forms.ComboBox action1Off;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelTimedA2;
        private System.Windows.Forms.Label labelTimedA1;
        private System.Windows.Forms.Label labelTimedAO2;
        private System.Windows.Forms.Label labelTimedAO1;
    }
}
