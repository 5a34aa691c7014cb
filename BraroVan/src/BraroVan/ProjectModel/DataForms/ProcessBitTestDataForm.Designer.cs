namespace BraroVan.ProjectModel.DataForms
{
    partial class ProcessBitTestDataForm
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
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelInput = new System.Windows.Forms.Label();
            this.labelFunctionVariable = new System.Windows.Forms.Label();
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.labelMask = new System.Windows.Forms.Label();
            this.numericUpDownMask = new System.Windows.Forms.NumericUpDown();
            this.labelValue = new System.Windows.Forms.Label();
            this.numericUpDownValue = new System.Windows.Forms.NumericUpDown();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelFunction = new System.Windows.Forms.Label();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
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
            this.labelDescription.Text = "State Bits Test";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.Location = new System.Drawing.Point(16, 56);
            this.labelInput.Name = "labelInput";
            this.labelInput.Size = new System.Drawing.Size(31, 13);
            this.labelInput.TabIndex = 7;
            this.labelInput.Text = "Input";
            // 
            // labelFunctionVariable
            // 
            this.labelFunctionVariable.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable.Location = new System.Drawing.Point(60, 52);
            this.labelFunctionVariable.Name = "labelFunctionVariable";
            this.labelFunctionVariable.Size = new System.Drawing.Size(200, 21);
            this.labelFunctionVariable.TabIndex = 8;
            this.labelFunctionVariable.Text = "UNDEF";
            this.labelFunctionVariable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Controls.Add(this.comboBoxDataType);
            this.groupBoxValue.Controls.Add(this.labelDataType);
            this.groupBoxValue.Controls.Add(this.labelMask);
            this.groupBoxValue.Controls.Add(this.numericUpDownMask);
            this.groupBoxValue.Controls.Add(this.labelValue);
            this.groupBoxValue.Controls.Add(this.numericUpDownValue);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 84);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(420, 116);
            this.groupBoxValue.TabIndex = 10;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Bit Test Function";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(222, 23);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxDataType.TabIndex = 0;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(32, 26);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 1;
            this.labelDataType.Text = "Data Type";
            // 
            // labelMask
            // 
            this.labelMask.AutoSize = true;
            this.labelMask.Location = new System.Drawing.Point(32, 52);
            this.labelMask.Name = "labelMask";
            this.labelMask.Size = new System.Drawing.Size(47, 13);
            this.labelMask.TabIndex = 2;
            this.labelMask.Text = "Bit Mask";
            // 
            // numericUpDownMask
            // 
            this.numericUpDownMask.Hexadecimal = true;
            this.numericUpDownMask.Location = new System.Drawing.Point(222, 50);
            this.numericUpDownMask.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownMask.Name = "numericUpDownMask";
            this.numericUpDownMask.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownMask.TabIndex = 3;
            this.numericUpDownMask.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(32, 78);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(49, 13);
            this.labelValue.TabIndex = 4;
            this.labelValue.Text = "Bit Value";
            // 
            // numericUpDownValue
            // 
            this.numericUpDownValue.Hexadecimal = true;
            this.numericUpDownValue.Location = new System.Drawing.Point(222, 76);
            this.numericUpDownValue.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDownValue.Name = "numericUpDownValue";
            this.numericUpDownValue.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownValue.TabIndex = 5;
            this.numericUpDownValue.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.UseMnemonic = false;
            this.labelFunction.Location = new System.Drawing.Point(16, 212);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(100, 13);
            this.labelFunction.TabIndex = 9;
            this.labelFunction.Text = "UNDEF";
            // 
            // ProcessBitTestDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 271);
            this.Controls.Add(this.labelFunction);
            this.Controls.Add(this.labelFunctionVariable);
            this.Controls.Add(this.labelInput);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProcessBitTestDataForm";
            this.Text = "ProcessBitTestDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessBitTestDataForm_FormClosed);
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelInput;
        private System.Windows.Forms.Label labelFunctionVariable;
        private System.Windows.Forms.GroupBox groupBoxValue;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.Label labelMask;
        private System.Windows.Forms.NumericUpDown numericUpDownMask;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.NumericUpDown numericUpDownValue;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelFunction;
    }
}
