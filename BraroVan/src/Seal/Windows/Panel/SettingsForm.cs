/*
 * Shows a project document's name, creation time and build GUID as read-only text, and lets the
 * user edit its build flags, publish option and page size. The constructor copies the values from
 * the document's Settings into the controls. Apply writes them back and closes; Cancel closes
 * without writing. Only a changed page size is also saved as the last panel size and makes the
 * workspace resize the project panel. Closing the form drops the document reference.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Seal.Document;
using Seal.Properties;
using Seal.Workspace;

namespace Seal.Windows.Panel
{
    public partial class SettingsForm : Form
    {
        ProjectDocument _document;

        public SettingsForm(ProjectDocument doc)
        {
            InitializeComponent();
            _document = doc;
            labelDocumentNameText.Text = _document.ProjectName;
            labelCreationText.Text = _document.CreationDateTime.ToString();
            labelDocumentBuildText.Text = _document.BuildGUID.ToString();

            _document.Settings.PopulateOutputCombo(comboBoxPublishOptions);
            // The combo must be populated before this index is set, so that the index refers to
            // real items.
            comboBoxPublishOptions.SelectedIndex = _document.Settings.PublishOptionIndex;
            checkBoxBuildDebugFiles.Checked = _document.Settings.IsBuildDebug;
            // Setting SelectedIndex above raises SelectedIndexChanged, which overwrites Fill
            // Unused from the chosen options. Assigning the saved flag afterwards lets the stored
            // value win.
            checkBoxBuildFillUnused.Checked = _document.Settings.IsBuildUnusedTags;
            checkBoxBuildTraceTags.Checked = _document.Settings.IsBuildTrace;
            // A stored size outside the designer range of 3200 to 9600 makes the NumericUpDown
            // Value setter throw.
            numericUpDownDocumentWidth.Value = _document.Settings.Width;
            numericUpDownDocumentHeight.Value = _document.Settings.Height;
        }

        private void SettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _document = null;
        }

        /********************************************************************************
         * Common buttons
         * ****************************************************************************/

        private void buttonApply_Click(object sender, EventArgs e)
        {
            _document.Settings.IsBuildDebug = checkBoxBuildDebugFiles.Checked;
            _document.Settings.IsBuildUnusedTags = checkBoxBuildFillUnused.Checked;
            _document.Settings.IsBuildTrace = checkBoxBuildTraceTags.Checked;
            _document.Settings.PublishOptionIndex = comboBoxPublishOptions.SelectedIndex;

            int width = (int)numericUpDownDocumentWidth.Value;
            int height = (int)numericUpDownDocumentHeight.Value;
            // Changing only the width, for example from 3200 to 3300, still takes this branch.
            // Leaving both values unchanged skips the panel update.
            if (width != _document.Settings.Width || height != _document.Settings.Height)
            {
                _document.Settings.Width = width;
                _document.Settings.Height = height;
                Settings.Default.LastPanelSize = new Size(width, height);
                WorkspaceManager.Windows.UpdateProjectPanelSize();
            }
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void comboBoxPublishOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            // An index of -1 means nothing is selected, so there are no options to copy.
            if (combo.SelectedIndex != -1)
            {
                ProjectPublishOptions opts = (ProjectPublishOptions)combo.SelectedItem;
                if (opts != null)
                {
                    checkBoxBuildFillUnused.Checked = opts.OPT_FILL_UNUSED;
                }
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // With this form's Name, this prints IDH_SETTINGSFORM.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1002");
        }
    }
}
