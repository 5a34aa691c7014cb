namespace BraroVan.Easy.Tabs
{
    partial class modbus
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Componenti progettazione

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(modbus));
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelWrapper = new System.Windows.Forms.Panel();
            this.sendToSysLog = new System.Windows.Forms.CheckBox();
            this.rearm = new BraroVan.Easy.elements.rearm();
            this.notifications = new BraroVan.Easy.elements.notification();
            this.label1 = new System.Windows.Forms.Label();
            this.comboDataType = new System.Windows.Forms.ComboBox();
            this.actions = new BraroVan.Easy.elements.actions();
            this.buttonCondition = new System.Windows.Forms.Button();
            this.buttonTag = new System.Windows.Forms.Button();
            this.ModbusGrid = new System.Windows.Forms.DataGridView();
            this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sectionTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModbusGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.panelWrapper);
            this.panel1.Controls.Add(this.ModbusGrid);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(863, 540);
            this.panel1.TabIndex = 10;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(10, 199);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(843, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // panelWrapper
            // 
            this.panelWrapper.AutoScroll = true;
            this.panelWrapper.Controls.Add(this.sendToSysLog);
            this.panelWrapper.Controls.Add(this.rearm);
            this.panelWrapper.Controls.Add(this.notifications);
            this.panelWrapper.Controls.Add(this.label1);
            this.panelWrapper.Controls.Add(this.comboDataType);
            this.panelWrapper.Controls.Add(this.actions);
            this.panelWrapper.Controls.Add(this.buttonCondition);
            this.panelWrapper.Controls.Add(this.buttonTag);
            this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelWrapper.Location = new System.Drawing.Point(10, 202);
            this.panelWrapper.Name = "panelWrapper";
            this.panelWrapper.Size = new System.Drawing.Size(843, 328);
            this.panelWrapper.TabIndex = 4;
            // 
            // sendToSysLog
            // 
            this.sendToSysLog.AutoSize = true;
            this.sendToSysLog.Location = new System.Drawing.Point(378, 26);
            this.sendToSysLog.Name = "sendToSysLog";
            this.sendToSysLog.Size = new System.Drawing.Size(116, 17);
            this.sendToSysLog.TabIndex = 15;
            this.sendToSysLog.Text = "Append to SystLog";
            this.sendToSysLog.UseVisualStyleBackColor = true;
            // 
            // rearm
            // 
            this.rearm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rearm.AutoOnly = false;
            this.rearm.Location = new System.Drawing.Point(584, 199);
            this.rearm.Name = "rearm";
            this.rearm.Size = new System.Drawing.Size(222, 146);
            this.rearm.TabIndex = 13;
            // 
            // notifications
            // 
            this.notifications.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notifications.GroupList = ((System.Collections.Generic.List<int>)(resources.GetObject("notifications.GroupList")));
            this.notifications.Location = new System.Drawing.Point(3, 51);
            this.notifications.MaxCharacters = 40;
            this.notifications.Name = "notifications";
            this.notifications.Size = new System.Drawing.Size(803, 146);
            this.notifications.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Type";
            // 
            // comboDataType
            // 
            this.comboDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataType.FormattingEnabled = true;
            this.comboDataType.Items.AddRange(new object[] {
            "Digital",
            "Analogic"});
            this.comboDataType.Location = new System.Drawing.Point(19, 22);
            this.comboDataType.Name = "comboDataType";
            this.comboDataType.Size = new System.Drawing.Size(121, 21);
            this.comboDataType.TabIndex = 9;
            this.comboDataType.SelectedIndexChanged += new System.EventHandler(this.comboDataType_SelectedIndexChanged);
            // 
            // actions
            // 
            this.actions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.actions.isRecoveryEnabled = false;
            this.actions.Location = new System.Drawing.Point(0, 199);
            this.actions.Name = "actions";
            this.actions.Size = new System.Drawing.Size(578, 232);
            this.actions.TabIndex = 8;
            // 
            // buttonCondition
            // 
            this.buttonCondition.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonCondition.Image = ((System.Drawing.Image)(resources.GetObject("buttonCondition.Image")));
            this.buttonCondition.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCondition.Location = new System.Drawing.Point(266, 22);
            this.buttonCondition.Name = "buttonCondition";
            this.buttonCondition.Size = new System.Drawing.Size(106, 23);
            this.buttonCondition.TabIndex = 7;
            this.buttonCondition.Text = "Edit Condition";
            this.buttonCondition.UseVisualStyleBackColor = true;
            this.buttonCondition.Click += new System.EventHandler(this.buttonCondition_Click);
            // 
            // buttonTag
            // 
            this.buttonTag.ForeColor = System.Drawing.SystemColors.Highlight;
            this.buttonTag.Image = ((System.Drawing.Image)(resources.GetObject("buttonTag.Image")));
            this.buttonTag.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonTag.Location = new System.Drawing.Point(160, 22);
            this.buttonTag.Name = "buttonTag";
            this.buttonTag.Size = new System.Drawing.Size(100, 23);
            this.buttonTag.TabIndex = 6;
            this.buttonTag.Text = "Edit Tag";
            this.buttonTag.UseVisualStyleBackColor = true;
            this.buttonTag.Click += new System.EventHandler(this.buttonTag_Click);
            // 
            // ModbusGrid
            // 
            this.ModbusGrid.AllowUserToAddRows = false;
            this.ModbusGrid.AllowUserToDeleteRows = false;
            this.ModbusGrid.AllowUserToOrderColumns = true;
            this.ModbusGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ModbusGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ModbusGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnLevel,
            this.ColumnSender});
            this.ModbusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModbusGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ModbusGrid.Location = new System.Drawing.Point(10, 10);
            this.ModbusGrid.MultiSelect = false;
            this.ModbusGrid.Name = "ModbusGrid";
            this.ModbusGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ModbusGrid.Size = new System.Drawing.Size(843, 520);
            this.ModbusGrid.TabIndex = 3;
            this.ModbusGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModbusGrid_CellClick);
            this.ModbusGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ModbusGrid_CellDoubleClick);
            // 
            // ColumnLevel
            // 
            this.ColumnLevel.HeaderText = "Name";
            this.ColumnLevel.Name = "ColumnLevel";
            this.ColumnLevel.ReadOnly = true;
            this.ColumnLevel.Width = 150;
            // 
            // ColumnSender
            // 
            this.ColumnSender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnSender.HeaderText = "Condition";
            this.ColumnSender.Name = "ColumnSender";
            // 
            // sectionTitle
            // 
            this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.sectionTitle.Location = new System.Drawing.Point(0, 0);
            this.sectionTitle.Name = "sectionTitle";
            this.sectionTitle.Size = new System.Drawing.Size(863, 32);
            this.sectionTitle.TabIndex = 9;
            this.sectionTitle.Text = "Modbus ";
            this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // modbus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.sectionTitle);
            this.Name = "modbus";
            this.Size = new System.Drawing.Size(863, 572);
            this.panel1.ResumeLayout(false);
            this.panelWrapper.ResumeLayout(false);
            this.panelWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModbusGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelWrapper;
        private System.Windows.Forms.DataGridView ModbusGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSender;
        private System.Windows.Forms.Button buttonCondition;
        private System.Windows.Forms.Button buttonTag;
        private System.Windows.Forms.Label sectionTitle;
        private System.Windows.Forms.Splitter splitter1;
        private Easy.elements.actions actions;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboDataType;
        private Easy.elements.notification notifications;
        private Easy.elements.rearm rearm;
        private System.Windows.Forms.CheckBox sendToSysLog;
    }
}
