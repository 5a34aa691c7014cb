namespace BraroVan
{
    partial class WorkspaceImport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspaceImport));
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.Progress = new System.Windows.Forms.ProgressBar();
            this.labelFileSelected = new System.Windows.Forms.Label();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.Worker = new System.ComponentModel.BackgroundWorker();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.buttonStart = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ImportOlder = new System.Windows.Forms.CheckBox();
            this.ImportNew = new System.Windows.Forms.CheckBox();
            this.ImportIdentical = new System.Windows.Forms.CheckBox();
            this.ImportNewer = new System.Windows.Forms.CheckBox();
            this.ProcessWorker = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.BuildID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTimestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(6, 341);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(38, 13);
            this.labelStatus.TabIndex = 185;
            this.labelStatus.Text = "Ready";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(597, 444);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 184;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Progress
            // 
            this.Progress.Location = new System.Drawing.Point(9, 357);
            this.Progress.Name = "Progress";
            this.Progress.Size = new System.Drawing.Size(480, 23);
            this.Progress.TabIndex = 183;
            // 
            // labelFileSelected
            // 
            this.labelFileSelected.BackColor = System.Drawing.SystemColors.Window;
            this.labelFileSelected.Location = new System.Drawing.Point(9, 31);
            this.labelFileSelected.Name = "labelFileSelected";
            this.labelFileSelected.Size = new System.Drawing.Size(537, 20);
            this.labelFileSelected.TabIndex = 182;
            this.labelFileSelected.Text = "No fle selected";
            this.labelFileSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelect.Image")));
            this.buttonSelect.Location = new System.Drawing.Point(553, 30);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(29, 23);
            this.buttonSelect.TabIndex = 181;
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // Worker
            // 
            this.Worker.WorkerReportsProgress = true;
            this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BuildID,
            this.ColumnTimestamp,
            this.ColumnLevel});
            this.dataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGrid.Location = new System.Drawing.Point(9, 146);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.Size = new System.Drawing.Size(573, 178);
            this.dataGrid.TabIndex = 186;
            // 
            // buttonStart
            // 
            this.buttonStart.Enabled = false;
            this.buttonStart.Location = new System.Drawing.Point(507, 357);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 187;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ImportNewer);
            this.groupBox1.Controls.Add(this.ImportIdentical);
            this.groupBox1.Controls.Add(this.ImportNew);
            this.groupBox1.Controls.Add(this.ImportOlder);
            this.groupBox1.Location = new System.Drawing.Point(9, 65);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(573, 64);
            this.groupBox1.TabIndex = 188;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import Configuration";
            // 
            // ImportOlder
            // 
            this.ImportOlder.AutoSize = true;
            this.ImportOlder.Location = new System.Drawing.Point(327, 32);
            this.ImportOlder.Name = "ImportOlder";
            this.ImportOlder.Size = new System.Drawing.Size(136, 17);
            this.ImportOlder.TabIndex = 0;
            this.ImportOlder.Text = "Import if source is Older";
            this.ImportOlder.UseVisualStyleBackColor = true;
            // 
            // ImportNew
            // 
            this.ImportNew.AutoSize = true;
            this.ImportNew.Checked = true;
            this.ImportNew.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ImportNew.Location = new System.Drawing.Point(19, 32);
            this.ImportNew.Name = "ImportNew";
            this.ImportNew.Size = new System.Drawing.Size(154, 17);
            this.ImportNew.TabIndex = 1;
            this.ImportNew.Text = "Import if not present (NEW)";
            this.ImportNew.UseVisualStyleBackColor = true;
            // 
            // ImportIdentical
            // 
            this.ImportIdentical.AutoSize = true;
            this.ImportIdentical.Location = new System.Drawing.Point(469, 32);
            this.ImportIdentical.Name = "ImportIdentical";
            this.ImportIdentical.Size = new System.Drawing.Size(98, 17);
            this.ImportIdentical.TabIndex = 2;
            this.ImportIdentical.Text = "Import Identical";
            this.ImportIdentical.UseVisualStyleBackColor = true;
            // 
            // ImportNewer
            // 
            this.ImportNewer.AutoSize = true;
            this.ImportNewer.Checked = true;
            this.ImportNewer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ImportNewer.Location = new System.Drawing.Point(179, 32);
            this.ImportNewer.Name = "ImportNewer";
            this.ImportNewer.Size = new System.Drawing.Size(142, 17);
            this.ImportNewer.TabIndex = 3;
            this.ImportNewer.Text = "Import if source is Newer";
            this.ImportNewer.UseVisualStyleBackColor = true;
            // 
            // ProcessWorker
            // 
            this.ProcessWorker.WorkerReportsProgress = true;
            this.ProcessWorker.WorkerSupportsCancellation = true;
            this.ProcessWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ProcessWorker_DoWork);
            this.ProcessWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.ProcessWorker_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 189;
            this.label1.Text = "File to import";
            // 
            // BuildID
            // 
            this.BuildID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BuildID.HeaderText = "Build ID";
            this.BuildID.Name = "BuildID";
            this.BuildID.ReadOnly = true;
            // 
            // ColumnTimestamp
            // 
            this.ColumnTimestamp.HeaderText = "Timestamp";
            this.ColumnTimestamp.Name = "ColumnTimestamp";
            this.ColumnTimestamp.ReadOnly = true;
            this.ColumnTimestamp.Width = 180;
            // 
            // ColumnLevel
            // 
            this.ColumnLevel.FillWeight = 150F;
            this.ColumnLevel.HeaderText = "Status";
            this.ColumnLevel.Name = "ColumnLevel";
            this.ColumnLevel.ReadOnly = true;
            this.ColumnLevel.Width = 80;
            // 
            // WorkspaceImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 392);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.Progress);
            this.Controls.Add(this.labelFileSelected);
            this.Controls.Add(this.buttonSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkspaceImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Workspace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkspaceImport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ProgressBar Progress;
        private System.Windows.Forms.Label labelFileSelected;
        private System.Windows.Forms.Button buttonSelect;
        private System.ComponentModel.BackgroundWorker Worker;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ImportOlder;
        private System.Windows.Forms.CheckBox ImportNewer;
        private System.Windows.Forms.CheckBox ImportIdentical;
        private System.Windows.Forms.CheckBox ImportNew;
        private System.ComponentModel.BackgroundWorker ProcessWorker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn BuildID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTimestamp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLevel;
    }
}
