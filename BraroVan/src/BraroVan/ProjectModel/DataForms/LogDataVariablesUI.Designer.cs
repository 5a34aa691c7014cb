namespace BraroVan.ProjectModel.DataForms
{
    partial class LogDataVariables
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle labelCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogDataVariables));
            this.buttonSelectNoneVars = new System.Windows.Forms.Button();
            this.buttonSelectAllvars = new System.Windows.Forms.Button();
            this.dataGridViewVariables = new System.Windows.Forms.DataGridView();
            this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVariable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ImageGridList = new System.Windows.Forms.ImageList(this.components);
            this.labelDataLogger = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSelectNoneVars
            // 
            this.buttonSelectNoneVars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSelectNoneVars.Location = new System.Drawing.Point(115, 458);
            this.buttonSelectNoneVars.Name = "buttonSelectNoneVars";
            this.buttonSelectNoneVars.Size = new System.Drawing.Size(100, 23);
            this.buttonSelectNoneVars.TabIndex = 195;
            this.buttonSelectNoneVars.Text = "Select none";
            this.buttonSelectNoneVars.UseVisualStyleBackColor = true;
            this.buttonSelectNoneVars.Click += new System.EventHandler(this.buttonSelectNoneVars_Click);
            // 
            // buttonSelectAllvars
            // 
            this.buttonSelectAllvars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSelectAllvars.Location = new System.Drawing.Point(9, 458);
            this.buttonSelectAllvars.Name = "buttonSelectAllvars";
            this.buttonSelectAllvars.Size = new System.Drawing.Size(100, 23);
            this.buttonSelectAllvars.TabIndex = 194;
            this.buttonSelectAllvars.Text = "Select All";
            this.buttonSelectAllvars.UseVisualStyleBackColor = true;
            this.buttonSelectAllvars.Click += new System.EventHandler(this.buttonSelectAllvars_Click);
            // 
            // dataGridViewVariables
            // 
            this.dataGridViewVariables.AllowUserToAddRows = false;
            this.dataGridViewVariables.AllowUserToDeleteRows = false;
            this.dataGridViewVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewVariables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVariables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIndex,
            this.ColumnVariable,
            this.ColumnType,
            this.ColumnLabel,
            this.ColumnUnit,
            this.ColumnEnable});
            this.dataGridViewVariables.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewVariables.Location = new System.Drawing.Point(9, 10);
            this.dataGridViewVariables.MultiSelect = false;
            this.dataGridViewVariables.Name = "dataGridViewVariables";
            this.dataGridViewVariables.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVariables.Size = new System.Drawing.Size(638, 442);
            this.dataGridViewVariables.TabIndex = 193;
            this.dataGridViewVariables.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVariables_CellEndEdit);
            // 
            // ColumnIndex
            // 
            this.ColumnIndex.HeaderText = "#";
            this.ColumnIndex.Name = "ColumnIndex";
            this.ColumnIndex.ReadOnly = true;
            this.ColumnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnIndex.Width = 40;
            // 
            // ColumnVariable
            // 
            this.ColumnVariable.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnVariable.FillWeight = 50F;
            this.ColumnVariable.HeaderText = "Variable";
            this.ColumnVariable.Name = "ColumnVariable";
            this.ColumnVariable.ReadOnly = true;
            this.ColumnVariable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnVariable.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnType
            // 
            this.ColumnType.FillWeight = 12.54628F;
            this.ColumnType.HeaderText = "Type";
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.ReadOnly = true;
            this.ColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnType.Visible = false;
            this.ColumnType.Width = 50;
            // 
            // ColumnLabel
            // 
            this.ColumnLabel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            labelCellStyle.ForeColor = System.Drawing.SystemColors.Highlight;
            this.ColumnLabel.DefaultCellStyle = labelCellStyle;
            this.ColumnLabel.FillWeight = 30F;
            this.ColumnLabel.HeaderText = "Variable name";
            this.ColumnLabel.Name = "ColumnLabel";
            // 
            // ColumnUnit
            // 
            this.ColumnUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnUnit.FillWeight = 20.45614F;
            this.ColumnUnit.HeaderText = "Unit";
            this.ColumnUnit.Name = "ColumnUnit";
            // 
            // ColumnEnable
            // 
            this.ColumnEnable.HeaderText = "Log";
            this.ColumnEnable.Name = "ColumnEnable";
            this.ColumnEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnEnable.Width = 50;
            // 
            // ImageGridList
            // 
            this.ImageGridList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageGridList.ImageStream")));
            this.ImageGridList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageGridList.Images.SetKeyName(0, "application_32xMD.png");
            // 
            // labelDataLogger
            // 
            this.labelDataLogger.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDataLogger.AutoSize = true;
            this.labelDataLogger.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDataLogger.Location = new System.Drawing.Point(421, 463);
            this.labelDataLogger.Name = "labelDataLogger";
            this.labelDataLogger.Size = new System.Drawing.Size(226, 13);
            this.labelDataLogger.TabIndex = 196;
            this.labelDataLogger.Text = "You mus enable datalogger to modify variables";
            // 
            // LogDataVariables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDataLogger);
            this.Controls.Add(this.buttonSelectNoneVars);
            this.Controls.Add(this.buttonSelectAllvars);
            this.Controls.Add(this.dataGridViewVariables);
            this.Name = "LogDataVariables";
            this.Size = new System.Drawing.Size(658, 489);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVariables)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonSelectNoneVars;
        private System.Windows.Forms.Button buttonSelectAllvars;
        private System.Windows.Forms.DataGridView dataGridViewVariables;
        private System.Windows.Forms.ImageList ImageGridList;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVariable;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUnit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnEnable;
        private System.Windows.Forms.Label labelDataLogger;
    }
}
