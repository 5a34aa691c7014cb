/*
 * Edits a project's build settings and shows its document details. The constructor copies values
 * from the ProjectManager into the controls. Apply writes them back and closes the form; Cancel
 * closes the form without writing anything. Picking a publish option presets the Fill Unused box.
 * When the form closes, it drops its project reference.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel;

namespace BraroVan.Panels
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Project reference and settings form constructor
        /// </summary>
        /// <param name="project">project object</param>
        public SettingsForm(ProjectManager project)
        {
            // Must run first, because every control field stays null until it has run.
            InitializeComponent();

            _project = project;

            this.labelDocumentNameText.Text = _project.DocumentName;
            this.labelCreationText.Text     = _project.DocumentCreationTime.ToString();
            this.labelDocumentBuildText.Text= _project.LastBuildGUID.ToString();

            //////////////////////////////////////////////
            // Build Registration

            _project.Settings.PopulateOutputCombo(comboBoxPublishOptions);
            comboBoxPublishOptions.SelectedIndex = _project.Settings.PublishOptionIndex;

            checkBoxBuildDebugFiles.Checked = _project.Settings.IsBuildDebug;
            checkBoxBuildFillUnused.Checked = _project.Settings.IsBuildUnusedTags;
            checkBoxBuildTraceTags.Checked  = _project.Settings.IsBuildTrace;

            // NumericUpDown.Value throws ArgumentOutOfRangeException if the value is outside its
            // limits. Width must be 800–3200 and height 600–3200, so a stored width of 640, for
            // example, would throw here.
            numericUpDownDocumentWidth.Value  = _project.Settings.Width;
            numericUpDownDocumentHeight.Value = _project.Settings.Height;
        }

        /// <summary>
        /// Deallocate pointers
        /// </summary>
        private void SettingsForm_FormClosed(object sender, FormClosedEventArgs e) { _project = null; }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            ///////////////////////////////////////////
            // Build Registration
            //
            _project.Settings.IsBuildDebug      = checkBoxBuildDebugFiles.Checked;
            _project.Settings.IsBuildUnusedTags = checkBoxBuildFillUnused.Checked;
            _project.Settings.IsBuildTrace      = checkBoxBuildTraceTags.Checked;
             _project.Settings.PublishOptionIndex = comboBoxPublishOptions.SelectedIndex;

            // The decimal-to-int casts drop nothing, because the boxes use the default of zero
            // decimal places.
            _project.Settings.Width  = (int)numericUpDownDocumentWidth.Value;
            _project.Settings.Height = (int)numericUpDownDocumentHeight.Value;

            Close();
        }

        /// <summary>
        /// All writes happen in Apply, so closing here leaves the project settings as they were.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e) { Close(); }

        private void comboBoxPublishOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            // An index of -1 means nothing is selected. For a real selection, the option's
            // fill-unused flag sets the checkbox, and the user can still change it before Apply.
            if(comboBox.SelectedIndex != -1)
            {
                var option = (ProjectPublishOptions)comboBox.SelectedItem;
                if (option != null)
                {
                    this.checkBoxBuildFillUnused.Checked = option.OPT_FILL_UNUSED;
                }
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // The help button does nothing when no help file path is set.
            if (_project.HelpFilePath != null)
            {
                // Show Help content related THIS FORM
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, ("1002").ToString());
            }
        }
    }
}
