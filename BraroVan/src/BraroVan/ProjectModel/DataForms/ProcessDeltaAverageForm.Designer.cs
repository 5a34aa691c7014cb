namespace BraroVan.ProjectModel.DataForms
{
    partial class ProcessDeltaAverageForm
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
            this.numericUpDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelUnitThreshold = new System.Windows.Forms.Label();
            this.labelThreshold = new System.Windows.Forms.Label();
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.pictureBoxTrue = new System.Windows.Forms.PictureBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.numericUpDownInputs = new System.Windows.Forms.NumericUpDown();
            this.labelFunctionAverage = new System.Windows.Forms.Label();
            this.labelInputs = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputs)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(357, 264);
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
            this.buttonApply.Location = new System.Drawing.Point(276, 264);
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
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 264);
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
            this.labelDescription.Location = new System.Drawing.Point(313, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(119, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Absolute Average Delta";
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.Location = new System.Drawing.Point(165, 58);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(53, 13);
            this.labelFunction.TabIndex = 183;
            this.labelFunction.Text = "> UNDEF";
            // 
            // numericUpDownThreshold
            // 
            this.numericUpDownThreshold.DecimalPlaces = 5;
            this.numericUpDownThreshold.Location = new System.Drawing.Point(222, 53);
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
            // labelUnitThreshold
            // 
            this.labelUnitThreshold.AutoSize = true;
            this.labelUnitThreshold.Location = new System.Drawing.Point(348, 55);
            this.labelUnitThreshold.Name = "labelUnitThreshold";
            this.labelUnitThreshold.Size = new System.Drawing.Size(26, 13);
            this.labelUnitThreshold.TabIndex = 187;
            this.labelUnitThreshold.Text = "Unit";
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(32, 55);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Size = new System.Drawing.Size(82, 13);
            this.labelThreshold.TabIndex = 185;
            this.labelThreshold.Text = "Delta Threshold";
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Controls.Add(this.comboBoxDataType);
            this.groupBoxValue.Controls.Add(this.labelDataType);
            this.groupBoxValue.Controls.Add(this.labelThreshold);
            this.groupBoxValue.Controls.Add(this.labelUnitThreshold);
            this.groupBoxValue.Controls.Add(this.numericUpDownThreshold);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 155);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(420, 92);
            this.groupBoxValue.TabIndex = 192;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = "Average Function";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(222, 26);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxDataType.TabIndex = 198;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(32, 29);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 197;
            this.labelDataType.Text = "Data Type";
            // 
            // pictureBoxTrue
            // 
            this.pictureBoxTrue.Image = global::BraroVan.Properties.Resources.ButtonTrueIcon;
            this.pictureBoxTrue.InitialImage = null;
            this.pictureBoxTrue.Location = new System.Drawing.Point(16, 55);
            this.pictureBoxTrue.Name = "pictureBoxTrue";
            this.pictureBoxTrue.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxTrue.TabIndex = 194;
            this.pictureBoxTrue.TabStop = false;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // numericUpDownInputs
            // 
            this.numericUpDownInputs.Location = new System.Drawing.Point(305, 23);
            this.numericUpDownInputs.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownInputs.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownInputs.Name = "numericUpDownInputs";
            this.numericUpDownInputs.Size = new System.Drawing.Size(38, 20);
            this.numericUpDownInputs.TabIndex = 200;
            this.numericUpDownInputs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownInputs.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownInputs.ValueChanged += new System.EventHandler(this.numericUpDownInputs_ValueChanged);
            // 
            // labelFunctionAverage
            // 
            this.labelFunctionAverage.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionAverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionAverage.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionAverage.Location = new System.Drawing.Point(38, 54);
            this.labelFunctionAverage.Name = "labelFunctionAverage";
            this.labelFunctionAverage.Size = new System.Drawing.Size(121, 21);
            this.labelFunctionAverage.TabIndex = 201;
            this.labelFunctionAverage.Text = "|  input - AVG[ inputs ]  |";
            this.labelFunctionAverage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelInputs
            // 
            this.labelInputs.AutoSize = true;
            this.labelInputs.Location = new System.Drawing.Point(36, 25);
            this.labelInputs.Name = "labelInputs";
            this.labelInputs.Size = new System.Drawing.Size(80, 13);
            this.labelInputs.TabIndex = 201;
            this.labelInputs.Text = "Function Inputs";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelInputs);
            this.groupBox1.Controls.Add(this.numericUpDownInputs);
            this.groupBox1.Location = new System.Drawing.Point(12, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 60);
            this.groupBox1.TabIndex = 202;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input Variables";
            // 
            // ProcessDeltaAverageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 299);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelFunctionAverage);
            this.Controls.Add(this.pictureBoxTrue);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelFunction);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProcessDeltaAverageForm";
            this.Text = "ProcessDeltaAverageForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessDeltaAverageForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThreshold)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInputs)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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
        private System.Windows.Forms.NumericUpDown numericUpDownThreshold;
        private System.Windows.Forms.Label labelUnitThreshold;
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.GroupBox groupBoxValue;
        private System.Windows.Forms.PictureBox pictureBoxTrue;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelFunctionAverage;
        private System.Windows.Forms.NumericUpDown numericUpDownInputs;
        private System.Windows.Forms.Label labelInputs;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
