/*
 * Shows the project's user profiles in a read-only grid where only one row can be selected, and
 * lets the user add, edit or remove them from a toolbar. The constructor fills the grid from the
 * project's admin model, and each row keeps its UserProfile in Tag. The public Add, Delete and
 * Update methods keep the grid in step with changes made elsewhere, and they match rows by profile
 * Name. Add and edit only open a profile form through the project's window manager. Remove asks
 * for confirmation, then drops the row and removes the profile from the admin model itself. After
 * each change to the list, updateForm refreshes the add button.
 */
namespace BraroVan.Panels
{
    using System;
    using System.Windows.Forms;

    using BraroVan.ProjectModel.Admins;

    /// <summary>
    /// Generic User Profile List form.
    /// </summary>
    public class UserProfileListForm : Form
    {
        /// <summary>
        /// Owns the image list, because it is passed to the ImageList constructor, so Dispose
        /// releases both together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStripUsers;
        private System.Windows.Forms.DataGridView dataGridViewProfiles;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        /// <summary>
        /// Holds four keyed images, ADD, EDIT, REMOVE and DISABLE, which the constructor adds and
        /// which the constructor and updateForm look up by key.
        /// </summary>
        private System.Windows.Forms.ImageList imageListActions;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProfile;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDescription;
        private System.Windows.Forms.Button buttonClose;

        // Class definitions.
        private ProjectManager _project;

