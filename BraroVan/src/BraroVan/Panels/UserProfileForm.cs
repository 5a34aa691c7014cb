/*
 * Creates or edits a user profile, with its label, description and group memberships. The
 * constructor fills the text boxes and the checkable group list from the given profile, or leaves
 * them empty when there is none. Apply runs validateForm and only acts when both fields pass. In
 * add mode it builds a new UserProfile and registers it with the admin model and the window
 * manager; in edit mode it writes into the existing profile and asks the window manager to refresh
 * it. Closing the form clears the project and profile references, so no handler can use them
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Admins;
using BraroVan.ProjectModel.Data;
using BraroVan.RtuModel;
using BraroVan.Properties;

namespace BraroVan.Panels
{
    /// <summary>
    /// Form that enables editing of a User Profile and its User Groups.
    /// </summary>
    public class UserProfileForm : System.Windows.Forms.Form
    {
        #region PrivateFields

        /// <summary>
        /// _isNew or a null _profile both put the form in add mode; otherwise the given profile is
        /// edited in place.
        /// </summary>
        ProjectManager _project;
        /// <summary>
        /// In edit mode Apply writes label, description and group checks straight into this object,
        /// not into a copy.
        /// </summary>
        UserProfile _profile;
        /// <summary>
        /// When true, Apply creates a fresh UserProfile even if a profile was passed in; the passed
        /// profile then only supplies the starting field values and is never added itself.
        /// </summary>
        bool _isNew;

        #endregion PrivateFields


        #region PublicInitilization
        /// <summary>
        /// Create a new instance for editing the User Profile
        /// </summary>
        public UserProfileForm(ProjectManager project, UserProfile profile, bool isnew)
        {
            // Controls are null until InitializeComponent runs, so it must come before any of them
            // are touched.
            InitializeComponent();

            // Must be non-null: the constructor reads its AdminModel whenever the group list is
            // filled, and Apply and Help read it later.
            _project = project;
            _profile = profile;
            _isNew =  isnew;

            // Example: profile given with isnew false shows EditProfile; a null profile shows
            // AddProfile whatever isnew is.
            if (_isNew || _profile == null)
            {
                groupBoxUser.Text = Resources.AddProfile;
            }
            else
            {
                groupBoxUser.Text = Resources.EditProfile;
            }

            //Only populate the appropriate fields if the profile exists, otherwise just create the form
            if (_profile != null)
            {
                // The window title falls back to the NewUser text when the profile has no label
                // yet.
                textBoxLabel.Text = profile.Label;

                if (_profile.Label != null)
                {
                    this.Text = _profile.Label;
                }
                else
                {
                    this.Text = Resources.NewUser;
                }

                textBoxDescription.Text = _profile.ShortDescription;

                // Administrators get a disabled group list that is never filled, so no group
                // checks are loaded for them.
                if (_profile.IsAdministrator)
                {
                    listViewGroups.Enabled = false;
                }
                else
                {
                    listViewGroups.Enabled = true;
                    // The list is filled with the project's groups first, and SetListViewChecks is
                    // then given that filled list.
                    _project.AdminModel.PopulateGroupListView(listViewGroups);
                    _profile.SetListViewChecks(listViewGroups);

                    // Needed to prevent check box from masking selection.
                    listViewGroups.Focus();
                    // Items[0] throws on an empty list, so the first row is selected only when at
                    // least one group exists.
                    if (listViewGroups.Items.Count > 0)
                        listViewGroups.Items[0].Selected = true;
                }
            }
            else
            {
                // Without a profile the groups are listed but none are checked.
                listViewGroups.Enabled = true;
                _project.AdminModel.PopulateGroupListView(listViewGroups);
            }

        }

        #endregion PublicInitilization

        #region EventHandlers

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A failed validation returns without closing, leaving the error icons set by validateForm
        /// on screen.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            if(validateForm())
            {
                // Applying with an empty label changes nothing and leaves the form open.
                if (textBoxLabel.Text != null && textBoxLabel.Text != String.Empty)
                {
                    // The project is flagged as modified before either branch runs.
                    _project.IsModified = true;

                    if (_isNew || _profile == null)
                    {
                        // The command is recorded before the profile is changed, so in the edit
                        // branch it carries the old label.
                        _project.DoCommand(Resources.AddProfile + " " + (textBoxLabel.Text));
                        // The raw box text goes to the constructor here, while the edit branch
                        // passes its values through DataHelper.SafeXMLString.
                        UserProfile profile = new UserProfile(_project.AdminModel, textBoxLabel.Text, textBoxDescription.Text);
                        // Group checks are read from the list and flags updated before the profile
                        // reaches the admin model and window manager.
                        profile.GetListViewChecks(listViewGroups);
                        profile.UpdateFlags();
                        // The new profile is added to the admin model before the window manager is
                        // told about it.
                        _project.AdminModel.AddProfile(profile);
                        _project.WindowManager.AddUserProfile(profile);
                    }
                    else
                    {
                        _project.DoCommand(Resources.EditProfile + " " + (_profile.Label));
                        _profile.Label = DataHelper.SafeXMLString(textBoxLabel.Text);
                        // An empty description leaves the stored one unchanged when editing.
                        if (textBoxDescription.Text != null && textBoxDescription.Text != String.Empty)
                        {
                            _profile.ShortDescription = DataHelper.SafeXMLString(textBoxDescription.Text);
                        }
                        _profile.GetListViewChecks(listViewGroups);
                        _profile.UpdateFlags();
                        // Unlike the add branch, AdminModel.AddProfile is not called; only the
                        // window manager is updated.
                        _project.WindowManager.UpdateUserProfile(_profile);
                    }
                    // Close raises FormClosed, which nulls _project and _profile, so nothing after
                    // this call may use them.
                    Close();
                }
            }
        }

        /// <summary>
        /// Returns true only when the label passes DataHelper.IsValidLabel and the description
        /// passes DataHelper.IsSafeXMLString.
        /// </summary>
        private bool validateForm()
        {
            // Both fields are always checked without returning early, so each error icon is set or
            // cleared on every apply.
            bool valid = true;

            //Name validation
            if (!DataHelper.IsValidLabel(textBoxLabel.Text))
                {
                    errorProviderValidate.SetError(textBoxLabel, Resources.StringXmlSafeError);
                    valid = false;
                }
                else
                {
                    // Setting an empty error string clears the icon left by an earlier failed
                    // apply.
                    errorProviderValidate.SetError(textBoxLabel, String.Empty);
                }

            // The description gets its own check and icon, so a bad description fails the form
            // even when the label is valid.
            if (!DataHelper.IsSafeXMLString(textBoxDescription.Text))
            {
                errorProviderValidate.SetError(textBoxDescription, Resources.StringXmlSafeError);
                valid = false;
            }
            else
            {
                errorProviderValidate.SetError(textBoxDescription, String.Empty);
            }

            return valid;
        }

        /// <summary>
        /// Runs on every close path, whether from Apply, Cancel or the window's close box.
        /// </summary>
        private void UserProfileForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the references so the closed form holds no project or profile.
            _project = null;
            _profile = null; 
        }

        /// <summary>
        /// Reached only while the form is open, because _project is nulled once the form closes.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // With no help file path the button does nothing.
            if (_project.HelpFilePath != null)
            {
                // HelpNavigator.TopicId makes the help viewer open the topic with this identifier
                // inside the file at HelpFilePath.
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1104");
            }
        }

        #endregion EventHandlers

        #region DesignerCleanup
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call; then the components container
            // releases what it owns, including the error provider.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion DesignerCleanup

        #region FormDesignerCode
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfileForm));
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.labelDescription = new System.Windows.Forms.Label();
            this.groupBoxUser = new System.Windows.Forms.GroupBox();
            this.labelGroups = new System.Windows.Forms.Label();
            this.listViewGroups = new System.Windows.Forms.ListView();
            this.columnHeaderGroup = new System.Windows.Forms.ColumnHeader();
            this.labelProfile = new System.Windows.Forms.Label();
            this.errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(119, 59);
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(121, 20);
            this.textBoxDescription.TabIndex = 0;
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Location = new System.Drawing.Point(119, 33);
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(121, 20);
            this.textBoxLabel.TabIndex = 1;
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 240);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 181;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(172, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonCancel.TabIndex = 183;
            this.buttonCancel.Text = "CANCEL";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Location = new System.Drawing.Point(66, 240);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(100, 23);
            this.buttonApply.TabIndex = 182;
            this.buttonApply.Text = "APPLY";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(8, 62);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDescription.TabIndex = 185;
            this.labelDescription.Text = "Description";
            // 
            // groupBoxUser
            // 
            this.groupBoxUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxUser.Controls.Add(this.labelGroups);
            this.groupBoxUser.Controls.Add(this.listViewGroups);
            this.groupBoxUser.Controls.Add(this.labelProfile);
            this.groupBoxUser.Controls.Add(this.textBoxDescription);
            this.groupBoxUser.Controls.Add(this.textBoxLabel);
            this.groupBoxUser.Controls.Add(this.labelDescription);
            this.groupBoxUser.Location = new System.Drawing.Point(12, 13);
            this.groupBoxUser.Name = "groupBoxUser";
            this.groupBoxUser.Size = new System.Drawing.Size(260, 221);
            this.groupBoxUser.TabIndex = 189;
            this.groupBoxUser.TabStop = false;
            this.groupBoxUser.Text = "Add Profile";
            // 
            // labelGroups
            // 
            this.labelGroups.AutoSize = true;
            this.labelGroups.Location = new System.Drawing.Point(8, 105);
            this.labelGroups.Name = "labelGroups";
            this.labelGroups.Size = new System.Drawing.Size(74, 13);
            this.labelGroups.TabIndex = 192;
            this.labelGroups.Text = "Select Groups";
            // 
            // listViewGroups
            // 
            this.listViewGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewGroups.CheckBoxes = true;
            this.listViewGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderGroup});
            this.listViewGroups.FullRowSelect = true;
            this.listViewGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewGroups.LabelWrap = false;
            this.listViewGroups.Location = new System.Drawing.Point(119, 105);
            this.listViewGroups.MultiSelect = false;
            this.listViewGroups.Name = "listViewGroups";
            this.listViewGroups.Size = new System.Drawing.Size(121, 110);
            this.listViewGroups.TabIndex = 191;
            this.listViewGroups.UseCompatibleStateImageBehavior = false;
            this.listViewGroups.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderGroup
            // 
            this.columnHeaderGroup.Text = "Group";
            this.columnHeaderGroup.Width = 100;
            // 
            // labelProfile
            // 
            this.labelProfile.AutoSize = true;
            this.labelProfile.Location = new System.Drawing.Point(8, 36);
            this.labelProfile.Name = "labelProfile";
            this.labelProfile.Size = new System.Drawing.Size(36, 13);
            this.labelProfile.TabIndex = 190;
            this.labelProfile.Text = "Profile";
            // 
            // errorProviderValidate
            // 
            this.errorProviderValidate.ContainerControl = this;
            // 
            // UserProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 275);
            this.Controls.Add(this.groupBoxUser);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonShowHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserProfileForm";
            this.Text = "User Profile";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserProfileForm_FormClosed);
            this.groupBoxUser.ResumeLayout(false);
            this.groupBoxUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderValidate)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The description box; validateForm checks its text, and an empty value leaves an existing
        /// profile's description unchanged.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxDescription;
        /// <summary>
        /// The profile label box; Apply does nothing while it is empty, and validateForm checks it
        /// with IsValidLabel.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonShowHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.GroupBox groupBoxUser;
        private System.Windows.Forms.Label labelProfile;
        /// <summary>
        /// Shows checkboxes in Details view with one headerless column and single selection; the
        /// profile both loads its group checks into it and reads them back from it.
        /// </summary>
        private System.Windows.Forms.ListView listViewGroups;
        private System.Windows.Forms.Label labelGroups;
        private System.Windows.Forms.ColumnHeader columnHeaderGroup;
        /// <summary>
        /// Created inside the components container, so Dispose releases it; validateForm sets and
        /// clears its icons beside the two text boxes.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderValidate;
        #endregion FormDesignerCode
    }
}
