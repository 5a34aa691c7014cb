/*
 * Lists the project's user groups in a read-only grid and lets the user open the group editor,
 * remove unlocked groups, or open help. The grid is filled from the admin model, and its rows
 * carry their UserGroup in Tag. The handlers read that Tag back from the selected row. AddGroup,
 * DeleteGroup and UpdateGroup let other code keep the rows in step by matching on group Name.
 * After each change to the row set, updateForm reapplies the model's AddProfileEnabled flag to the
 * Add button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BraroVan.ProjectModel;
using BraroVan.RtuModel;
using BraroVan.ProjectModel.Admins;
using BraroVan.Properties;

namespace BraroVan.Panels
{
    public partial class UserGroupListForm : Form
    {
        public UserGroupListForm(ProjectManager project)
        {
            InitializeComponent();
            _project = project;
            // Images are stored under string keys that the lookups below and updateForm depend on.
            // The Add image is left to updateForm, which chooses ADD or DISABLE.
            imageListActions.Images.Add("ADD", Resources.AddUserGroupIcon);
            imageListActions.Images.Add("EDIT", Resources.UserGroupIcon);
            imageListActions.Images.Add("REMOVE", Resources.RemoveUserGroupIcon);
            imageListActions.Images.Add("DISABLE", Resources.AddUserGroupDisabledIcon);

            this.toolStripButtonAdd.ToolTipText = Resources.AddGroup;

            this.toolStripButtonEdit.Image = imageListActions.Images["EDIT"];
            this.toolStripButtonEdit.ToolTipText = Resources.EditGroup;

            this.toolStripButtonRemove.Image = imageListActions.Images["REMOVE"];
            this.toolStripButtonRemove.ToolTipText = Resources.RemoveGroup;

            _project.AdminModel.PopulateGroupGridView(this.dataGridViewGroups);

            updateForm();
        }

        /// <summary>
        /// Add a user group to the view list
        /// </summary>
        public void AddGroup(UserGroup group)
        {
            group.AddToGridView(this.dataGridViewGroups);
            updateForm();
        }

        /// <summary>
        /// Removes the first row whose tagged group has the same Name. The break is needed because
        /// removing from Rows while the foreach keeps going would break the enumeration. Rows with
        /// a null Tag are skipped, and an unmatched group leaves the grid unchanged.
        /// </summary>
        public void DeleteGroup(UserGroup group)
        {
            foreach (DataGridViewRow row in dataGridViewGroups.Rows)
            {
                if (row.Tag != null)
                {
                    UserGroup dataGridGroup = (UserGroup)row.Tag;
                    if (dataGridGroup.Name == group.Name)
                    {
                        dataGridViewGroups.Rows.Remove(row);
                        break;
                    }
                }
            }
            updateForm();
        }

        /// <summary>
        /// Asks each matching row's own UserGroup to rewrite that row's cells. Since nothing is
        /// removed, the loop runs to the end, and the Add button state is not rechecked.
        /// </summary>
        public void UpdateGroup(UserGroup group)
        {
            foreach (DataGridViewRow row in dataGridViewGroups.Rows)
            {
                if (row.Tag != null)
                {
                    UserGroup dataGridGroup = (UserGroup)row.Tag;
                    if (dataGridGroup.Name == group.Name)
                    {
                        dataGridGroup.UpdateGridViewRow(dataGridViewGroups, row.Index);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the ADD icon and enables the button only while the admin model allows adding;
        /// otherwise it shows the DISABLE icon and disables the button.
        /// </summary>
        private void updateForm()
        {
            if (_project.AdminModel.AddProfileEnabled)
            {
                this.toolStripButtonAdd.Image = imageListActions.Images["ADD"];
                this.toolStripButtonAdd.Enabled = true;
            }
            else
            {
                this.toolStripButtonAdd.Image = imageListActions.Images["DISABLE"];
                this.toolStripButtonAdd.Enabled = false;
            }
        }

        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            _project.WindowManager.ShowUserGroupForm(_project, null, true);
        }

        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            // Checking the count before reading SelectedRows[0] avoids an out-of-range access on
            // an empty selection; MultiSelect is off, so at most one row is selected.
            if (dataGridViewGroups.SelectedRows.Count > 0 && dataGridViewGroups.SelectedRows[0] != null)
            {
                int i = dataGridViewGroups.SelectedRows[0].Index;

                if (i != -1 && dataGridViewGroups.Rows[i].Tag != null)
                {
                    UserGroup group = (UserGroup)dataGridViewGroups.Rows[i].Tag;
                    _project.WindowManager.ShowUserGroupForm(_project, group, false);
                }
            }
        }

        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            if (dataGridViewGroups.SelectedRows.Count > 0 && dataGridViewGroups.SelectedRows[0] != null)
            {
                int i = dataGridViewGroups.SelectedRows[0].Index;

                if (i != -1 && dataGridViewGroups.Rows[i].Tag != null)
                {
                    UserGroup group = (UserGroup)dataGridViewGroups.Rows[i].Tag;

                    // Locked groups are left in place without a message, and other groups need a
                    // Yes. The row leaves the grid before the group leaves the admin model, and
                    // then the Add button is rechecked.
                    if (!group.IsLocked)
                    {
                        DialogResult result = MessageBox.Show(Resources.RemoveGroup+" " + group.Label + "?", group.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes)
                        {
                            dataGridViewGroups.Rows.RemoveAt(i);
                            _project.AdminModel.RemoveGroup(group);
                            updateForm();
                        }
                    }
                }
            }
        }

        private void updateList()
        {
            this.dataGridViewGroups.Rows.Clear();
            _project.AdminModel.PopulateGroupGridView(this.dataGridViewGroups);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UserGroupListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.dataGridViewGroups.Rows.Clear();
            _project = null;
        }

        private void dataGridViewGroups_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts on the current selection, like the Edit button, rather than on the event's row
            // index.
            if (dataGridViewGroups.SelectedRows.Count > 0 && dataGridViewGroups.SelectedRows[0] != null)
            {
                int i = dataGridViewGroups.SelectedRows[0].Index;

                if (i != -1 && dataGridViewGroups.Rows[i].Tag != null)
                {
                    UserGroup user = (UserGroup)dataGridViewGroups.Rows[i].Tag;
                    _project.WindowManager.ShowUserGroupForm(_project, user, false);
                }
            }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // Help opens only when the project has a help file path; the topic id is passed as a
            // fixed string.
            if (_project.HelpFilePath != null)
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1105");
        }
    }
}