        /// <summary>
        /// Dispose.
        /// </summary>
        /// <param name="disposing">Disposing.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "imageListActions", Justification = "Disable warning because the imageListActions is a controll component.")]
        protected override void Dispose(bool disposing)
        {
            // The container is created only in InitializeComponent, so it may be null; managed
            // components are released only on the explicit dispose path, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call runs on both paths, so the form's own window and controls are still
            // released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfileListForm));
            this.toolStripUsers = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewProfiles = new System.Windows.Forms.DataGridView();
            this.ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnProfile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageListActions = new System.Windows.Forms.ImageList(this.components);
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.toolStripUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProfiles)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripUsers
            // 
            this.toolStripUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonEdit,
            this.toolStripButtonRemove});
            this.toolStripUsers.Location = new System.Drawing.Point(0, 0);
            this.toolStripUsers.Name = "toolStripUsers";
            this.toolStripUsers.Size = new System.Drawing.Size(599, 25);
            this.toolStripUsers.TabIndex = 0;
            this.toolStripUsers.Text = "toolStrip1";
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAdd.Image")));
            this.toolStripButtonAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEdit.Image")));
            this.toolStripButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonEdit.Click += new System.EventHandler(this.toolStripButtonEdit_Click);
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRemove.Image")));
            this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // dataGridViewProfiles
            // 
            this.dataGridViewProfiles.AllowUserToAddRows = false;
            this.dataGridViewProfiles.AllowUserToDeleteRows = false;
            this.dataGridViewProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewProfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnIndex,
            this.ColumnProfile,
            this.ColumnDescription});
            this.dataGridViewProfiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewProfiles.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewProfiles.MultiSelect = false;
            this.dataGridViewProfiles.Name = "dataGridViewProfiles";
            this.dataGridViewProfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProfiles.Size = new System.Drawing.Size(599, 193);
            this.dataGridViewProfiles.TabIndex = 1;
            this.dataGridViewProfiles.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewProfiles_CellMouseDoubleClick);
            // 
            // ColumnIndex
            // 
            this.ColumnIndex.HeaderText = "#";
            this.ColumnIndex.Name = "ColumnIndex";
            this.ColumnIndex.ReadOnly = true;
            this.ColumnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnIndex.Width = 40;
            // 
            // ColumnProfile
            // 
            this.ColumnProfile.HeaderText = "Profile";
            this.ColumnProfile.Name = "ColumnProfile";
            this.ColumnProfile.ReadOnly = true;
            this.ColumnProfile.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnProfile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnDescription.HeaderText = "Description";
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.ReadOnly = true;
            // 
            // imageListActions
            // 
            this.imageListActions.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListActions.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListActions.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 227);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 183;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(487, 227);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 184;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // UserProfileListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 262);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.dataGridViewProfiles);
            this.Controls.Add(this.toolStripUsers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserProfileListForm";
            this.Text = "User Profiles";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserProfileListForm_FormClosed);
            this.toolStripUsers.ResumeLayout(false);
            this.toolStripUsers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProfiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserProfileListForm"/> class.
        /// </summary>
        /// <param name="project">Project reference.</param>
        public UserProfileListForm(ProjectManager project)
        {
            // Must run first, because it creates the grid, the buttons and the image list that the
            // rest of the constructor uses.
            this.InitializeComponent();

            // Stored before updateForm, which reads the admin model through it.
            _project = project;

            // Add image to list.
            this.imageListActions.Images.Add("ADD", global::BraroVan.Properties.Resources.AddUserProfileIcon);
            // Only the edit and remove buttons get their images here; updateForm chooses ADD or
            // DISABLE for the add button.
            this.imageListActions.Images.Add("EDIT", global::BraroVan.Properties.Resources.UserProfileIcon);
            this.imageListActions.Images.Add("REMOVE", global::BraroVan.Properties.Resources.RemoveUserProfileIcon);
            this.imageListActions.Images.Add("DISABLE", global::BraroVan.Properties.Resources.AddUserProfileDisabledIcon);

            // Set toolbar images and tips.
            this.toolStripButtonAdd.ToolTipText = Properties.Resources.AddProfile;
            this.toolStripButtonEdit.Image = imageListActions.Images["EDIT"];
            this.toolStripButtonEdit.ToolTipText = Properties.Resources.EditProfile;
            this.toolStripButtonRemove.Image = imageListActions.Images["REMOVE"];
            this.toolStripButtonRemove.ToolTipText = Properties.Resources.RemoveProfile;

            // The other methods cast each non-null row Tag to UserProfile, so the rows filled here
            // are expected to carry their profile in Tag.
            _project.AdminModel.PopulateProfileGridView(this.dataGridViewProfiles);
            // Sets the add button's initial state from the freshly loaded model.
            updateForm();
        }

        /// <summary>
        /// Add profile to list.
        /// </summary>
        /// <param name="profile">Profile.</param>
        public void AddProfile(UserProfile profile)
        {
            // updateForm runs afterwards because adding a profile may change whether more profiles
            // can be added.
            profile.AddToGridView(this.dataGridViewProfiles);
            updateForm();
        }

        /// <summary>
        /// Delete profile.
        /// </summary>
        /// <param name="profile">Profile.</param>
        public void DeleteProfile(UserProfile profile)
        {
            // Search and remove element from list.
            foreach (DataGridViewRow dvr in this.dataGridViewProfiles.Rows)
            {
                // Rows without a Tag are skipped, so the cast below only sees tagged rows.
                if (dvr.Tag != null)
                {
                    UserProfile usr = (UserProfile)dvr.Tag;
                    // Matches by Name, not by reference, so a different object with the same name
                    // still removes the row; the break means only the first match is removed and
                    // the loop stops once the collection has changed.
                    if (usr.Name == profile.Name)
                    {
                        this.dataGridViewProfiles.Rows.Remove(dvr);
                        break;
                    }
                }
            }

            // Runs even when no row matched the name.
            this.updateForm();
        }

        /// <summary>
        /// Update selected User profile.
        /// </summary>
        /// <param name="profile">Profile.</param>
        public void UpdateProfile(UserProfile profile)
        {
            // Search and update element in list.
            foreach (DataGridViewRow dvr in this.dataGridViewProfiles.Rows)
            {
                if (dvr.Tag != null)
                {
                    UserProfile prof = (UserProfile)dvr.Tag;
                    if (prof.Name == profile.Name)
                    {
                        // Refreshes the row from the profile object already stored in that row,
                        // not from the argument. There is no break, so every row with that name is
                        // refreshed. The add button is not updated here.
                        prof.UpdateGridViewRow(this.dataGridViewProfiles, dvr.Index);
                    }
                }
            }
        }

        /// <summary>
        /// Update profiles in list.
        /// </summary>
        public void UpdateProfiles()
        {
            // Update every element in list.
            foreach (DataGridViewRow dvr in this.dataGridViewProfiles.Rows)
            {
                if (dvr.Tag != null)
                {
                    UserProfile prof = (UserProfile)dvr.Tag;
                    // Redraws each tagged row from its own stored profile, for example after
                    // several profiles change at once.
                    prof.UpdateGridViewRow(this.dataGridViewProfiles, dvr.Index);
                }
            }
        }

        /// <summary>
        /// Update From with project data.
        /// </summary>
        private void updateForm()
        {
            // The admin model decides whether adding is allowed. When it is not, the button is
            // disabled and shows the DISABLE image instead of ADD.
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

        #region CONTROL EVENTS

        /// <summary>
        /// Add profile to project.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // Create new profile.
            _project.WindowManager.ShowUserProfileForm(_project, null, true);
        }

        /// <summary>
        /// Edit selected profile.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            // Get selected Row.
            if (this.dataGridViewProfiles.SelectedRows.Count > 0 && this.dataGridViewProfiles.SelectedRows[0] != null)
            {
                // MultiSelect is off, so at most one row is selected; it is looked up again by
                // index in Rows to read its Tag.
                int selectedId = this.dataGridViewProfiles.SelectedRows[0].Index;
                if (selectedId != -1)
                {
                    // Retrive user profile from DataGridView.
                    if (this.dataGridViewProfiles.Rows[selectedId].Tag != null)
                    {
                        var profile = (UserProfile)this.dataGridViewProfiles.Rows[selectedId].Tag;
                        // Edit passes the selected profile and false, while the add button passes
                        // null and true.
                        _project.WindowManager.ShowUserProfileForm(_project, profile, false);
                    }
                }
            }
        }

        /// <summary>
        /// Removes current selected profile from user profile list.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            // Get selected Row.
            if (this.dataGridViewProfiles.SelectedRows.Count > 0 && this.dataGridViewProfiles.SelectedRows[0] != null)
            {
                // Same selection lookup as edit.
                int selectedId = this.dataGridViewProfiles.SelectedRows[0].Index;
                if (selectedId != -1)
                {
                    // Retrive user profile from DataGridView.
                    if (this.dataGridViewProfiles.Rows[selectedId].Tag != null)
                    {
                        // An administrator profile is never offered for removal; the click then
                        // does nothing and shows no message.
                        var profile = (UserProfile)this.dataGridViewProfiles.Rows[selectedId].Tag;

                        // Check if profile is not Admin.
                        if (!profile.IsAdministrator)
                        {
                            // Confirm operation.
                            DialogResult result = MessageBox.Show(Properties.Resources.RemoveProfile + " " + profile.Label + "?", profile.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            // Verify if user selected 'YES'.
                            if (result == DialogResult.Yes)
                            {
                                // Remove from list.
                                this.dataGridViewProfiles.Rows.RemoveAt(selectedId);

                                // Remove from projec.
                                _project.AdminModel.RemoveProfile(profile);
                                // The row is removed by index first, then the profile is removed
                                // from the model, and then the add button is re-evaluated.
                                this.updateForm();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update list.
        /// </summary>
        private void updateList()
        {
            // Clear list and reload.
            this.dataGridViewProfiles.Rows.Clear();
            _project.AdminModel.PopulateUserGridView(this.dataGridViewProfiles);
        }

        /// <summary>
        /// Close form.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which empties the grid below.
            this.Close();
        }

        /// <summary>
        /// On close form event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void UserProfileListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Remove TAGs from data.
            this.dataGridViewProfiles.Rows.Clear();
            // After this the form holds no project, while updateForm, the click handlers and the
            // help button all read _project.
            _project = null;
        }

        /// <summary>
        /// Handle double click in users data grid.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void dataGridViewProfiles_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Get selected Row.
            if (this.dataGridViewProfiles.SelectedRows.Count > 0 && this.dataGridViewProfiles.SelectedRows[0] != null)
            {
                // Double-click does the same as the edit button: it uses the current selected row
                // rather than the row index carried by the event.
                int selectedId = this.dataGridViewProfiles.SelectedRows[0].Index;
                if (selectedId != -1)
                {
                    // Retrive user profile from DataGridView.
                    if (this.dataGridViewProfiles.Rows[selectedId].Tag != null)
                    {
                        var profile = (UserProfile)this.dataGridViewProfiles.Rows[selectedId].Tag;
                        // Opens the existing profile for editing, passing false as the edit button
                        // does.
                        _project.WindowManager.ShowUserProfileForm(_project, profile, false);
                    }
                }
            }
        }

        /// <summary>
        /// On click event from toolStrip 'buttonShowHelp' instance.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event argument.</param>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // No help is shown when the project has no help file path; otherwise the topic is
            // opened by its id.
            if (_project.HelpFilePath != null)
            {
                // Show help topic.
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1103");
            }
        }

        #endregion // CONTROL EVENTS
    }
}
