namespace BraroVan.ProjectModel.DataForms
{
    partial class ProcessMathForm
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
            this.labelFunction = new System.Windows.Forms.Label();
            this.labelVariable1 = new System.Windows.Forms.Label();
            this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownWeight1 = new System.Windows.Forms.NumericUpDown();
            this.labelUnitThreshold = new System.Windows.Forms.Label();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.numericUpDownWeight2 = new System.Windows.Forms.NumericUpDown();
            this.labelVariable2 = new System.Windows.Forms.Label();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.pictureBoxTrue = new System.Windows.Forms.PictureBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelFunctionVariable2 = new System.Windows.Forms.Label();
            this.labelFunctionVariable1 = new System.Windows.Forms.Label();
            this.labelFunctionWeight1 = new System.Windows.Forms.Label();
            this.labelFunctionWeight2 = new System.Windows.Forms.Label();
            this.labelFunctionComparer = new System.Windows.Forms.Label();
            this.labelFunctionMultiply1 = new System.Windows.Forms.Label();
            this.labelFunctionMultiply2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeight1)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeight2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(357, 280);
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
            this.buttonApply.Location = new System.Drawing.Point(276, 280);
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
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 280);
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
            this.textBoxLabel.TabIndex = 181;
            this.textBoxLabel.Text = "FC";
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(214, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(218, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Configure Weighted Compare function Event";
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.Location = new System.Drawing.Point(269, 90);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(53, 13);
            this.labelFunction.TabIndex = 183;
            this.labelFunction.Text = "> UNDEF";
            // 
            // labelVariable1
            // 
            this.labelVariable1.AutoSize = true;
            this.labelVariable1.Location = new System.Drawing.Point(32, 78);
            this.labelVariable1.Name = "labelVariable1";
            this.labelVariable1.Size = new System.Drawing.Size(76, 13);
            this.labelVariable1.TabIndex = 189;
            this.labelVariable1.Text = "Variable1 Gain";
            // 
            // numericUpDownThreshold
            // 
            this.numericUpDownThreshold.DecimalPlaces = 3;
            this.numericUpDownThreshold.Location = new System.Drawing.Point(222, 50);
            this.numericUpDownThreshold.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownThreshold.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numericUpDownThreshold.Name = "numericUpDownThreshold";
            this.numericUpDownThreshold.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownThreshold.TabIndex = 188;
            this.numericUpDownThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownThreshold.ValueChanged += new System.EventHandler(this.numericUpDownThreshold_ValueChanged);
            // 
            // numericUpDownWeight1
            // 
            this.numericUpDownWeight1.DecimalPlaces = 5;
            this.numericUpDownWeight1.Location = new System.Drawing.Point(222, 76);
            this.numericUpDownWeight1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownWeight1.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numericUpDownWeight1.Name = "numericUpDownWeight1";
            this.numericUpDownWeight1.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownWeight1.TabIndex = 191;
            this.numericUpDownWeight1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWeight1.ValueChanged += new System.EventHandler(this.numericUpDownSlope_ValueChanged);
            // 
            // labelUnitThreshold
            // 
            this.labelUnitThreshold.AutoSize = true;
            this.labelUnitThreshold.Location = new System.Drawing.Point(348, 52);
            this.labelUnitThreshold.Name = "labelUnitThreshold";
            this.labelUnitThreshold.Size = new System.Drawing.Size(26, 13);
            this.labelUnitThreshold.TabIndex = 187;
            this.labelUnitThreshold.Text = "Unit";
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(32, 52);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(85, 13);
            this.labelThreshold.TabIndex = 185;
            this.labelThreshold.Text = "Event Threshold";
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Controls.Add(this.numericUpDownWeight2);
            this.groupBoxValue.Controls.Add(this.labelVariable2);
            this.groupBoxValue.Controls.Add(this.comboBoxDataType);
            this.groupBoxValue.Controls.Add(this.labelDataType);
            this.groupBoxValue.Controls.Add(this.labelThreshold);
            this.groupBoxValue.Controls.Add(this.labelUnitThreshold);
            this.groupBoxValue.Controls.Add(this.numericUpDownWeight1);
            this.groupBoxValue.Controls.Add(this.numericUpDownThreshold);
            this.groupBoxValue.Controls.Add(this.labelVariable1);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 124);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(420, 149);
            this.groupBoxValue.TabIndex = 192;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Compare Function";
            // 
            // numericUpDownWeight2
            // 
            this.numericUpDownWeight2.DecimalPlaces = 5;
            this.numericUpDownWeight2.Location = new System.Drawing.Point(222, 102);
            this.numericUpDownWeight2.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownWeight2.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numericUpDownWeight2.Name = "numericUpDownWeight2";
            this.numericUpDownWeight2.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownWeight2.TabIndex = 201;
            this.numericUpDownWeight2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownWeight2.ValueChanged += new System.EventHandler(this.numericUpDownSlope_ValueChanged);
            // 
            // labelVariable2
            // 
            this.labelVariable2.AutoSize = true;
            this.labelVariable2.Location = new System.Drawing.Point(32, 104);
            this.labelVariable2.Name = "labelVariable2";
            this.labelVariable2.Size = new System.Drawing.Size(79, 13);
            this.labelVariable2.TabIndex = 199;
            this.labelVariable2.Text = "Variable 2 Gain";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(222, 23);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxDataType.TabIndex = 198;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(32, 26);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 197;
            this.labelDataType.Text = "Data Type";
            // 
            // pictureBoxTrue
            // 
            this.pictureBoxTrue.Image = global::BraroVan.Properties.Resources.ButtonTrueIcon;
            this.pictureBoxTrue.InitialImage = null;
            this.pictureBoxTrue.Location = new System.Drawing.Point(16, 57);
            this.pictureBoxTrue.Name = "pictureBoxTrue";
            this.pictureBoxTrue.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxTrue.TabIndex = 194;
            this.pictureBoxTrue.TabStop = false;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelFunctionVariable2
            // 
            this.labelFunctionVariable2.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionVariable2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable2.Location = new System.Drawing.Point(142, 86);
            this.labelFunctionVariable2.Name = "labelFunctionVariable2";
            this.labelFunctionVariable2.Size = new System.Drawing.Size(121, 21);
            this.labelFunctionVariable2.TabIndex = 200;
            this.labelFunctionVariable2.Text = "UNDEF";
            this.labelFunctionVariable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunctionVariable1
            // 
            this.labelFunctionVariable1.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionVariable1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable1.Location = new System.Drawing.Point(142, 55);
            this.labelFunctionVariable1.Name = "labelFunctionVariable1";
            this.labelFunctionVariable1.Size = new System.Drawing.Size(121, 21);
            this.labelFunctionVariable1.TabIndex = 199;
            this.labelFunctionVariable1.Text = "UNDEF";
            this.labelFunctionVariable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunctionWeight1
            // 
            this.labelFunctionWeight1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionWeight1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionWeight1.Location = new System.Drawing.Point(38, 55);
            this.labelFunctionWeight1.Name = "labelFunctionWeight1";
            this.labelFunctionWeight1.Size = new System.Drawing.Size(80, 21);
            this.labelFunctionWeight1.TabIndex = 198;
            this.labelFunctionWeight1.Text = "UNDEF";
            this.labelFunctionWeight1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunctionWeight2
            // 
            this.labelFunctionWeight2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionWeight2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionWeight2.Location = new System.Drawing.Point(38, 86);
            this.labelFunctionWeight2.Name = "labelFunctionWeight2";
            this.labelFunctionWeight2.Size = new System.Drawing.Size(80, 21);
            this.labelFunctionWeight2.TabIndex = 201;
            this.labelFunctionWeight2.Text = "UNDEF";
            this.labelFunctionWeight2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunctionComparer
            // 
            this.labelFunctionComparer.AutoSize = true;
            this.labelFunctionComparer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionComparer.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionComparer.Location = new System.Drawing.Point(269, 59);
            this.labelFunctionComparer.Name = "labelFunctionComparer";
            this.labelFunctionComparer.Size = new System.Drawing.Size(13, 13);
            this.labelFunctionComparer.TabIndex = 202;
            this.labelFunctionComparer.Text = "+";
            // 
            // labelFunctionMultiply1
            // 
            this.labelFunctionMultiply1.AutoSize = true;
            this.labelFunctionMultiply1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionMultiply1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionMultiply1.Location = new System.Drawing.Point(124, 59);
            this.labelFunctionMultiply1.Name = "labelFunctionMultiply1";
            this.labelFunctionMultiply1.Size = new System.Drawing.Size(12, 13);
            this.labelFunctionMultiply1.TabIndex = 203;
            this.labelFunctionMultiply1.Text = "x";
            // 
            // labelFunctionMultiply2
            // 
            this.labelFunctionMultiply2.AutoSize = true;
            this.labelFunctionMultiply2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionMultiply2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionMultiply2.Location = new System.Drawing.Point(124, 90);
            this.labelFunctionMultiply2.Name = "labelFunctionMultiply2";
            this.labelFunctionMultiply2.Size = new System.Drawing.Size(12, 13);
            this.labelFunctionMultiply2.TabIndex = 204;
            this.labelFunctionMultiply2.Text = "x";
            // 
            // ProcessMathForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 315);
            this.Controls.Add(this.labelFunctionMultiply2);
            this.Controls.Add(this.labelFunctionMultiply1);
            this.Controls.Add(this.labelFunctionComparer);
            this.Controls.Add(this.labelFunctionWeight2);
            this.Controls.Add(this.labelFunctionVariable2);
            this.Controls.Add(this.labelFunctionVariable1);
            this.Controls.Add(this.labelFunctionWeight1);
            this.Controls.Add(this.pictureBoxTrue);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelFunction);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProcessMathForm";
            this.Text = "ProcessMathForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessMathForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeight1)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeight2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).EndInit();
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
        private System.Windows.Forms.Label labelFunction;
        private System.Windows.Forms.Label labelVariable1;
        private System.Windows.Forms.NumericUpDown numericUpDownThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownWeight1;
        private System.Windows.Forms.Label labelUnitThreshold;
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.GroupBox groupBoxValue;
        private System.Windows.Forms.PictureBox pictureBoxTrue;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.NumericUpDown numericUpDownWeight2;
        private System.Windows.Forms.Label labelVariable2;
        private System.Windows.Forms.Label labelFunctionVariable2;
        private System.Windows.Forms.Label labelFunctionVariable1;
        private System.Windows.Forms.Label labelFunctionWeight1;
        private System.Windows.Forms.Label labelFunctionWeight2;
        private System.Windows.Forms.Label labelFunctionComparer;
        private System.Windows.Forms.Label labelFunctionMultiply2;
        private System.Windows.Forms.Label labelFunctionMultiply1;
    }
}
