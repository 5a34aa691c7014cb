using System;
using System.Windows.Forms;
using BraroVan.ProjectModel.Admins;

namespace BraroVan.Panels {
	/// <summary>
	/// Adds a user, or edits one in place: label, description, phone number, e-mail address and
	/// profile.
	/// </summary>
	public partial class UserForm : Form {
		private ProjectManager _project;
		private User _user;
		private Boolean _isNew;

		public UserForm(ProjectManager project, User user, Boolean isnew) {
			InitializeComponent();

			_project = project;
			_user = user;
			_isNew = isnew;

			_project.AdminModel.PopulateAllProfilesComboBox(comboBoxProfile);

			// A null user is handled as a new one, both for the title here and on Apply.
			if (_isNew || (_user == null)) {
				groupBoxUser.Text = Properties.Resources.AddUser;
				Text = Properties.Resources.NewUser;
			} else {
				groupBoxUser.Text = Properties.Resources.EditUser;
			}

			if (_user != null) {
				textBoxLabel.Text = _user.Label;

				if (_user.Label != null) {
					Text = _user.Label;
				} else {
					Text = Properties.Resources.NewUser;
				}

				textBoxDescription.Text = _user.ShortDescription;
				textBoxPhone.Text = _user.PhoneNumber;
				textBoxEmail.Text = _user.EmailAddress;
				comboBoxProfile.SelectedItem = _user.Profile;

				// A locked user (the built-in administrator) keeps its profile.
				comboBoxProfile.Enabled = !_user.IsLocked;
			}
		}

		private void buttonCancel_Click(Object sender, EventArgs e) {
			_project = null;
			_user = null;
			Close();
		}

		private void buttonApply_Click(Object sender, EventArgs e) {
			// An empty label blocks Apply, as in the group and profile forms.
			if (validateForm() && (textBoxLabel.Text != null) && (textBoxLabel.Text != String.Empty)) {
				_project.IsModified = true;

				// Empty phone and e-mail boxes are stored as null, so the user claims no phone or
				// e-mail slot in the build.
				string phone = (textBoxPhone.Text != String.Empty) ? textBoxPhone.Text : null;
				string email = (textBoxEmail.Text != String.Empty) ? textBoxEmail.Text : null;

				if (_isNew || (_user == null)) {
					_project.DoCommand(Properties.Resources.AddUser + " " + textBoxLabel.Text);
					User user = new User(_project.AdminModel, DataHelper.SafeXMLString(textBoxLabel.Text),
						DataHelper.SafeXMLString(textBoxDescription.Text), phone, email);
					user.Profile = comboBoxProfile.SelectedItem as UserProfile;
					_project.AdminModel.AddUser(user);
					_project.WindowManager.AddUser(user);
				} else {
					// The undo step is named with the label as it was before the rename below.
					_project.DoCommand(Properties.Resources.EditUser + " " + _user.Label);
					_user.Label = DataHelper.SafeXMLString(textBoxLabel.Text);
					_user.ShortDescription = DataHelper.SafeXMLString(textBoxDescription.Text);
					_user.PhoneNumber = phone;
					_user.EmailAddress = email;
					if (!_user.IsLocked) {
						_user.Profile = comboBoxProfile.SelectedItem as UserProfile;
					}
					_project.WindowManager.UpdateUser(_user);
				}

				Close();
			}
		}

		/// <summary>
		/// Every field is checked on each Apply, so each error mark is set or cleared. Phone and
		/// e-mail may be left empty.
		/// </summary>
		private bool validateForm() {
			bool result = true;
			if (!DataHelper.IsValidLabel(textBoxLabel.Text)) {
				errorProviderValidate.SetError(textBoxLabel, Properties.Resources.StringXmlSafeError);
				result = false;
			} else {
				errorProviderValidate.SetError(textBoxLabel, string.Empty);
			}

			if (!DataHelper.IsSafeXMLString(textBoxDescription.Text)) {
				errorProviderValidate.SetError(textBoxDescription, Properties.Resources.StringXmlSafeError);
				result = false;
			} else {
				errorProviderValidate.SetError(textBoxDescription, string.Empty);
			}

			if ((textBoxPhone.Text != String.Empty) && !DataHelper.IsValidPhoneNumber(textBoxPhone.Text)) {
				errorProviderValidate.SetError(textBoxPhone, Properties.Resources.InvalidPhoneNumber);
				result = false;
			} else {
				errorProviderValidate.SetError(textBoxPhone, string.Empty);
			}

			if ((textBoxEmail.Text != String.Empty) && !DataHelper.IsValidEmailAddress(textBoxEmail.Text)) {
				errorProviderValidate.SetError(textBoxEmail, Properties.Resources.InvalidEmailAddress);
				result = false;
			} else {
				errorProviderValidate.SetError(textBoxEmail, string.Empty);
			}
			return result;
		}

		/// <summary>
		/// Cancel also drops these references, so a closed form no longer reaches the project or
		/// the user.
		/// </summary>
		private void UserForm_FormClosed(Object sender, FormClosedEventArgs e) {
			_user = null;
			_project = null;
		}

		private void buttonShowHelp_Click(Object sender, EventArgs e) {
			if (_project.HelpFilePath != null) {
				Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1101");
			}
		}
	}
}
