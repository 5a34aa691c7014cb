using System;
using System.Windows.Forms;
using Seal.Properties;
using Seal.Workspace;

namespace Seal.Windows.Panel
{
    public partial class CertificateManagerForm
    {
        private System.ComponentModel.IContainer components = null;

        private ToolStrip toolStripMenu;

        private Label labelDescription;
        private GroupBox groupBox1;

        private Button buttonClose;
        private Button buttonShowHelp;
		private Label labelCAPath;
		private Button buttonSelectCAFile;
		private Label labelCAFile;
		private Label labelCKFile;
		private Label labelCKPath;
		private Button buttonSelectCKFile;
		private Label labelCCFile;
		private Label labelCCPath;
		private Button buttonSelectCCFile;
		private ToolStripButton toolStripButtonClearAll;
		private ToolStripButton toolStripButtonExport;
		private ToolStripButton toolStripButtonUpload;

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
			this.toolStripMenu = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonClearAll = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonUpload = new System.Windows.Forms.ToolStripButton();
			this.labelDescription = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelCKFile = new System.Windows.Forms.Label();
			this.labelCKPath = new System.Windows.Forms.Label();
			this.buttonSelectCKFile = new System.Windows.Forms.Button();
			this.labelCCFile = new System.Windows.Forms.Label();
			this.labelCCPath = new System.Windows.Forms.Label();
			this.buttonSelectCCFile = new System.Windows.Forms.Button();
			this.labelCAFile = new System.Windows.Forms.Label();
			this.labelCAPath = new System.Windows.Forms.Label();
			this.buttonSelectCAFile = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonShowHelp = new System.Windows.Forms.Button();
			this.toolStripMenu.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripMenu
			// 
			this.toolStripMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClearAll,
            this.toolStripButtonExport,
            this.toolStripButtonUpload});
			this.toolStripMenu.Location = new System.Drawing.Point(0, 0);
			this.toolStripMenu.Name = "toolStripMenu";
			this.toolStripMenu.Size = new System.Drawing.Size(494, 25);
			this.toolStripMenu.TabIndex = 0;
			this.toolStripMenu.Text = "toolStrip1";
			// 
			// toolStripButtonClearAll
			// 
			this.toolStripButtonClearAll.Enabled = false;
			this.toolStripButtonClearAll.Image = global::Seal.Properties.Resources.IconDefault;
			this.toolStripButtonClearAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonClearAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClearAll.Name = "toolStripButtonClearAll";
			this.toolStripButtonClearAll.Size = new System.Drawing.Size(71, 22);
			this.toolStripButtonClearAll.Text = "Clear All";
			this.toolStripButtonClearAll.Click += new System.EventHandler(this.toolStripButtonClearAll_Click);
			// 
			// toolStripButtonExport
			// 
			this.toolStripButtonExport.Image = global::Seal.Properties.Resources.IconExport;
			this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExport.Name = "toolStripButtonExport";
			this.toolStripButtonExport.Size = new System.Drawing.Size(60, 22);
			this.toolStripButtonExport.Text = "Export";
			this.toolStripButtonExport.Visible = false;
			this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
			// 
			// toolStripButtonUpload
			// 
			this.toolStripButtonUpload.Image = global::Seal.Properties.Resources.IconExport;
			this.toolStripButtonUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUpload.Name = "toolStripButtonUpload";
			this.toolStripButtonUpload.Size = new System.Drawing.Size(203, 22);
			this.toolStripButtonUpload.Text = "Export File and Cloud FTP Upload";
			this.toolStripButtonUpload.Visible = false;
			this.toolStripButtonUpload.Click += new System.EventHandler(this.toolStripButtonUpload_Click);
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = System.Drawing.SystemColors.Highlight;
			this.labelDescription.Location = new System.Drawing.Point(12, 25);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(214, 18);
			this.labelDescription.TabIndex = 548;
			this.labelDescription.Text = "Select Certificate Files and Export to SD";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.labelCKFile);
			this.groupBox1.Controls.Add(this.labelCKPath);
			this.groupBox1.Controls.Add(this.buttonSelectCKFile);
			this.groupBox1.Controls.Add(this.labelCCFile);
			this.groupBox1.Controls.Add(this.labelCCPath);
			this.groupBox1.Controls.Add(this.buttonSelectCCFile);
			this.groupBox1.Controls.Add(this.labelCAFile);
			this.groupBox1.Controls.Add(this.labelCAPath);
			this.groupBox1.Controls.Add(this.buttonSelectCAFile);
			this.groupBox1.Location = new System.Drawing.Point(12, 46);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(470, 186);
			this.groupBox1.TabIndex = 549;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Selected PEM Files";
			// 
			// labelCKFile
			// 
			this.labelCKFile.AutoSize = true;
			this.labelCKFile.Location = new System.Drawing.Point(12, 122);
			this.labelCKFile.Name = "labelCKFile";
			this.labelCKFile.Size = new System.Drawing.Size(109, 13);
			this.labelCKFile.TabIndex = 186;
			this.labelCKFile.Text = "Client Private Key File";
			// 
			// labelCKPath
			// 
			this.labelCKPath.AllowDrop = true;
			this.labelCKPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelCKPath.BackColor = System.Drawing.SystemColors.Window;
			this.labelCKPath.Location = new System.Drawing.Point(12, 142);
			this.labelCKPath.Name = "labelCKPath";
			this.labelCKPath.Size = new System.Drawing.Size(371, 20);
			this.labelCKPath.TabIndex = 185;
			this.labelCKPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCKPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelCKPath_DragDrop);
			this.labelCKPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelPath_DragEnter);
			// 
			// buttonSelectCKFile
			// 
			this.buttonSelectCKFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSelectCKFile.Location = new System.Drawing.Point(389, 141);
			this.buttonSelectCKFile.Name = "buttonSelectCKFile";
			this.buttonSelectCKFile.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectCKFile.TabIndex = 184;
			this.buttonSelectCKFile.Text = "Select";
			this.buttonSelectCKFile.UseVisualStyleBackColor = true;
			this.buttonSelectCKFile.Click += new System.EventHandler(this.buttonSelectCKFile_Click);
			// 
			// labelCCFile
			// 
			this.labelCCFile.AutoSize = true;
			this.labelCCFile.Location = new System.Drawing.Point(12, 73);
			this.labelCCFile.Name = "labelCCFile";
			this.labelCCFile.Size = new System.Drawing.Size(102, 13);
			this.labelCCFile.TabIndex = 183;
			this.labelCCFile.Text = "Client Certificate File";
			// 
			// labelCCPath
			// 
			this.labelCCPath.AllowDrop = true;
			this.labelCCPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelCCPath.BackColor = System.Drawing.SystemColors.Window;
			this.labelCCPath.Location = new System.Drawing.Point(12, 93);
			this.labelCCPath.Name = "labelCCPath";
			this.labelCCPath.Size = new System.Drawing.Size(371, 20);
			this.labelCCPath.TabIndex = 182;
			this.labelCCPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCCPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelCCPath_DragDrop);
			this.labelCCPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelPath_DragEnter);
			// 
			// buttonSelectCCFile
			// 
			this.buttonSelectCCFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSelectCCFile.Location = new System.Drawing.Point(389, 92);
			this.buttonSelectCCFile.Name = "buttonSelectCCFile";
			this.buttonSelectCCFile.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectCCFile.TabIndex = 181;
			this.buttonSelectCCFile.Text = "Select";
			this.buttonSelectCCFile.UseVisualStyleBackColor = true;
			this.buttonSelectCCFile.Click += new System.EventHandler(this.buttonSelectCCFile_Click);
			// 
			// labelCAFile
			// 
			this.labelCAFile.AutoSize = true;
			this.labelCAFile.Location = new System.Drawing.Point(12, 21);
			this.labelCAFile.Name = "labelCAFile";
			this.labelCAFile.Size = new System.Drawing.Size(40, 13);
			this.labelCAFile.TabIndex = 180;
			this.labelCAFile.Text = "CA File";
			// 
			// labelCAPath
			// 
			this.labelCAPath.AllowDrop = true;
			this.labelCAPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelCAPath.BackColor = System.Drawing.SystemColors.Window;
			this.labelCAPath.Location = new System.Drawing.Point(12, 41);
			this.labelCAPath.Name = "labelCAPath";
			this.labelCAPath.Size = new System.Drawing.Size(371, 20);
			this.labelCAPath.TabIndex = 179;
			this.labelCAPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCAPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelCAPath_DragDrop);
			this.labelCAPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.labelPath_DragEnter);
			// 
			// buttonSelectCAFile
			// 
			this.buttonSelectCAFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSelectCAFile.Location = new System.Drawing.Point(389, 40);
			this.buttonSelectCAFile.Name = "buttonSelectCAFile";
			this.buttonSelectCAFile.Size = new System.Drawing.Size(75, 23);
			this.buttonSelectCAFile.TabIndex = 178;
			this.buttonSelectCAFile.Text = "Select";
			this.buttonSelectCAFile.UseVisualStyleBackColor = true;
			this.buttonSelectCAFile.Click += new System.EventHandler(this.buttonSelectCAFile_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.Location = new System.Drawing.Point(382, 238);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(100, 23);
			this.buttonClose.TabIndex = 551;
			this.buttonClose.Text = "CLOSE";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonShowHelp.Image = global::Seal.Properties.Resources.ImageButtonHelp;
			this.buttonShowHelp.Location = new System.Drawing.Point(12, 238);
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
			this.buttonShowHelp.TabIndex = 550;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
			// 
			// CertificateManagerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 273);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonShowHelp);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.toolStripMenu);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CertificateManagerForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Certificate Manager";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CertificateManagerForm_FormClosed);
			this.toolStripMenu.ResumeLayout(false);
			this.toolStripMenu.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

    }
}
