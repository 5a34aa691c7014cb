/*
 * Shows an about dialog with the project's release label and the text of a readme file from the
 * application's startup folder. If reading that file fails, the error is written to the project
 * log and the dialog still opens.
 */
namespace BraroVan.Panels
{
    using System;
    using System.Linq;
    using System.Text;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BraroVan.ProjectModel;

    public class AboutForm : Form
    {
        private IContainer components;
        private Button buttonClose;
        private Label labelRelease;
        private TextBox textBoxNotes;

        public AboutForm(ProjectManager project)
        {
            InitializeComponent();

            //Display version information, as the project built it from the assembly version
            this.labelRelease.Text = project.ReleaseLabel;
            try
            {
                using (System.IO.StreamReader readText = new System.IO.StreamReader(Application.StartupPath + @"\readme.txt"))
                {
                    this.textBoxNotes.Text = readText.ReadToEnd();
                }

                // An empty selection at position zero puts the caret at the top, so the notes are
                // not shown highlighted.
                this.textBoxNotes.Select(0, 0);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the notes box stays empty.
                project.AddLog(ProjectLogLevel.Error, ProjectLogSender.Application, ex.Message);
            }

            buttonClose.Focus();
        }

        private void AboutForm_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            this.buttonClose = new Button();
            this.labelRelease = new Label();
            this.textBoxNotes = new TextBox();
            this.SuspendLayout();

            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.Location = new System.Drawing.Point(210, 234);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 139;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);

            this.labelRelease.AutoSize = true;
            this.labelRelease.Location = new System.Drawing.Point(12, 9);
            this.labelRelease.Name = "labelRelease";
            this.labelRelease.Size = new System.Drawing.Size(51, 13);
            this.labelRelease.TabIndex = 13;
            this.labelRelease.Text = "SeAL 1.1";

            this.textBoxNotes.Location = new System.Drawing.Point(12, 25);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ReadOnly = true;
            this.textBoxNotes.ScrollBars = ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(298, 203);
            this.textBoxNotes.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 269);
            this.Controls.Add(this.textBoxNotes);
            this.Controls.Add(this.labelRelease);
            this.Controls.Add(this.buttonClose);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "AboutForm";
            this.Text = "About SeAL";
            this.FormClosed += new FormClosedEventHandler(this.AboutForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
