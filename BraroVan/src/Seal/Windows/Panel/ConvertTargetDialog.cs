/*
 * Lets the user choose a target machine model for a source given by a version number and a target
 * string, and shows the chosen model's image. The constructor fills the combo box through the
 * current workspace, loading either the full or the filtered list according to the saved
 * LastTargetSelectAll setting, then calls updateForm to enable or disable the controls. Toggling
 * the checkbox reloads the list and tries to reselect the same machine by name. Apply copies the
 * selected item's Machine into SelectedTarget for the caller to read.
 */
using Seal.Panel;
using Seal.Properties;
using Seal.Workspace;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Seal.Windows.Panel
{
    public partial class ConvertTargetDialog : Form
    {
        /// <summary>
        /// Records which list is loaded. It is compared with the checkbox state to decide whether
        /// the list must be reloaded.
        /// </summary>
        private bool _isSelectAll;
        private int _inVersion = -1;
        private string _inTarget;
        /// <summary>
        /// Last item seen by the selection handler. It is used to skip redundant image updates and
        /// to carry the machine name across a list toggle.
        /// </summary>
        private TargetComboItem _selectedItem;
        private TargetMachineModel _selectedTarget;

        public TargetMachineModel SelectedTarget => this._selectedTarget;

        public ConvertTargetDialog(int inversion, string intarget, string targetlabel)
        {
            this.InitializeComponent();
            // These keys must match the ImageKey values of the machine models, because the
            // selection handlers look images up by that key.
            imageListTargets.Images.Add("IMG_ZUMTS", Resources.ImageZumts);
            imageListTargets.Images.Add("IMG_ZUMTSQ", Resources.ImageZumtsQuectel);
            imageListTargets.Images.Add("IMG_ZGPRS3", Resources.ImageZgprs3);
            imageListTargets.Images.Add("IMG_ZGPRS2", Resources.ImageZgprs2);
            imageListTargets.Images.Add("IMG_MYALM2", Resources.ImageMyAlm2);
            imageListTargets.Images.Add("IMG_MYALM3", Resources.ImageMyAlm2);

            // Below 204 the label shows "SeAL", then the version formatted by
            // DataHelper.StringVersion, then the target label. From 204 up it shows only the
            // target label.
            if (inversion < 204)
            {
                labelTargetDescription.Text = string.Format("SeAL {0} {1}", DataHelper.StringVersion(inversion), targetlabel);
            }
            else
            {
                labelTargetDescription.Text = targetlabel;
            }

            this._inVersion = inversion;
            this._inTarget = intarget;
            this._isSelectAll = Seal.Properties.Settings.Default.LastTargetSelectAll;
            if (this._isSelectAll)
            {
                Seal.Workspace.WorkspaceManager.CurrentWorkspace.PopulateConvertAllTargetComboBox(comboBoxTarget, this._inVersion, this._inTarget);
            }
            else
            {
                Seal.Workspace.WorkspaceManager.CurrentWorkspace.PopulateConvertTargetComboBox(comboBoxTarget, this._inVersion, this._inTarget);
            }
            // This runs before the dialog is shown, so an empty list raises its message box during
            // construction.
            this.updateForm();
            // Set after the list is filled, when _isSelectAll already equals the new value. If the
            // change event fires, it only rewrites the setting and does not reload the list.
            checkBoxShowAll.Checked = this._isSelectAll;
        }

        /// <summary>
        /// Clears the result, so SelectedTarget returns null afterwards.
        /// </summary>
        public void Remove()
        {
            this._selectedTarget = null;
        }

        /// <summary>
        /// An empty list hides Apply, disables the combo box and shows the disabled image. The
        /// message shown depends on whether the full list was loaded.
        /// </summary>
        private void updateForm()
        {
            if (comboBoxTarget.Items.Count > 0)
            {
                buttonApply.Visible = true;
                comboBoxTarget.Enabled = true;
                pictureBoxTarget.Image = null;
            }
            else
            {
                buttonApply.Visible = false;
                comboBoxTarget.Enabled = false;
                pictureBoxTarget.Image = Resources.ImageZgprs2Disabled;
                if (this._isSelectAll)
                {
                    System.Windows.Forms.MessageBox.Show(Resources.DocumentImportError, this.Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Resources.DocumentImportNotFound, this.Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // With nothing selected, this handler neither sets the result nor calls Close.
            if (comboBoxTarget.SelectedIndex != -1)
            {
                TargetComboItem ti = (TargetComboItem)comboBoxTarget.SelectedItem;
                if (ti != null) _selectedTarget = ti.Machine;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }


        private void comboBoxTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTarget.SelectedIndex != -1)
            {
                TargetComboItem ti = (TargetComboItem)comboBoxTarget.SelectedItem;
                // Reselecting the same item leaves the picture as it is. A null item, or a machine
                // with no ImageKey, clears the picture.
                if (this._selectedItem != ti)
                {
                    this._selectedItem = ti;
                    if (this._selectedItem != null && this._selectedItem.Machine != null && this._selectedItem.Machine.ImageKey != null)
                    {
                        pictureBoxTarget.Image = imageListTargets.Images[this._selectedItem.Machine.ImageKey];
                    }
                    else
                    {
                        pictureBoxTarget.Image = null;
                    }
                }
            }
            else
            {
                this._selectedItem = null;
                pictureBoxTarget.Image = null;
            }
        }

        private void checkBoxShowAll_CheckedChanged(object sender, EventArgs e)
        {
            Seal.Properties.Settings.Default.LastTargetSelectAll = checkBoxShowAll.Checked;
            if (this._isSelectAll != checkBoxShowAll.Checked)
            {
                    // The name is taken before the reload so that the same machine can be looked
                    // up by name in the new list.
                    string name = null;
                    if (this._selectedItem != null) name = this._selectedItem.Machine.Name;

                    this._isSelectAll = checkBoxShowAll.Checked;
                    if (this._isSelectAll)
                {
                    Seal.Workspace.WorkspaceManager.CurrentWorkspace.PopulateConvertAllTargetComboBox(comboBoxTarget, this._inVersion, this._inTarget);
                }
                else
                {
                    Seal.Workspace.WorkspaceManager.CurrentWorkspace.PopulateConvertTargetComboBox(comboBoxTarget, this._inVersion, this._inTarget);
                }
                this.updateForm();

                // If nothing was selected, or the list is empty, the selection is cleared to index
                // -1. The same happens when the lookup by name below returns null.
                if (name != null && comboBoxTarget.Items.Count > 0)
                {
                    if (this._isSelectAll)
                    {
                        this._selectedItem = Seal.Workspace.WorkspaceManager.CurrentWorkspace.GetTargetComboItemFromAll(name);
                    }
                    else
                    {
                        this._selectedItem = Seal.Workspace.WorkspaceManager.CurrentWorkspace.GetTargetComboItem(name);
                    }
                    if (this._selectedItem != null)
                    {
                        // _selectedItem is assigned before SelectedItem, so the selection handler
                        // sees no change and skips the picture. That is why the image is set here
                        // explicitly.
                        comboBoxTarget.SelectedItem = this._selectedItem;
                        if (this._selectedItem.Machine != null && this._selectedItem.Machine.ImageKey != null)
                        {
                            pictureBoxTarget.Image = imageListTargets.Images[this._selectedItem.Machine.ImageKey];
                        }
                        else
                        {
                            pictureBoxTarget.Image = null;
                        }
                    }
                    else
                    {
                        comboBoxTarget.SelectedIndex = -1;
                    }
                }
                else
                {
                    comboBoxTarget.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// _selectedTarget is not reset here, so callers can still read SelectedTarget after the
        /// dialog closes.
        /// </summary>
        private void ConvertTargetDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            this._inVersion = -1;
            this._inTarget = null;
            this._selectedItem = null;
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, a help identifier built from the form's name is written to the
            // console before help opens.
            if (Seal.Workspace.WorkspaceManager.DEF_ASSERT_MODE) System.Console.WriteLine("IDH_" + this.Name.ToUpper());
            Seal.Workspace.WorkspaceManager.ShowHelp(this, "1009");
        }

    }
}
