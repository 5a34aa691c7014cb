namespace BraroVan.ProjectModel.DataForms
{
    partial class ProcessBitAndDataForm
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
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.labelFunctionVariable1 = new System.Windows.Forms.Label();
            this.labelMask1 = new System.Windows.Forms.Label();
            this.numericUpDownMask1 = new System.Windows.Forms.NumericUpDown();
            this.labelValue1 = new System.Windows.Forms.Label();
            this.numericUpDownValue1 = new System.Windows.Forms.NumericUpDown();
            this.labelOperator = new System.Windows.Forms.Label();
            this.labelFunctionVariable2 = new System.Windows.Forms.Label();
            this.labelMask2 = new System.Windows.Forms.Label();
            this.numericUpDownMask2 = new System.Windows.Forms.NumericUpDown();
            this.labelValue2 = new System.Windows.Forms.Label();
            this.numericUpDownValue2 = new System.Windows.Forms.NumericUpDown();
            this.labelFunction = new System.Windows.Forms.Label();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMask1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMask2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue2)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(357, 236);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(276, 236);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 4;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 236);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 5;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(16, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 0;
            this.textBoxLabel.Text = "FC";
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            // 
            // labelDescription
            // 
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(252, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(180, 13);
            this.labelDescription.TabIndex = 6;
            this.labelDescription.Text = "State Bits AND";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Controls.Add(this.labelFunctionVariable1);
            this.groupBoxValue.Controls.Add(this.labelMask1);
            this.groupBoxValue.Controls.Add(this.numericUpDownMask1);
            this.groupBoxValue.Controls.Add(this.labelValue1);
            this.groupBoxValue.Controls.Add(this.numericUpDownValue1);
            this.groupBoxValue.Controls.Add(this.labelOperator);
            this.groupBoxValue.Controls.Add(this.labelFunctionVariable2);
            this.groupBoxValue.Controls.Add(this.labelMask2);
            this.groupBoxValue.Controls.Add(this.numericUpDownMask2);
            this.groupBoxValue.Controls.Add(this.labelValue2);
            this.groupBoxValue.Controls.Add(this.numericUpDownValue2);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 56);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(420, 122);
            this.groupBoxValue.TabIndex = 1;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Bit AND Function";
            // 
            // labelFunctionVariable1
            // 
            this.labelFunctionVariable1.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable1.Location = new System.Drawing.Point(16, 24);
            this.labelFunctionVariable1.Name = "labelFunctionVariable1";
            this.labelFunctionVariable1.Size = new System.Drawing.Size(160, 21);
            this.labelFunctionVariable1.TabIndex = 0;
            this.labelFunctionVariable1.Text = "UNDEF";
            this.labelFunctionVariable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMask1
            // 
            this.labelMask1.AutoSize = true;
            this.labelMask1.Location = new System.Drawing.Point(186, 28);
            this.labelMask1.Name = "labelMask1";
            this.labelMask1.Size = new System.Drawing.Size(33, 13);
            this.labelMask1.TabIndex = 1;
            this.labelMask1.Text = "Mask";
            // 
            // numericUpDownMask1
            // 
            this.numericUpDownMask1.Hexadecimal = true;
            this.numericUpDownMask1.Location = new System.Drawing.Point(222, 25);
            this.numericUpDownMask1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMask1.Name = "numericUpDownMask1";
            this.numericUpDownMask1.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMask1.TabIndex = 2;
            this.numericUpDownMask1.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelValue1
            // 
            this.labelValue1.AutoSize = true;
            this.labelValue1.Location = new System.Drawing.Point(300, 28);
            this.labelValue1.Name = "labelValue1";
            this.labelValue1.Size = new System.Drawing.Size(34, 13);
            this.labelValue1.TabIndex = 3;
            this.labelValue1.Text = "Value";
            // 
            // numericUpDownValue1
            // 
            this.numericUpDownValue1.Hexadecimal = true;
            this.numericUpDownValue1.Location = new System.Drawing.Point(340, 25);
            this.numericUpDownValue1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownValue1.Name = "numericUpDownValue1";
            this.numericUpDownValue1.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownValue1.TabIndex = 4;
            this.numericUpDownValue1.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelOperator
            // 
            this.labelOperator.AutoSize = true;
            this.labelOperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOperator.Location = new System.Drawing.Point(16, 60);
            this.labelOperator.Name = "labelOperator";
            this.labelOperator.Size = new System.Drawing.Size(30, 13);
            this.labelOperator.TabIndex = 5;
            this.labelOperator.Text = "AND";
            // 
            // labelFunctionVariable2
            // 
            this.labelFunctionVariable2.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable2.Location = new System.Drawing.Point(16, 84);
            this.labelFunctionVariable2.Name = "labelFunctionVariable2";
            this.labelFunctionVariable2.Size = new System.Drawing.Size(160, 21);
            this.labelFunctionVariable2.TabIndex = 6;
            this.labelFunctionVariable2.Text = "UNDEF";
            this.labelFunctionVariable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMask2
            // 
            this.labelMask2.AutoSize = true;
            this.labelMask2.Location = new System.Drawing.Point(186, 88);
            this.labelMask2.Name = "labelMask2";
            this.labelMask2.Size = new System.Drawing.Size(33, 13);
            this.labelMask2.TabIndex = 7;
            this.labelMask2.Text = "Mask";
            // 
            // numericUpDownMask2
            // 
            this.numericUpDownMask2.Hexadecimal = true;
            this.numericUpDownMask2.Location = new System.Drawing.Point(222, 85);
            this.numericUpDownMask2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownMask2.Name = "numericUpDownMask2";
            this.numericUpDownMask2.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownMask2.TabIndex = 8;
            this.numericUpDownMask2.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelValue2
            // 
            this.labelValue2.AutoSize = true;
            this.labelValue2.Location = new System.Drawing.Point(300, 88);
            this.labelValue2.Name = "labelValue2";
            this.labelValue2.Size = new System.Drawing.Size(34, 13);
            this.labelValue2.TabIndex = 9;
            this.labelValue2.Text = "Value";
            // 
            // numericUpDownValue2
            // 
            this.numericUpDownValue2.Hexadecimal = true;
            this.numericUpDownValue2.Location = new System.Drawing.Point(340, 85);
            this.numericUpDownValue2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDownValue2.Name = "numericUpDownValue2";
            this.numericUpDownValue2.Size = new System.Drawing.Size(70, 20);
            this.numericUpDownValue2.TabIndex = 10;
            this.numericUpDownValue2.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.UseMnemonic = false;
            this.labelFunction.Location = new System.Drawing.Point(16, 192);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(100, 13);
            this.labelFunction.TabIndex = 7;
            this.labelFunction.Text = "UNDEF";
            // 
            // ProcessBitAndDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 271);
            this.Controls.Add(this.labelFunction);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProcessBitAndDataForm";
            this.Text = "ProcessBitAndDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessBitAndDataForm_FormClosed);
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMask1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMask2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.GroupBox groupBoxValue;
        private System.Windows.Forms.Label labelFunctionVariable1;
        private System.Windows.Forms.Label labelMask1;
        private System.Windows.Forms.NumericUpDown numericUpDownMask1;
        private System.Windows.Forms.Label labelValue1;
        private System.Windows.Forms.NumericUpDown numericUpDownValue1;
        private System.Windows.Forms.Label labelOperator;
        private System.Windows.Forms.Label labelFunctionVariable2;
        private System.Windows.Forms.Label labelMask2;
        private System.Windows.Forms.NumericUpDown numericUpDownMask2;
        private System.Windows.Forms.Label labelValue2;
        private System.Windows.Forms.NumericUpDown numericUpDownValue2;
        private System.Windows.Forms.Label labelFunction;
    }
}
