/*
 * Dialog for adding a user group to a project or editing an existing one. The constructor picks
 * add or edit mode and fills the fields from the group. Apply validates the input, records the
 * command on the project, and marks the project modified. It then either builds a new group and
 * registers it with the admin model and window manager, or updates the existing group and
 * refreshes its window. Cancel and closing both drop the form's references to the project and
 * group.
 */
using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Admins;

namespace BraroVan.Panels {
	public partial class UserGroupForm : Form {
		private ProjectManager _project;
		private UserGroup _group;
		private Boolean _isNew;

		/// <summary>
		/// A null group forces add mode even when isnew is false. Apply repeats the same test, so
		/// the header and the action always agree.
		/// </summary>
		public UserGroupForm(ProjectManager project, UserGroup group, Boolean isnew) {
			InitializeComponent();

			_project = project;
			_group = group;
			_isNew = isnew;

			if (_isNew || (_group == null)) {
				groupBoxGroup.Text = Properties.Resources.AddGroup;
			} else {
				groupBoxGroup.Text = Properties.Resources.EditGroup;
			}

			if(_group != null) {
				textBoxLabel.Text = group.Label;

				if(_group.Label != null) {
					Text = _group.Label;
				} else {
					Text = Properties.Resources.NewUser;
				}

				textBoxDescription.Text = _group.ShortDescription;
			}
		}

		/// <summary>
		/// Clearing the references here, and again in FormClosed, leaves the project unreachable
		/// from the form once it closes.
		/// </summary>
		private void buttonCancel_Click(Object sender, EventArgs e) {
			_project = null;
			_group = null;
			Close();
		}

		/// <summary>
		/// The form stays open when validation fails or the label is empty, so the error icons stay
		/// visible. In edit mode an empty description keeps the old one instead of clearing it.
		/// </summary>
		private void buttonApply_Click(Object sender, EventArgs e) {
			if (validateForm() && (textBoxLabel.Text != null) && (textBoxLabel.Text != String.Empty)) {
				_project.IsModified = true;

				if (_isNew || (_group == null)) {
					_project.DoCommand(Properties.Resources.AddGroup + " " + textBoxLabel.Text);
					UserGroup group = new UserGroup(_project.AdminModel, textBoxLabel.Text, textBoxDescription.Text);
					_project.AdminModel.AddGroup(group);
					_project.WindowManager.AddUserGroup(group);
				}else {
					_project.DoCommand(Properties.Resources.EditGroup + " " + _group.Label);
					_group.Label = DataHelper.SafeXMLString(textBoxLabel.Text);

					if((textBoxDescription.Text != null) && (textBoxDescription.Text != String.Empty)) {
						_group.ShortDescription = DataHelper.SafeXMLString(textBoxDescription.Text);
					}

					_project.WindowManager.UpdateUserGroup(_group);
				}

				Close();
			}
		}

		/// <summary>
		/// Both fields are checked even after the first failure, so every error shows at once.
		/// Setting an empty string removes an error left from an earlier attempt.
		/// </summary>
		private bool validateForm() {
			bool result = true;
			if(!DataHelper.IsValidLabel(textBoxLabel.Text)) {
				errorProviderValidate.SetError(textBoxLabel, Properties.Resources.StringXmlSafeError);
				result = false;
			} else {
				errorProviderValidate.SetError(textBoxLabel, string.Empty);
			}

			if(!DataHelper.IsSafeXMLString(textBoxDescription.Text)) {
				errorProviderValidate.SetError(textBoxDescription, Properties.Resources.StringXmlSafeError);
				result = false;
			} else {
				errorProviderValidate.SetError(textBoxDescription, string.Empty);
			}
			return result;
		}

		private void UserGroupForm_FormClosed(Object sender, FormClosedEventArgs e) {
			_group = null;
			_project = null;
		}

		/// <summary>
		/// The help topic opens only when the project has a help file path.
		/// </summary>
		private void buttonShowHelp_Click(Object sender, EventArgs e) {
			if (_project.HelpFilePath != null) {
				Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1106");
			}
		}
	}
}
