namespace Seal.Windows.Panel
{
    partial class XVarsTagFilterForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XVarsTagFilterForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxFilter = new System.Windows.Forms.GroupBox();
            this.labelParam2 = new System.Windows.Forms.Label();
            this.labelParam1 = new System.Windows.Forms.Label();
            this.labelFunction = new System.Windows.Forms.Label();
            this.numericUpDownParam2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownParam1 = new System.Windows.Forms.NumericUpDown();
            this.comboBoxFilterFunction = new System.Windows.Forms.ComboBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParam2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParam1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 143);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(172, 143);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 183;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(66, 143);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 182;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxFilter
            // 
            this.groupBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFilter.Controls.Add(this.labelParam2);
            this.groupBoxFilter.Controls.Add(this.labelParam1);
            this.groupBoxFilter.Controls.Add(this.labelFunction);
            this.groupBoxFilter.Controls.Add(this.numericUpDownParam2);
            this.groupBoxFilter.Controls.Add(this.numericUpDownParam1);
            this.groupBoxFilter.Controls.Add(this.comboBoxFilterFunction);
            this.groupBoxFilter.Location = new System.Drawing.Point(12, 13);
            this.groupBoxFilter.Name = "groupBoxFilter";
            this.groupBoxFilter.Size = new System.Drawing.Size(260, 124);
            this.groupBoxFilter.TabIndex = 189;
            this.groupBoxFilter.TabStop = false;
            this.groupBoxFilter.Text = "Apply Filter";
            // 
            // labelParam2
            // 
            this.labelParam2.AutoSize = true;
            this.labelParam2.Location = new System.Drawing.Point(7, 91);
            this.labelParam2.Name = "labelParam2";
            this.labelParam2.Size = new System.Drawing.Size(20, 13);
            this.labelParam2.TabIndex = 191;
            this.labelParam2.Text = "P2";
            this.labelParam2.Visible = false;
            // 
            // labelParam1
            // 
            this.labelParam1.AutoSize = true;
            this.labelParam1.Location = new System.Drawing.Point(7, 65);
            this.labelParam1.Name = "labelParam1";
            this.labelParam1.Size = new System.Drawing.Size(20, 13);
            this.labelParam1.TabIndex = 190;
            this.labelParam1.Text = "P1";
            this.labelParam1.Visible = false;
            // 
            // labelFunction
            // 
            this.labelFunction.AutoSize = true;
            this.labelFunction.Location = new System.Drawing.Point(7, 36);
            this.labelFunction.Name = "labelFunction";
            this.labelFunction.Size = new System.Drawing.Size(48, 13);
            this.labelFunction.TabIndex = 189;
            this.labelFunction.Text = "Function";
            // 
            // numericUpDownParam2
            // 
            this.numericUpDownParam2.DecimalPlaces = 5;
            this.numericUpDownParam2.Location = new System.Drawing.Point(120, 89);
            this.numericUpDownParam2.Name = "numericUpDownParam2";
            this.numericUpDownParam2.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownParam2.TabIndex = 188;
            this.numericUpDownParam2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownParam2.Visible = false;
            // 
            // numericUpDownParam1
            // 
            this.numericUpDownParam1.DecimalPlaces = 5;
            this.numericUpDownParam1.Location = new System.Drawing.Point(119, 63);
            this.numericUpDownParam1.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.numericUpDownParam1.Name = "numericUpDownParam1";
            this.numericUpDownParam1.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownParam1.TabIndex = 187;
            this.numericUpDownParam1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownParam1.Visible = false;
            // 
            // comboBoxFilterFunction
            // 
            this.comboBoxFilterFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilterFunction.FormattingEnabled = true;
            this.comboBoxFilterFunction.Location = new System.Drawing.Point(119, 33);
            this.comboBoxFilterFunction.Name = "comboBoxFilter";
            this.comboBoxFilterFunction.Size = new System.Drawing.Size(121, 21);
            this.comboBoxFilterFunction.TabIndex = 186;
            this.comboBoxFilterFunction.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilter_SelectedIndexChanged);
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // XVarsTagFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 178);
            this.Controls.Add(this.groupBoxFilter);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XVarsTagFilterForm";
            this.Text = "Read Request Filter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XVarsTagFilterForm_FormClosed);
            this.groupBoxFilter.ResumeLayout(false);
            this.groupBoxFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParam2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownParam1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxFilter;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Label labelParam2;
        private System.Windows.Forms.Label labelParam1;
        private System.Windows.Forms.Label labelFunction;
        private System.Windows.Forms.NumericUpDown numericUpDownParam2;
        private System.Windows.Forms.NumericUpDown numericUpDownParam1;
        private System.Windows.Forms.ComboBox comboBoxFilterFunction;
    }
}
