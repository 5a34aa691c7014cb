/*
 * A dialog that edits the four role flags of a VirtualUser. On OK it writes them back to that user
 * and builds a comma-separated summary in RoleLabels, while Cancel leaves both unchanged.
 */
#region Using directives

using System;
using System.Windows.Forms;
using BraroVan.Easy.Project.Data;

#endregion

namespace BraroVan.Easy.Tabs
{
	public partial class EditRoles : Form
	{
		VirtualUser _User;
		
		public EditRoles(VirtualUser User)
		{
			InitializeComponent();
			_User = User;
			// A null user gets a fresh VirtualUser, so OK always has an object to write to. Admin
			// is loaded first, so its CheckedChanged handler runs before the other three boxes
			// take the user's values.
			if(_User != null)
			{
				checkBoxAdmin.Checked = _User.IsAdmin;
				checkBoxCMD.Checked = _User.CanSendCommands;
				checkBoxLogs.Checked = _User.CanReceiveLogs;
				checkBoxAlerts.Checked = _User.CanReceiveAlerts;
			}
			else
			{
				_User = new VirtualUser();
			}
		}
		
		string _RoleLabels = "";
		
		public string RoleLabels
		{
			get { return _RoleLabels; }
		}
		
		public VirtualUser User
		{
			get { return _User; }
		}
		
		void buttonExit_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		
		void buttonOK_Click(object sender, EventArgs e)
		{
			_User.IsAdmin = checkBoxAdmin.Checked;
 			_User.CanSendCommands = checkBoxCMD.Checked;
 			_User.CanReceiveLogs = checkBoxLogs.Checked;
 			_User.CanReceiveAlerts = checkBoxAlerts.Checked;
 			
 			// The labels are joined in a fixed order with commas; for example, ticking Commands
 			// and Alerts gives "Commands, Alerts".
 			_RoleLabels += (checkBoxAdmin.Checked ? "Admin" : "");
 			_RoleLabels += (checkBoxCMD.Checked ? (_RoleLabels != "" ? ", ": "") + "Commands" : "");
 			_RoleLabels += (checkBoxLogs.Checked ? (_RoleLabels != "" ? ", ": "") + "Logs" : "");
 			_RoleLabels += (checkBoxAlerts.Checked ? (_RoleLabels != "" ? ", ": "") + "Alerts" : "");
 			
 			DialogResult = DialogResult.OK;
 			Close();
		}
		/// <summary>
		/// Ticking Administrator clears and disables the other roles, while unticking it only
		/// re-enables them.
		/// </summary>
		void checkBoxAdmin_CheckedChanged(object sender, EventArgs e)
		{
			checkBoxCMD.Enabled = !checkBoxAdmin.Checked;
			checkBoxLogs.Enabled = !checkBoxAdmin.Checked;
			checkBoxAlerts.Enabled = !checkBoxAdmin.Checked;
			if(checkBoxAdmin.Checked)
			{
				checkBoxCMD.Checked = false;
				checkBoxLogs.Checked = false;
				checkBoxAlerts.Checked = false;
			}
		}
	}
}
