/*
 * Keeps a grid of users in step with an EasyDocument. Each row's Tag holds its VirtualUser, and
 * the cells show that user's name, phone, email, roles label and groups label in fixed columns 0
 * to 4. Init must run before any AddUser, since AddUser reads the document's groups; Init's first
 * row becomes the built-in Administrator. Adding, deleting, cell edits and dialog edits end in
 * RaiseOnChangeEvent, which rebuilds _Document.Users from the row tags in grid order and then
 * notifies OnUserListChange listeners.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;
using BraroVan.Panels;

namespace BraroVan.Easy.Tabs
{
    public partial class UserListView : UserControl
    {
        #region Private fields
        EasyDocument _Document;
        object _LastSelected = null;
        const string DEFAULT_NAME = "User";
        const string DEFAULT_ROLES = "Commands, Logs, Alerts";
        const string DEFAULT_NONE = "None";
        const string DEFAULT_ALL = "All";
        const string DEFAULT_ADMIN = "Admin";
        const string DEFAULT_ADMIN_USER = "Administrator";
        /// <summary>
        /// Put into an empty phone cell when editing starts, so the user types after it;
        /// ValidatePhone requires a leading plus.
        /// </summary>
        string _Prefix = "+";
        /// <summary>
        /// Comes from the document in Init and is replaced by the dialog's dictionary after a
        /// multi-row group edit; RefreshGroupsLabels looks up group names here by ID.
        /// </summary>
        Dictionary<int, VirtualUserGroup> UserGroups = null;
        #endregion

        #region Public Fields
        /// <summary>
        /// Returns the same dictionary reference the control uses, including any replacement made
        /// by buttonEditAllGroups_Click.
        /// </summary>
        public Dictionary<int, VirtualUserGroup> GroupsList
        {
            get
            {
                return UserGroups;
            }
        }
        public string Prefix
        {
            get
            {
                return _Prefix;
            }
            set
            {
                _Prefix = value;
            }
        }
        #endregion

        #region Public Events
        /// <summary>
        /// A public delegate field rather than an event; it is invoked with a null EventArgs after
        /// the document's user list has been rebuilt.
        /// </summary>
        public EventHandler OnUserListChange = null;
        #endregion

        #region Constructors
        public UserListView()
        {
            InitializeComponent();

            // The grid has no rows yet, so the three selection-dependent buttons start disabled
            // until Users_SelectionChanged re-enables them.
            buttonEditAllRoles.Enabled = Users.SelectedRows.Count == 0 ? false : true;
            buttonEditAllGroups.Enabled = Users.SelectedRows.Count == 0 ? false : true;
            buttonDelete.Enabled = Users.SelectedRows.Count == 0 ? false : true;
        }
        /// <summary>
        /// Stores the document first because AddUser reads _Document.UserGroups; on an empty grid
        /// the added row becomes the built-in Administrator.
        /// </summary>
        public void Init(EasyDocument Document)
        {
            _Document = Document;

            UserGroups = Document.UserGroups;

            AddUser(DEFAULT_NAME);
        }
        #endregion

        #region Events
        /// <summary>
        /// Syncs before notifying, so listeners already see the updated _Document.Users.
        /// </summary>
        private void RaiseOnChangeEvent()
        {
            UpdateUserList();

            if(OnUserListChange != null)
                OnUserListChange(this, null);
        }
        #endregion

        #region Get Fields
        /// <summary>
        /// True as soon as one row's user has a non-null, non-empty phone; an empty grid gives
        /// false. Every row must carry a VirtualUser tag, or the cast fails.
        /// </summary>
        public bool IsCompiled
        {
            get
            {
                bool IsCompiled = false;
                VirtualUser User;

                foreach(DataGridViewRow Row in Users.Rows)
                {
                    User = (VirtualUser)Row.Tag;
                    if(User.Phone != "" && User.Phone != null)
                    {
                        IsCompiled = true;
                        break;
                    }
                }
                return IsCompiled;
            }
        }
        #endregion

        #region User List Managment
        private void Users_SelectionChanged(object sender, EventArgs e)
        {
            buttonEditAllRoles.Enabled = Users.SelectedRows.Count == 0 ? false : true;
            buttonEditAllGroups.Enabled = Users.SelectedRows.Count == 0 ? false : true;
            buttonDelete.Enabled = Users.SelectedRows.Count == 0 ? false : true;
        }
        /// <summary>
        /// Builds a default user. With three rows already present, Rows.Add returns 3, so the name
        /// is "User4" and the ID is 3. IDs come from the row index at creation and are not
        /// renumbered after deletes. Only a row added to an empty grid becomes admin and built in;
        /// its role flags are false and its labels read "Admin" and "All". Other rows get all three
        /// role flags, the DEFAULT_ROLES label and every group in the document.
        /// </summary>
        public void AddUser(string Name)
        {
            int rIndex = Users.Rows.Add();
            // Rows.Add has already run, so a count of 1 means the grid was empty before.
            bool IsAdmin = Users.Rows.Count == 1;
            string sName = Name + (rIndex + 1).ToString();
            List<int> Groups = new List<int>();
            string GroupsLabel = "";

            // Collects every group ID and joins the names with ", ", so with groups named A and B
            // the label is "A, B".
            foreach(VirtualUserGroup Group in _Document.UserGroups.Values)
            {
                Groups.Add(Group.ID);
                GroupsLabel += (GroupsLabel == "" ? "" : ", ") + Group.Name;
            }

            if(IsAdmin)
            {
                sName = DEFAULT_ADMIN_USER;
                Users.Rows[rIndex].Cells[0].Value = DEFAULT_ADMIN_USER;
                Users.Rows[rIndex].Cells[3].Value = DEFAULT_ADMIN;
                Users.Rows[rIndex].Cells[4].Value = DEFAULT_ALL;
            }
            else
            {
                Users.Rows[rIndex].Cells[0].Value = sName;
                Users.Rows[rIndex].Cells[3].Value = DEFAULT_ROLES;
                Users.Rows[rIndex].Cells[4].Value = GroupsLabel;
            }
            Users.Rows[rIndex].Cells[1].Value = "";
            Users.Rows[rIndex].Cells[2].Value = "";
            // BuiltIn uses the same empty-grid test as IsAdmin; buttonDelete_Click refuses to
            // remove built-in rows.
            Users.Rows[rIndex].Tag = new VirtualUser()
            {
                Name = sName,
                ID = rIndex,
                IsAdmin = IsAdmin,
                BuiltIn = (Users.Rows.Count == 1),
                CanReceiveAlerts = !IsAdmin,
                CanSendCommands = !IsAdmin,
                CanReceiveLogs = !IsAdmin,
                Groups = Groups
            };
            RaiseOnChangeEvent();
        }
        /// <summary>
        /// Uses the given object itself as the row tag, so later edits change it in place. Only
        /// cells 0 to 2 are filled; the roles and groups cells stay empty until
        /// RefreshPermissionLabels and RefreshGroupsLabels run.
        /// </summary>
        public void AddUser(VirtualUser User)
        {
            int rIndex = Users.Rows.Add();

            Users.Rows[rIndex].Cells[0].Value = User.Name;
            Users.Rows[rIndex].Cells[1].Value = User.Phone;
            Users.Rows[rIndex].Cells[2].Value = User.Email;
            Users.Rows[rIndex].Tag = User;

            RaiseOnChangeEvent();

        }
        /// <summary>
        /// Checks the edited cell, replaces a rejected value with a default, then copies the cell
        /// text into the tagged VirtualUser, so the object holds the checked value.
        /// </summary>
        private void Users_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex != -1)
            {
                switch(e.ColumnIndex)
                {
                    case 0:
                        {
                            // An emptied cell gives a null value, which ValidateUserName rejects,
                            // so a blank name is also replaced.
                            if(!ValidateUserName((string)Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                            {
                                MessageBox.Show("Invalid Username!");
                                // A rejected name on row index 2 becomes "User2", which itself
                                // meets the 3-to-128 alphanumeric rule.
                                Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = DEFAULT_NAME + e.RowIndex.ToString();
                            }
                            ((VirtualUser)Users.Rows[e.RowIndex].Tag).Name = (string)Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                            break;
                        }
                    case 1:
                        {
                            if(!ValidatePhone((string)Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                            {
                                MessageBox.Show("Invalid Phone, must begin with + and contains only numbers (10 minumum)!");
                                // An empty phone is accepted by ValidatePhone and means the user
                                // has no phone.
                                Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                            }
                            ((VirtualUser)Users.Rows[e.RowIndex].Tag).Phone = (string)Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                            break;
                        }
                    case 2:
                        {
                            if(!ValidateEmail((string)Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                            {
                                MessageBox.Show("Invalid email address!");
                                Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                            }
                            ((VirtualUser)Users.Rows[e.RowIndex].Tag).Email = (string)Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                            break;
                        }
                }
                // Runs after any cell edit, including columns 3 and 4, which no case above
                // handles.
                RaiseOnChangeEvent();
            }
        }
        /// <summary>
        /// Accepts 3 to 128 letters or digits, in any case; "Bob1" passes, while "al" (too short)
        /// and "j.doe" (has a dot) fail.
        /// </summary>
        private bool ValidateUserName(string data)
        {
            if(data == null)
                return false;

            return System.Text.RegularExpressions.Regex.IsMatch(data, "^([a-z0-9]){3,128}$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
        /// <summary>
        /// Null or empty means no phone and passes. Otherwise the text must be a plus followed by
        /// 10 to 16 digits, so a plus with 9 digits fails, as does any space or dash.
        /// </summary>
        private bool ValidatePhone(string data)
        {
            if(data == null || data == "" || data == string.Empty)
                return true;
            
                return System.Text.RegularExpressions.Regex.IsMatch(data, @"^\+([0-9]){10,16}$") || data == "" || data == string.Empty;
        }
        private bool ValidateEmail(string data)
        {
            if(data == null || data == "" || data == string.Empty)
                return true;
            
                return System.Text.RegularExpressions.Regex.IsMatch(data, @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*") || data == "" || data == string.Empty;
        }
        /// <summary>
        /// Column 4 opens the group editor for one user, and column 3 opens the role editor. A
        /// click on the header row skips both, but the change event still fires.
        /// </summary>
        private void Users_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(e.RowIndex != -1)
            {
                VirtualUser _User = null;
                switch(e.ColumnIndex)
                {
                    case 4:
                        {
                            _LastSelected = null;
                            _User = (VirtualUser)Users.Rows[e.RowIndex].Tag;
                            // Admins have every group implicitly; this early return also skips the
                            // RaiseOnChangeEvent at the end of the method.
                            if(_User.IsAdmin)
                            {
                                MessageBox.Show("This user is an administrator, has already all groups.", ParentForm.Text);
                                return;
                            }
                            EditGroups EditGroupsDlg = new EditGroups(UserGroups, _User, _Document);
                            EditGroupsDlg.Owner = ParentForm;
                            EditGroupsDlg.StartPosition = FormStartPosition.CenterParent;
                            EditGroupsDlg.ShowDialog();

                            if(EditGroupsDlg.DialogResult == DialogResult.OK)
                            {
                                _User.Groups.Clear();
                                // The group list is replaced here, as in the multi-row edit.
                                _User.Groups.AddRange(EditGroupsDlg.SelectedGroups.Keys);

                                if(_User.IsAdmin)
                                {
                                    Users.Rows[e.RowIndex].Cells[4].Value = DEFAULT_ALL;
                                }
                                else
                                {
                                    Users.Rows[e.RowIndex].Cells[4].Value = (EditGroupsDlg.GroupsLabel == "" ? DEFAULT_NONE : EditGroupsDlg.GroupsLabel);
                                }

                                // Groups were renamed in the dialog, so every row's group label is
                                // rebuilt, not just this one.
                                if(EditGroupsDlg.LabelChanged)
                                {
                                    RefreshGroupsLabels();
                                }
                            }
                            

                            break;
                        }
                    case 3:
                        {
                            _User = (VirtualUser)Users.Rows[e.RowIndex].Tag;
                            // Records the admin flag before the dialog runs, so it can be compared
                            // with _User.IsAdmin afterwards.
                            bool FormIsAdmin = _User.IsAdmin;
                            EditRoles EditRolesDlg = new EditRoles(_User);
                            EditRolesDlg.Owner = ParentForm;
                            EditRolesDlg.StartPosition = FormStartPosition.CenterParent;
                            EditRolesDlg.ShowDialog();

                            if(EditRolesDlg.DialogResult == DialogResult.OK)
                            {
                                Users.Rows[e.RowIndex].Cells[3].Value = (EditRolesDlg.RoleLabels == "" ? DEFAULT_NONE : EditRolesDlg.RoleLabels);

                                // On promotion to admin, only the label becomes "All" and the
                                // stored group list is kept.
                                if(_User.IsAdmin && !FormIsAdmin)
                                {
                                    Users.Rows[e.RowIndex].Cells[4].Value = DEFAULT_ALL;
                                }
                                // On demotion from admin, the user's groups are emptied and the
                                // label reads "None".
                                if(!_User.IsAdmin && FormIsAdmin)
                                {
                                    _User.Groups = new List<int>();

                                    Users.Rows[e.RowIndex].Cells[4].Value = (DEFAULT_NONE);
                                }

                            }

                            break;
                        }
                }
            }

            RaiseOnChangeEvent();
        }
        /// <summary>
        /// Rebuilds each roles label from the flags. For example, logs and alerts without commands
        /// gives "Logs, Alerts", no flags gives "None", and an admin gives "All" whatever the flags
        /// say.
        /// </summary>
        public void RefreshPermissionLabels()
        {
            string Roles = "";
            VirtualUser _User = null;

            foreach(DataGridViewRow Row in Users.Rows)
            {

                Roles = "";
                _User = (VirtualUser)Row.Tag;
                if(_User.IsAdmin)
                {
                    Roles = DEFAULT_ALL;
                }
                else
                {
                    Roles += (_User.CanSendCommands ? ((Roles != "") ? ", " : "") + "Commands" : "");
                    Roles += (_User.CanReceiveLogs ? ((Roles != "") ? ", " : "") + "Logs" : "");
                    Roles += (_User.CanReceiveAlerts ? ((Roles != "") ? ", " : "") + "Alerts" : "");
                }
                Row.Cells[3].Value = Roles == "" ? DEFAULT_NONE : Roles;
            }
        }
        /// <summary>
        /// Resolves each stored group ID through UserGroups; an ID missing from that dictionary
        /// makes the indexer throw KeyNotFoundException.
        /// </summary>
        public void RefreshGroupsLabels()
        {
            VirtualUser _User = null;
            foreach(DataGridViewRow Row in Users.Rows)
            {
                _User = (VirtualUser)Row.Tag;
                if(_User.IsAdmin)
                {
                    Row.Cells[4].Value = DEFAULT_ALL;
                }
                else
                {
                    string Str = "";
                    foreach(int _ID in _User.Groups)
                    {
                        Str += Str == "" ? "" : ", ";
                        Str += UserGroups[_ID].Name;
                    }
                    Row.Cells[4].Value = Str == "" ? DEFAULT_NONE : Str;
                }
            }
        }
        /// <summary>
        /// Empties the document list and adds the row tags back in grid order, so removed rows drop
        /// out and the same VirtualUser objects are shared between the grid and the document.
        /// </summary>
        public void UpdateUserList()
        {
            _Document.Users.Clear(); // Clear all users

            foreach(DataGridViewRow Row in Users.Rows)
            {
                _Document.Users.Add((VirtualUser)Row.Tag);
            }
        }
        #endregion

        #region Pulsanti
        /// <summary>
        /// The dialog is opened with no user; its User property supplies the four role values
        /// copied onto every selected row, along with a single shared label.
        /// </summary>
        private void buttonEditAllRoles_Click(object sender, EventArgs e)
        {
            EditRoles EditRolesDlg = new EditRoles(null);
            EditRolesDlg.Owner = ParentForm;
            EditRolesDlg.StartPosition = FormStartPosition.CenterParent;
            EditRolesDlg.ShowDialog();
            if(EditRolesDlg.DialogResult == DialogResult.OK)
            {
                VirtualUser _User;
                foreach(DataGridViewRow Row in Users.SelectedRows)
                {
                    _User = (VirtualUser)Row.Tag;
                    _User.IsAdmin = EditRolesDlg.User.IsAdmin;
                    _User.CanSendCommands = EditRolesDlg.User.CanSendCommands;
                    _User.CanReceiveLogs = EditRolesDlg.User.CanReceiveLogs;
                    _User.CanReceiveAlerts = EditRolesDlg.User.CanReceiveAlerts;
                    Row.Cells[3].Value = EditRolesDlg.RoleLabels == "" ? DEFAULT_NONE : EditRolesDlg.RoleLabels;
                    Row.Tag = _User;
                }
            }

            RaiseOnChangeEvent();
        }
        /// <summary>
        /// Gives every selected user the same group list and label taken from a dialog opened with
        /// no user.
        /// </summary>
        private void buttonEditAllGroups_Click(object sender, EventArgs e)
        {
            EditGroups EditGroupsDlg = new EditGroups(UserGroups, null, _Document);
            EditGroupsDlg.Owner = ParentForm;
            EditGroupsDlg.StartPosition = FormStartPosition.CenterParent;
            EditGroupsDlg.ShowDialog();

            if(EditGroupsDlg.DialogResult == DialogResult.OK)
            {
                VirtualUser _User;
                foreach(DataGridViewRow Row in Users.SelectedRows)
                {
                    _User = (VirtualUser)Row.Tag;
                    // Groups are replaced with the dialog's selection, so the label matches the
                    // full list.
                    _User.Groups.Clear();
                    _User.Groups.AddRange(EditGroupsDlg.SelectedGroups.Keys);
                    Row.Cells[4].Value = (EditGroupsDlg.GroupsLabel == "" ? DEFAULT_NONE : EditGroupsDlg.GroupsLabel);
                    Row.Tag = _User;
                }

                // Later label lookups and single-row group dialogs use the dialog's dictionary
                // from here on; the document's UserGroups is not reassigned in this method.
                UserGroups = EditGroupsDlg.UserGroups;
            }

            RaiseOnChangeEvent();
        }
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Caps the grid at 20 rows; the 20th row can be added, but no row after it.
            if(Users.Rows.Count == 20)
            {
                MessageBox.Show("Maximum users reached.", ParentForm.Text);
                return;
            }

            AddUser(DEFAULT_NAME);

            UpdateUserList();
        }
        private void buttonPhonebook_Click(object sender, EventArgs e)
        {
            PhoneBookConverter PhoneBookConverterDlg = new PhoneBookConverter();
            PhoneBookConverterDlg.StartPosition = FormStartPosition.CenterParent;
            PhoneBookConverterDlg.Owner = ParentForm;
            PhoneBookConverterDlg.ShowDialog();
        }
        /// <summary>
        /// Removes each selected row except built-in ones, which get a message and are skipped. The
        /// change event fires even when the user cancels.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Delete selected rows?", ParentForm.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DataGridViewSelectedRowCollection Rows = Users.SelectedRows;
                foreach(DataGridViewRow Row in Rows)
                {
                    if(((VirtualUser)Row.Tag).BuiltIn)
                    {
                        MessageBox.Show(string.Format("Impossible to delete {0} because is built in!", ((VirtualUser)Row.Tag).Name), ParentForm.Text);
                        continue;
                    }
                    Users.Rows.Remove(Row);
                }
            }
            RaiseOnChangeEvent();
        }
        #endregion
        /// <summary>
        /// Acts only on the phone column. If the user leaves the cell with just the prefix,
        /// ValidatePhone rejects it, so CellEndEdit shows its message and clears the cell.
        /// </summary>
        private void Users_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if(e.ColumnIndex != 1)
                return;

            string Phone = ((string)Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

            if(Phone == "" || Phone == string.Empty || Phone == null)
            {
                Users.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = _Prefix;
            }
        }
        /// <summary>
        /// Clears only the grid; _Document.Users keeps its entries until the next
        /// RaiseOnChangeEvent rebuilds it, and no change event is raised here.
        /// </summary>
        public void Clear()
        {
            Users.Rows.Clear();
        }
        private void Users_ColumnRemoved(object sender, DataGridViewColumnEventArgs e)
        {
        }
        private void Users_ColumnHeaderCellChanged(object sender, DataGridViewColumnEventArgs e)
        {
        }
    }
}
