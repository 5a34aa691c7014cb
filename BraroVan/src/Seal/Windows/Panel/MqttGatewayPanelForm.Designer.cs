namespace Seal.Windows.Panel
{
    partial class MqttGatewayPanelForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MqttGatewayPanelForm));
            this.dataGridViewVariables = new System.Windows.Forms.DataGridView();
            this.ColumnVid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApplicatioNamespace = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.MasterTopic = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.GetSetSuffix = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnPublish = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnPublishTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSubscribe = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnSubscribeTopic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonDebugExportJSON = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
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
            this.ColumnVid,
            this.ColumnAddress,
            this.ColumnLabel,
            this.ApplicatioNamespace,
            this.MasterTopic,
            this.GetSetSuffix,
            this.ColumnPublish,
            this.ColumnPublishTopic,
            this.ColumnSubscribe,
            this.ColumnSubscribeTopic,
            this.ColumnDescription});
            this.dataGridViewVariables.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewVariables.Location = new System.Drawing.Point(1, 49);
            this.dataGridViewVariables.MultiSelect = false;
            this.dataGridViewVariables.Name = "dataGridViewVariables";
            this.dataGridViewVariables.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVariables.Size = new System.Drawing.Size(999, 231);
            this.dataGridViewVariables.TabIndex = 1;
            this.dataGridViewVariables.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVariables_CellEndEdit);
            this.dataGridViewVariables.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVariables_CellValueChanged);
            this.dataGridViewVariables.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewVariables_CurrentCellDirtyStateChanged);
            // 
            // ColumnVid
            // 
            this.ColumnVid.HeaderText = "VID";
            this.ColumnVid.Name = "ColumnVid";
            this.ColumnVid.ReadOnly = true;
            this.ColumnVid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnVid.Width = 60;
            // 
            // ColumnAddress
            // 
            this.ColumnAddress.HeaderText = "Address";
            this.ColumnAddress.Name = "ColumnAddress";
            this.ColumnAddress.ReadOnly = true;
            this.ColumnAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnAddress.Width = 50;
            // 
            // ColumnLabel
            // 
            this.ColumnLabel.HeaderText = "Label";
            this.ColumnLabel.Name = "ColumnLabel";
            this.ColumnLabel.ReadOnly = true;
            this.ColumnLabel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnLabel.Width = 80;
            // 
            // ApplicatioNamespace
            // 
            this.ApplicatioNamespace.HeaderText = "Application Namespace";
            this.ApplicatioNamespace.Name = "ApplicatioNamespace";
            this.ApplicatioNamespace.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ApplicatioNamespace.Width = 70;
            // 
            // MasterTopic
            // 
            this.MasterTopic.HeaderText = "Master Topic";
            this.MasterTopic.Name = "MasterTopic";
            this.MasterTopic.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MasterTopic.Width = 50;
            // 
            // GetSetSuffix
            // 
            this.GetSetSuffix.HeaderText = "Suffix get/set";
            this.GetSetSuffix.Name = "GetSetSuffix";
            this.GetSetSuffix.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.GetSetSuffix.Width = 50;
            // 
            // ColumnPublish
            // 
            this.ColumnPublish.HeaderText = "Publish";
            this.ColumnPublish.Name = "ColumnPublish";
            this.ColumnPublish.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnPublish.Width = 60;
            // 
            // ColumnPublishTopic
            // 
            this.ColumnPublishTopic.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnPublishTopic.HeaderText = "Publish Topic";
            this.ColumnPublishTopic.Name = "ColumnPublishTopic";
            this.ColumnPublishTopic.ReadOnly = true;
            this.ColumnPublishTopic.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnSubscribe
            // 
            this.ColumnSubscribe.HeaderText = "Subscribe";
            this.ColumnSubscribe.Name = "ColumnSubscribe";
            this.ColumnSubscribe.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnSubscribe.Width = 60;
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
            this.buttonApply.Location = new System.Drawing.Point(782, 286);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 188;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(888, 286);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 187;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.AutoSize = true;
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new System.Drawing.Point(850, 24);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(131, 13);
            this.labelDescription.TabIndex = 196;
            this.labelDescription.Text = "Configure MQTT Gateway";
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
            this.textBoxLabel.TabIndex = 195;
            this.textBoxLabel.Text = "MQTT";
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // buttonDebugExportJSON
            // 
            this.buttonDebugExportJSON.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDebugExportJSON.Location = new System.Drawing.Point(626, 286);
            this.buttonDebugExportJSON.Name = "buttonDebugExportJSON";
            this.buttonDebugExportJSON.Size = new System.Drawing.Size(150, 23);
            this.buttonDebugExportJSON.TabIndex = 197;
            this.buttonDebugExportJSON.Text = "DEBUG EXPORT JSON";
            this.buttonDebugExportJSON.UseVisualStyleBackColor = true;
            this.buttonDebugExportJSON.Visible = false;
            this.buttonDebugExportJSON.Click += new System.EventHandler(this.buttonDebugExportJSON_Click);
            // 
            // MqttGatewayPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 321);
            this.Controls.Add(this.buttonDebugExportJSON);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.dataGridViewVariables);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MqttGatewayPanelForm";
            this.Text = "MQTT Gateway";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MqttGatewayPanelForm_FormClosed);
            this.Shown += new System.EventHandler(this.MqttGatewayPanelForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewVariables;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLabel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ApplicatioNamespace;
        private System.Windows.Forms.DataGridViewCheckBoxColumn MasterTopic;
        private System.Windows.Forms.DataGridViewCheckBoxColumn GetSetSuffix;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnPublish;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPublishTopic;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnSubscribe;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSubscribeTopic;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        private System.Windows.Forms.Button buttonDebugExportJSON;
    }
}
