/*
 * Lets the user pick a target file, then exports the project workspace to it on a BackgroundWorker
 * so the dialog stays responsive. The Select handler stores the chosen path in labelFileSelected,
 * disables both buttons and starts the worker. DoWork passes that path to
 * ProjectManager.ExportWorkspace. RunWorkerCompleted then resets the controls and reports the
 * outcome. FormClosing blocks closing until the worker has finished.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BraroVan.Properties;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace BraroVan
{
    public class WorkspaceExport : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Label labelFileSelected;
        private System.Windows.Forms.ProgressBar exportProgressBar;
        private System.Windows.Forms.Button buttonClose;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExport;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Set once by the constructor; DoWork calls its ExportWorkspace with the chosen path.
        /// </summary>
        private ProjectManager _project;

        public WorkspaceExport(ProjectManager project)
        {
            InitializeComponent();
            _project = project;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = Settings.Default.LastProjectDirectoryPath;
            // Suggested name is the lower-cased user name plus "-workspace", e.g. user "Ann" gives
            // "ann-workspace".
            dlg.FileName = System.Environment.UserName.ToLower() + "-workspace";
            dlg.Filter = "All files (*.*)|*.*|SeAL Workspace (*.sealwks)|*.sealwks";
            // FilterIndex is 1-based, so 2 preselects the SeAL Workspace filter.
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //Show the compression rate
                    this.labelStatus.Text = "Compression...";
                    this.exportProgressBar.Style = ProgressBarStyle.Marquee;
                    this.exportProgressBar.Value = 100;
                    
                    // DoWork reads the path back from this label, so it must be set before
                    // RunWorkerAsync.
                    this.labelFileSelected.Text = dlg.FileName;
                    // Disabling both buttons prevents a second RunWorkerAsync while the worker is
                    // busy, which would throw InvalidOperationException.
                    this.buttonClose.Enabled = false;
                    this.buttonSelect.Enabled = false;
                    
                    //Start Export
                    this.backgroundWorkerExport.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    // Only failures while setting up or starting the worker arrive here;
                    // exceptions from ExportWorkspace come through e.Error in RunWorkerCompleted.
                    MessageBox.Show(ex.Message, dlg.FileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void backgroundWorkerExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.exportProgressBar.Value = e.ProgressPercentage;
        }

        private void backgroundWorkerExport_DoWork(object sender, DoWorkEventArgs e)
        {
            _project.ExportWorkspace(labelFileSelected.Text);
        }

        private void backgroundWorkerExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the controls are reset and the form stays open, so the user can choose
            // another file.
            if (e.Error != null)
            {
                this.labelStatus.Text = "Error";
                this.exportProgressBar.Style = ProgressBarStyle.Blocks;
                this.exportProgressBar.Value = 0;
                this.buttonClose.Enabled = true;
                this.buttonSelect.Enabled = true;
                MessageBox.Show(e.Error.Message, labelFileSelected.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.labelStatus.Text = "Done";
            MessageBox.Show("Workspace backup executed.");
            this.exportProgressBar.Style = ProgressBarStyle.Blocks;
            this.buttonClose.Enabled = true;
            this.buttonSelect.Enabled = true;
            this.exportProgressBar.Value = 0;
            // The worker is no longer busy at this point, so FormClosing lets this close go
            // through.
            this.Close();
        }

        private void WorkspaceExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close attempt, including the title bar button, while the export is
            // running.
            e.Cancel = backgroundWorkerExport.IsBusy;
        }

        private void labelFileSelected_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, enables progress reporting on the worker and wires the click,
        /// worker and closing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSelect = new System.Windows.Forms.Button();
            this.labelFileSelected = new System.Windows.Forms.Label();
            this.exportProgressBar = new System.Windows.Forms.ProgressBar();
            this.buttonClose = new System.Windows.Forms.Button();
            this.backgroundWorkerExport = new System.ComponentModel.BackgroundWorker();
            this.labelStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(507, 26);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 0;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // labelFileSelected
            // 
            this.labelFileSelected.BackColor = System.Drawing.SystemColors.Window;
            this.labelFileSelected.Location = new System.Drawing.Point(12, 27);
            this.labelFileSelected.Name = "labelFileSelected";
            this.labelFileSelected.Size = new System.Drawing.Size(470, 20);
            this.labelFileSelected.TabIndex = 177;
            this.labelFileSelected.Text = "No fle selected";
            this.labelFileSelected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFileSelected.Click += new System.EventHandler(this.labelFileSelected_Click);
            // 
            // exportProgressBar
            // 
            this.exportProgressBar.Location = new System.Drawing.Point(15, 78);
            this.exportProgressBar.Name = "exportProgressBar";
            this.exportProgressBar.Size = new System.Drawing.Size(467, 23);
            this.exportProgressBar.TabIndex = 178;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(507, 78);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 179;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // backgroundWorkerExport
            // 
            this.backgroundWorkerExport.WorkerReportsProgress = true;
            this.backgroundWorkerExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExport_DoWork);
            this.backgroundWorkerExport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExport_ProgressChanged);
            this.backgroundWorkerExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExport_RunWorkerCompleted);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 62);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(38, 13);
            this.labelStatus.TabIndex = 180;
            this.labelStatus.Text = "Ready";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 181;
            this.label1.Text = "File to export";
            // 
            // WorkspaceExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 116);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.exportProgressBar);
            this.Controls.Add(this.labelFileSelected);
            this.Controls.Add(this.buttonSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkspaceExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Workspace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkspaceExportForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
