/*
 * Shows a project's users in a read-only, single-selection grid, with toolbar buttons to add, edit
 * and remove them. The constructor fills the grid from the project's admin model. The public
 * AddUser, RemoveUser and UpdateUser methods keep the rows in step by matching the User held in
 * each row's Tag by Name. Adding and editing go through the project's window manager; removal is
 * confirmed here and then passed to the admin model. After a change, updateForm re-reads
 * AddUserEnabled and switches the Add button between its enabled and disabled icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.ProjectModel.Admins;

namespace BraroVan.Panels
{
	/// <summary>
	/// Description of UserList.
	/// </summary>
	public partial class UserListForm : Form
	{
		#region VARIABLES
		/// <summary>
		/// Set in the constructor and set to null when the form closes. Every handler and
		/// updateForm read it, so none of them may run after the form has closed.
		/// </summary>
		private ProjectManager _project;
		#endregion
		
		#region CONSTRUCTOR
		public UserListForm(ProjectManager project)
		{
            // This must run first, because the controls and imageListActions used below are
            // created here.
            InitializeComponent();
            
            _project=project;

            // The four keys are looked up later by these names. The Add button's image is left to
            // updateForm, which picks either ADD or DISABLE.
            imageListActions.Images.Add("ADD",Properties.Resources.AddUserIcon);
            imageListActions.Images.Add("EDIT",Properties.Resources.UserIcon);
            imageListActions.Images.Add("REMOVE",Properties.Resources.RemoveUserIcon);
            imageListActions.Images.Add("DISABLE",Properties.Resources.AddUserDisabledIcon);

            toolStripButtonAdd.ToolTipText=Properties.Resources.AddUser;
            toolStripButtonEdit.Image=imageListActions.Images["EDIT"];
            toolStripButtonEdit.ToolTipText=Properties.Resources.EditUser;
            toolStripButtonRemove.Image=imageListActions.Images["REMOVE"];
            toolStripButtonRemove.ToolTipText=Properties.Resources.RemoveUser;
            // _project is assigned above because this call and updateForm both read it.
            _project.AdminModel.PopulateUserGridView(dataGridViewUsers);


            updateForm();
		}
		#endregion
		
		#region UPDATE FUNCTIONS
        public void AddUser(User user)
        {
            user.AddToGridView(dataGridViewUsers);
            updateForm();
        }
        public void RemoveUser(User user)
        {
            // Removes only the first row whose tagged User has the same Name, then returns. Rows
            // with no Tag are skipped.
            foreach(DataGridViewRow row in dataGridViewUsers.Rows)
            {
                if(row.Tag != null)
                {
                    User userr=(User)row.Tag;
                    if(userr.Name==user.Name)
                    {
                        dataGridViewUsers.Rows.Remove(row);
                        return;
                    }
                }
            }
            updateForm();
        }
        public void UpdateUser(User user)
        {
            // Unlike RemoveUser, the loop does not stop at a match, so every row whose tagged User
            // matches by Name is refreshed in place.
            foreach(DataGridViewRow row in dataGridViewUsers.Rows)
            {
                if(row.Tag != null)
                {
                    User userr=(User)row.Tag;
                    if(userr.Name==user.Name)
                    {
                        userr.UpdateGridViewRow(dataGridViewUsers,row.Index);
                    }
                }
            }
        }
		private void updateForm()
		{
			// Called after each change to the grid, so the Add button always reflects the admin
			// model's current AddUserEnabled.
			if(_project.AdminModel.AddUserEnabled)
            {
                toolStripButtonAdd.Image=imageListActions.Images["ADD"];
                toolStripButtonAdd.Enabled=true;
            }
            else
            {
                toolStripButtonAdd.Image=imageListActions.Images["DISABLE"];
                toolStripButtonAdd.Enabled=false;
            }
			
        }
		#endregion
		
		#region EVENTS
        private void toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // A null user with the flag set to true opens the user form for a new entry. The edit
            // paths pass the selected User and false instead.
            _project.WindowManager.ShowUserForm(_project,null,true);
        }
        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
        	// MultiSelect is off and selection is by full row, so at most one row is selected and
        	// index 0 is that row.
        	if(dataGridViewUsers.SelectedRows.Count>0)
            {
                int id=dataGridViewUsers.SelectedRows[0].Index;
                if(id!=-1)
                {
                    if(dataGridViewUsers.Rows[id].Tag!=null)
                    {
                        User tUser=(User)dataGridViewUsers.Rows[id].Tag;
                            
                        _project.WindowManager.ShowUserForm(_project,tUser,false);    
                    }
                }
            }
        }
        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
        	if(dataGridViewUsers.SelectedRows.Count>0)
            {
                int tId=dataGridViewUsers.SelectedRows[0].Index;
                if(tId!=-1)
                {
                    if(dataGridViewUsers.Rows[tId].Tag!=null)
                    {
                        User tUser=(User)dataGridViewUsers.Rows[tId].Tag;
                        // Locked users are skipped with no message.
                        if(!tUser.IsLocked)
                        {
                            DialogResult tRes=MessageBox.Show(Properties.Resources.RemoveUser+" "+tUser.Label+"?",tUser.Label,MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation);
                            if(tRes==DialogResult.Yes)
                            {
                                // The row leaves the grid before the model. updateForm then
                                // re-reads AddUserEnabled, which may differ after the removal.
                                dataGridViewUsers.Rows.RemoveAt(tId);
                                _project.AdminModel.RemoveUser(tUser);
                                updateForm();
                            }
                        }
                    }
                }
            }
        }
        private void updateList()
        {
            // Clearing first keeps repopulation from adding a second copy of every row.
            dataGridViewUsers.Rows.Clear();
            _project.AdminModel.PopulateUserGridView(dataGridViewUsers);
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
        	Close();
        }
        private void UserListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        	// Drops the rows and the project reference when the form closes, so the form holds
        	// nothing from the project afterwards.
        	dataGridViewUsers.Rows.Clear();
            _project=null;
        }
		private void dataGridViewUsers_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Acts on the current selection rather than on e.RowIndex, the same path as the Edit
			// button.
			if(dataGridViewUsers.SelectedRows.Count>0)
            {
                int tId=dataGridViewUsers.SelectedRows[0].Index;
                if(tId!=-1)
                {
                    if(dataGridViewUsers.Rows[tId].Tag!=null)
                    {
                        User tUser=(User)dataGridViewUsers.Rows[tId].Tag;
                            
                        _project.WindowManager.ShowUserForm(_project,tUser,false);    
                    }
                }
            }
		}
		private void buttonShowHelp_Click(object sender, EventArgs e)
		{
			// With no help file path the button does nothing.
			if(_project.HelpFilePath!=null)
            {
                Help.ShowHelp(this, _project.HelpFilePath,HelpNavigator.TopicId, "1102");
            }
		}
		#endregion
	}
}
