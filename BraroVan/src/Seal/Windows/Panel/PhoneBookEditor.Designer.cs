using System.Drawing;
using System.Windows.Forms;
namespace Seal.Windows.Panel
{
    partial class PhoneBookEditor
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

        private DataGridView dataGridNumbers;
        private DataGridViewTextBoxColumn ColumnIndex;
        private DataGridViewTextBoxColumn ColumnLabel;
        private Button buttonClose;
        private Button buttonAdd;
        private Button buttonDelete;
        private Label labelDescription;
        private Button buttonShowHelp;
        private ToolStrip toolStripMenu;
        private ToolStripButton toolStripButtonReset;
        private ToolStripButton toolStripButtonImport;
        private ToolStripButton toolStripButtonExport;
        private ToolStripButton toolStripButtonUpload;
        private ToolStripButton toolStripButtonImportBinary;

        private void InitializeComponent()
        {
            this.dataGridNumbers = new DataGridView();
            this.ColumnIndex = new DataGridViewTextBoxColumn();
            this.ColumnLabel = new DataGridViewTextBoxColumn();
            this.buttonClose = new Button();
            this.buttonAdd = new Button();
            this.buttonDelete = new Button();
            this.labelDescription = new Label();
            this.buttonShowHelp = new Button();
            this.toolStripMenu = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonImportBinary = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpload = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridNumbers)).BeginInit();
            this.toolStripMenu.SuspendLayout();
            this.SuspendLayout();
            this.dataGridNumbers.AllowUserToAddRows = false;
            this.dataGridNumbers.AllowUserToDeleteRows = false;
            this.dataGridNumbers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridNumbers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridNumbers.Columns.AddRange(new DataGridViewColumn[] { this.ColumnIndex, this.ColumnLabel});
            this.dataGridNumbers.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridNumbers.Location = new Point(12, 57);
            this.dataGridNumbers.Name = "dataGridNumbers";
            this.dataGridNumbers.RowHeadersVisible = false;
            this.dataGridNumbers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridNumbers.Size = new Size(558, 352);
            this.dataGridNumbers.TabIndex = 3;
            this.dataGridNumbers.CellClick += new DataGridViewCellEventHandler(this.dataGridNumbers_CellClick);
            this.dataGridNumbers.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridNumbers_CellEndEdit);
            // 
            // ColumnIndex
            // 
            this.ColumnIndex.HeaderText = "#";
            this.ColumnIndex.Name = "ColumnIndex";
            this.ColumnIndex.ReadOnly = true;
            this.ColumnIndex.Resizable = DataGridViewTriState.False;
            this.ColumnIndex.Width = 40;
            // 
            // ColumnLabel
            // 
            this.ColumnLabel.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnLabel.HeaderText = "Number";
            this.ColumnLabel.Name = "ColumnLabel";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(495, 415);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "CLOSE";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Image = global::Seal.Properties.Resources.ImageButtonPlus;
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.Location = new Point(118, 415);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(135, 23);
            this.buttonAdd.TabIndex = 7;
            this.buttonAdd.Text = "Add Phone Number";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight; 
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = global::Seal.Properties.Resources.ImageButtonMinus;
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.Location = new Point(259, 415);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new Size(135, 23);
            this.buttonDelete.TabIndex = 8;
            this.buttonDelete.Text = "Delete Phone Number";
            this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Right)));
            this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelDescription.Location = new Point(12, 29);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new Size(246, 18);
            this.labelDescription.TabIndex = 255;
            this.labelDescription.Text = "Select CSV file, Edit and export to SD";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
            this.buttonShowHelp.Location = new Point(12,415);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new Size(32, 23);
            this.buttonShowHelp.TabIndex = 545;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // toolStripMenu
            // 
            this.toolStripMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonReset,
            this.toolStripButtonImportBinary,
            this.toolStripButtonImport,
            this.toolStripButtonExport,
            this.toolStripButtonUpload});
            this.toolStripMenu.Location = new Point(0, 0);
            this.toolStripMenu.Name = "toolStripMenu";
            this.toolStripMenu.Size = new Size(582, 25);
            this.toolStripMenu.TabIndex = 547;
            this.toolStripMenu.Text = "toolStrip1";
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.Image = Seal.Properties.Resources.IconDefault;
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "toolStripButtonReset";
            this.toolStripButtonReset.Size = new Size(110, 22);
            this.toolStripButtonReset.Text = "Reset to Default";
            this.toolStripButtonReset.ToolTipText = "Reset Audio Package to Default";
            this.toolStripButtonReset.Visible = false;
            this.toolStripButtonReset.Click += new System.EventHandler(this.toolStripButtonReset_Click);
            // 
            // toolStripButtonImport
            // 
            this.toolStripButtonImport.Image = Seal.Properties.Resources.IconImport;
            this.toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Size = new Size(63, 22);
            this.toolStripButtonImport.Text = "Import";
            this.toolStripButtonImport.ToolTipText = "Import CSV File";
            this.toolStripButtonImport.Click += new System.EventHandler(this.toolStripButtonImport_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = Seal.Properties.Resources.IconExport;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new Size(61, 22);
            this.toolStripButtonExport.Text = "Export";
            this.toolStripButtonExport.ToolTipText = "Export File to SD";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripButtonUpload
            // 
            this.toolStripButtonUpload.Image = Seal.Properties.Resources.IconExport;
            this.toolStripButtonUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpload.Name = "toolStripButtonUpload";
            this.toolStripButtonUpload.Size = new Size(203, 22);
            this.toolStripButtonUpload.Text = "Export File and Cloud FTP Upload";
            this.toolStripButtonUpload.ToolTipText = "Export FTP Upload";
            this.toolStripButtonUpload.Visible = false;
            this.toolStripButtonUpload.Click += new System.EventHandler(this.toolStripButtonUpload_Click);
            // 
            // toolStripButtonImportBinary
            // 
            this.toolStripButtonImportBinary.Image = global::Seal.Properties.Resources.IconImportPhonebook;
            this.toolStripButtonImportBinary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonImportBinary.Name = "toolStripButtonImportBinary";
            this.toolStripButtonImportBinary.Size = new Size(89, 22);
            this.toolStripButtonImportBinary.Text = "Load Binary";
            this.toolStripButtonImportBinary.Visible = false;
            this.toolStripButtonImportBinary.Click += new System.EventHandler(this.toolStripButtonImportBinary_Click);
            // 
            // PhoneBookEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(582, 450);
            this.Controls.Add(this.toolStripMenu);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(dataGridNumbers);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PhoneBookEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SD Card Phone Book Converter";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridNumbers)).EndInit();
            this.toolStripMenu.ResumeLayout(false);
            this.toolStripMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
