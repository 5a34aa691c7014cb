namespace BraroVan.ProjectModel.DataForms
{
    partial class ActionPointBitSetDataForm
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
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.groupBoxBit = new System.Windows.Forms.GroupBox();
            this.labelOutput = new System.Windows.Forms.Label();
            this.labelOutputVariable = new System.Windows.Forms.Label();
            this.labelBit = new System.Windows.Forms.Label();
            this.numericUpDownBit = new System.Windows.Forms.NumericUpDown();
            this.labelFunction = new System.Windows.Forms.Label();
            this.groupBoxBit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBit)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(293, 165);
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
            this.buttonApply.Location = new System.Drawing.Point(212, 165);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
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
            this.textBoxLabel.Text = "ACT";
            this.textBoxLabel.Leave += new System.EventHandler(this.textBoxLabel_Leave);
            // 
            // labelDescription
            // 
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(228, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(140, 13);
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Text = "Bit Set";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBoxBit
            // 
            this.groupBoxBit.Controls.Add(this.labelOutput);
            this.groupBoxBit.Controls.Add(this.labelOutputVariable);
            this.groupBoxBit.Controls.Add(this.labelBit);
            this.groupBoxBit.Controls.Add(this.numericUpDownBit);
            this.groupBoxBit.Controls.Add(this.labelFunction);
            this.groupBoxBit.Location = new System.Drawing.Point(12, 56);
            this.groupBoxBit.Name = "groupBoxBit";
            this.groupBoxBit.Size = new System.Drawing.Size(356, 96);
            this.groupBoxBit.TabIndex = 1;
            this.groupBoxBit.TabStop = false;
            this.groupBoxBit.Text = "Bit Action";
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(16, 26);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(39, 13);
            this.labelOutput.TabIndex = 0;
            this.labelOutput.Text = "Output";
            // 
            // labelOutputVariable
            // 
            this.labelOutputVariable.BackColor = System.Drawing.SystemColors.Window;
            this.labelOutputVariable.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelOutputVariable.Location = new System.Drawing.Point(100, 22);
            this.labelOutputVariable.Name = "labelOutputVariable";
            this.labelOutputVariable.Size = new System.Drawing.Size(240, 21);
            this.labelOutputVariable.TabIndex = 1;
            this.labelOutputVariable.Text = "UNDEF";
            this.labelOutputVariable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelBit
            // 
            this.labelBit.AutoSize = true;
            this.labelBit.Location = new System.Drawing.Point(16, 60);
            this.labelBit.Name = "labelBit";
            this.labelBit.Size = new System.Drawing.Size(19, 13);
            this.labelBit.TabIndex = 2;
            this.labelBit.Text = "Bit";
            // 
            // numericUpDownBit
            // 
            this.numericUpDownBit.Location = new System.Drawing.Point(100, 58);
            this.numericUpDownBit.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownBit.Name = "numericUpDownBit";
            this.numericUpDownBit.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownBit.TabIndex = 3;
            this.numericUpDownBit.ValueChanged += new System.EventHandler(this.numericUpDownBit_ValueChanged);
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelFunction.Location = new System.Drawing.Point(180, 60);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(53, 13);
            this.labelFunction.TabIndex = 4;
            this.labelFunction.Text = "BIT 0 = 1";
            // 
            // ActionPointBitSetDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.Controls.Add(this.groupBoxBit);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ActionPointBitSetDataForm";
            this.Text = "ActionPointBitSetDataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ActionPointBitSetDataForm_FormClosed);
            this.groupBoxBit.ResumeLayout(false);
            this.groupBoxBit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.GroupBox groupBoxBit;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Label labelOutputVariable;
        private System.Windows.Forms.Label labelBit;
        private System.Windows.Forms.NumericUpDown numericUpDownBit;
        private System.Windows.Forms.Label labelFunction;
    }
}
