namespace Seal.Windows.Panel
{
    partial class ModbusGatewayPanelForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusGatewayPanelForm));
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.dataGridViewVariables = new System.Windows.Forms.DataGridView();
            this.labelDescription = new System.Windows.Forms.Label();
            this.checkBoxEnableGTWY = new System.Windows.Forms.CheckBox();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.ColumnSkip = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAddressMinus = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnAddressPlus = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVidMinus = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnVidPlus = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ColumnPublishTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSubscribeTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 286);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 185;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(722, 286);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 190;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(616, 286);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 189;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // dataGridViewVariables
            // 
            this.dataGridViewVariables.AllowUserToAddRows = false;
            this.dataGridViewVariables.AllowUserToDeleteRows = false;
            this.dataGridViewVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewVariables.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewVariables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnSkip,
            this.ColumnAddress,
            this.ColumnAddressMinus,
            this.ColumnAddressPlus,
            this.ColumnType,
            this.ColumnLabel,
            this.ColumnVid,
            this.ColumnVidMinus,
            this.ColumnVidPlus,
            this.ColumnPublishTopic,
            this.ColumnSubscribeTopic,
            this.ColumnDescription});
            this.dataGridViewVariables.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewVariables.Location = new System.Drawing.Point(0, 49);
            this.dataGridViewVariables.MultiSelect = false;
            this.dataGridViewVariables.Name = "dataGridViewVariables";
            this.dataGridViewVariables.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVariables.ShowCellErrors = false;
            this.dataGridViewVariables.ShowCellToolTips = false;
            this.dataGridViewVariables.ShowEditingIcon = false;
            this.dataGridViewVariables.Size = new System.Drawing.Size(835, 231);
            this.dataGridViewVariables.TabIndex = 191;
            this.dataGridViewVariables.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVariables_CellContentClick);
            this.dataGridViewVariables.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVariables_CellEndEdit);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(684, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(138, 13);
            this.labelDescription.TabIndex = 194;
            this.labelDescription.Text = "Configure Modbus Gateway";
            // 
            // checkBoxEnableGTWY
            // 
            this.checkBoxEnableGTWY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEnableGTWY.AutoSize = true;
            this.checkBoxEnableGTWY.Location = new System.Drawing.Point(126, 23);
            this.checkBoxEnableGTWY.Name = "checkBoxEnableGTWY";
            this.checkBoxEnableGTWY.Size = new System.Drawing.Size(141, 17);
            this.checkBoxEnableGTWY.TabIndex = 193;
            this.checkBoxEnableGTWY.Text = "Enable Custom Mapping";
            this.checkBoxEnableGTWY.UseVisualStyleBackColor = true;
            this.checkBoxEnableGTWY.CheckedChanged += new System.EventHandler(this.checkBoxEnableGTWY_CheckedChanged);
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLabel.Location = new System.Drawing.Point(12, 12);
            this.textBoxLabel.MaxLength = 7;
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.ReadOnly = true;
            this.textBoxLabel.Size = new System.Drawing.Size(108, 31);
            this.textBoxLabel.TabIndex = 192;
            this.textBoxLabel.Text = "MODBUS";
            // 
            // ColumnSkip
            // 
            this.ColumnSkip.HeaderText = "Skip";
            this.ColumnSkip.Name = "ColumnSkip";
            this.ColumnSkip.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnSkip.Width = 40;
            // 
            // ColumnAddress
            // 
            this.ColumnAddress.HeaderText = "Address";
            this.ColumnAddress.Name = "ColumnAddress";
            this.ColumnAddress.ReadOnly = true;
            this.ColumnAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnAddress.Width = 70;
            // 
            // ColumnAddressMinus
            // 
            this.ColumnAddressMinus.HeaderText = "";
            this.ColumnAddressMinus.Name = "ColumnAddressMinus";
            this.ColumnAddressMinus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnAddressMinus.Width = 24;
            // 
            // ColumnAddressPlus
            // 
            this.ColumnAddressPlus.HeaderText = "";
            this.ColumnAddressPlus.Name = "ColumnAddressPlus";
            this.ColumnAddressPlus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnAddressPlus.Width = 24;
            // 
            // ColumnType
            // 
            this.ColumnType.HeaderText = "Type";
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            this.ColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnType.Width = 50;
            // 
            // ColumnLabel
            // 
            this.ColumnLabel.HeaderText = "Label";
            this.ColumnLabel.Name = "ColumnLabel";
            this.ColumnLabel.ReadOnly = true;
            this.ColumnLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLabel.Width = 80;
            // 
            // ColumnVid
            // 
            this.ColumnVid.HeaderText = "VID";
            this.ColumnVid.Name = "ColumnVid";
            this.ColumnVid.ReadOnly = true;
            this.ColumnVid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnVid.Width = 50;
            // 
            // ColumnVidMinus
            // 
            this.ColumnVidMinus.HeaderText = "";
            this.ColumnVidMinus.Name = "ColumnVidMinus";
            this.ColumnVidMinus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnVidMinus.Width = 24;
            // 
            // ColumnVidPlus
            // 
            this.ColumnVidPlus.HeaderText = "";
            this.ColumnVidPlus.Name = "ColumnVidPlus";
            this.ColumnVidPlus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnVidPlus.Width = 24;
            // 
            // ColumnPublishTopic
            // 
            this.ColumnPublishTopic.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnPublishTopic.HeaderText = "Publish Topic";
            this.ColumnPublishTopic.Name = "ColumnPublishTopic";
            this.ColumnPublishTopic.ReadOnly = true;
            this.ColumnPublishTopic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnSubscribeTopic
            // 
            this.ColumnSubscribeTopic.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnSubscribeTopic.HeaderText = "Subscribe Topic";
            this.ColumnSubscribeTopic.Name = "ColumnSubscribeTopic";
            this.ColumnSubscribeTopic.ReadOnly = true;
            this.ColumnSubscribeTopic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDescription.HeaderText = "Description";
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.ReadOnly = true;
            this.ColumnDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ModbusGatewayPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 321);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.checkBoxEnableGTWY);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.dataGridViewVariables);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonShowHelp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ModbusGatewayPanelForm";
            this.Text = "Modbus Gateway";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModbusGatewayPanelForm_FormClosed);
            this.Shown += new System.EventHandler(this.ModbusGatewayPanelForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridView dataGridViewVariables;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.CheckBox checkBoxEnableGTWY;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSkip;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAddress;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnAddressMinus;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnAddressPlus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVid;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnVidMinus;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnVidPlus;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPublishTopic;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSubscribeTopic;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
    }
}
