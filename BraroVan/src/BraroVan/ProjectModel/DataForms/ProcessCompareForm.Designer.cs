namespace BraroVan.ProjectModel.DataForms
{
    partial class ProcessCompareForm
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
            this.labelFunctionComparator = new System.Windows.Forms.Label();
            this.labelDeltaUnit = new System.Windows.Forms.Label();
            this.labelDeltaThreshold = new System.Windows.Forms.Label();
            this.numericUpDownDelta = new System.Windows.Forms.NumericUpDown();
            this.groupBoxValue = new System.Windows.Forms.GroupBox();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.labelDataType = new System.Windows.Forms.Label();
            this.pictureBoxTrue = new System.Windows.Forms.PictureBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.labelFunctionVariable1 = new System.Windows.Forms.Label();
            this.labelFunctionVariable2 = new System.Windows.Forms.Label();
            this.labelFunction = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).BeginInit();
            this.groupBoxValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTrue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(389, 231);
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
            this.buttonApply.Location = new System.Drawing.Point(308, 231);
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
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 231);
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
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(367, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(97, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Analog Comparator";
            // 
            // labelFunctionComparator
            // 
            this.labelFunctionComparator.AutoSize = true;
            this.labelFunctionComparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionComparator.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionComparator.Location = new System.Drawing.Point(244, 58);
            this.labelFunctionComparator.Name = "labelFunctionComparator";
            this.labelFunctionComparator.Size = new System.Drawing.Size(10, 13);
            this.labelFunctionComparator.TabIndex = 183;
            this.labelFunctionComparator.Text = "-";
            // 
            // labelDeltaUnit
            // 
            this.labelDeltaUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDeltaUnit.AutoSize = true;
            this.labelDeltaUnit.Location = new System.Drawing.Point(377, 61);
            this.labelDeltaUnit.Name = "labelDeltaUnit";
            this.labelDeltaUnit.Size = new System.Drawing.Size(26, 13);
            this.labelDeltaUnit.TabIndex = 187;
            this.labelDeltaUnit.Text = "Unit";
            // 
            // labelDeltaThreshold
            // 
            this.labelDeltaThreshold.AutoSize = true;
            this.labelDeltaThreshold.Location = new System.Drawing.Point(32, 61);
            this.labelDeltaThreshold.Name = "labelDeltaThreshold";
            this.labelDeltaThreshold.Size = new System.Drawing.Size(100, 13);
            this.labelDeltaThreshold.TabIndex = 185;
            this.labelDeltaThreshold.Text = "Event Threshold (>)";
            // 
            // numericUpDownDelta
            // 
            this.numericUpDownDelta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownDelta.DecimalPlaces = 3;
            this.numericUpDownDelta.Location = new System.Drawing.Point(251, 59);
            this.numericUpDownDelta.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownDelta.Minimum = new decimal(new int[] {
            999999999,
            0,
            0,
            -2147483648});
            this.numericUpDownDelta.Name = "numericUpDownDelta";
            this.numericUpDownDelta.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownDelta.TabIndex = 188;
            this.numericUpDownDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownDelta.ValueChanged += new System.EventHandler(this.numericUpDownDelta_ValueChanged);
            // 
            // groupBoxValue
            // 
            this.groupBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxValue.Controls.Add(this.comboBoxDataType);
            this.groupBoxValue.Controls.Add(this.labelDataType);
            this.groupBoxValue.Controls.Add(this.labelDeltaThreshold);
            this.groupBoxValue.Controls.Add(this.labelDeltaUnit);
            this.groupBoxValue.Controls.Add(this.numericUpDownDelta);
            this.groupBoxValue.Location = new System.Drawing.Point(12, 120);
            this.groupBoxValue.Name = "groupBoxValue";
            this.groupBoxValue.Size = new System.Drawing.Size(452, 103);
            this.groupBoxValue.TabIndex = 193;
            this.groupBoxValue.TabStop = false;
            this.groupBoxValue.Text = " Compare Function";
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.Location = new System.Drawing.Point(251, 32);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(150, 21);
            this.comboBoxDataType.TabIndex = 196;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // labelDataType
            // 
            this.labelDataType.AutoSize = true;
            this.labelDataType.Location = new System.Drawing.Point(32, 35);
            this.labelDataType.Name = "labelDataType";
            this.labelDataType.Size = new System.Drawing.Size(57, 13);
            this.labelDataType.TabIndex = 189;
            this.labelDataType.Text = "Data Type";
            // 
            // pictureBoxTrue
            // 
            this.pictureBoxTrue.Image = global::BraroVan.Properties.Resources.ButtonTrueIcon;
            this.pictureBoxTrue.InitialImage = null;
            this.pictureBoxTrue.Location = new System.Drawing.Point(16, 56);
            this.pictureBoxTrue.Name = "pictureBoxTrue";
            this.pictureBoxTrue.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxTrue.TabIndex = 195;
            this.pictureBoxTrue.TabStop = false;
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // labelFunctionVariable1
            // 
            this.labelFunctionVariable1.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionVariable1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable1.Location = new System.Drawing.Point(38, 54);
            this.labelFunctionVariable1.Name = "labelFunctionVariable1";
            this.labelFunctionVariable1.Size = new System.Drawing.Size(200, 21);
            this.labelFunctionVariable1.TabIndex = 196;
            this.labelFunctionVariable1.Text = "UNDEF";
            this.labelFunctionVariable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunctionVariable2
            // 
            this.labelFunctionVariable2.BackColor = System.Drawing.SystemColors.Window;
            this.labelFunctionVariable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunctionVariable2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunctionVariable2.Location = new System.Drawing.Point(258, 54);
            this.labelFunctionVariable2.Name = "labelFunctionVariable2";
            this.labelFunctionVariable2.Size = new System.Drawing.Size(200, 21);
            this.labelFunctionVariable2.TabIndex = 197;
            this.labelFunctionVariable2.Text = "UNDEF";
            this.labelFunctionVariable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.Location = new System.Drawing.Point(220, 94);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(53, 13);
            this.labelFunction.TabIndex = 198;
            this.labelFunction.Text = "> UNDEF";
            // 
            // ProcessCompareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 266);
            this.Controls.Add(this.labelFunction);
            this.Controls.Add(this.labelFunctionVariable2);
            this.Controls.Add(this.labelFunctionVariable1);
            this.Controls.Add(this.pictureBoxTrue);
            this.Controls.Add(this.groupBoxValue);
            this.Controls.Add(this.labelFunctionComparator);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ProcessCompareForm";
            this.Text = "ProcessCompareForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProcessCompareForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDelta)).EndInit();
            this.groupBoxValue.ResumeLayout(false);
            this.groupBoxValue.PerformLayout();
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
        private System.Windows.Forms.Label labelFunctionComparator;
        private System.Windows.Forms.Label labelDeltaUnit;
        private System.Windows.Forms.Label labelDeltaThreshold;
        private System.Windows.Forms.NumericUpDown numericUpDownDelta;
        private System.Windows.Forms.GroupBox groupBoxValue;
        private System.Windows.Forms.PictureBox pictureBoxTrue;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.Label labelDataType;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelFunctionVariable1;
        private System.Windows.Forms.Label labelFunction;
        private System.Windows.Forms.Label labelFunctionVariable2;
    }
}
