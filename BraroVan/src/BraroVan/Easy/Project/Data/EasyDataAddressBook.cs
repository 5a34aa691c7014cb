/*
 * Manages the project's users, profiles and groups for the Easy editor. It fills a grid, opens the
 * user form, and asks for confirmation before removing a user. It also turns the document's
 * virtual users into real profiles and users. Access rights become group names: fixed groups 0 to
 * 2 for commands, logs and alerts, and document groups shifted up by three. Clear wipes the user
 * data and then restores the defaults.
 */
using System;
using System.Collections.Generic;
using BraroVan.ProjectModel.Data;
using BraroVan.ProjectModel;
using BraroVan.ProjectModel.Admins;
using System.Windows.Forms;
using BraroVan.Properties;

namespace BraroVan.Easy.Project.Data
{
    public class EasyDataAddressBook : EasyDataWrap
    {
        public EasyDataAddressBook(ProjectManager ProjectManager, EasyDocument EasyDocument)
            : base(ProjectManager, EasyDocument) { }


        /// <summary>
        /// Calls the three remove methods with "*", resets the static nextIdx counters of users,
        /// groups and profiles to zero, and only then sets the default groups.
        /// </summary>
        public void Defaults()
        {
            _ProjectManager.AdminModel.RemoveUser("*");
            _ProjectManager.AdminModel.RemoveProfile("*");
            _ProjectManager.AdminModel.RemoveGroup("*");
            ProjectModel.Admins.User.nextIdx = 0;
            UserGroup.nextIdx = 0;
            UserProfile.nextIdx = 0;
            _ProjectManager.AdminModel.setDefaultGroups();


            
        }

        public void PupulateGrid(DataGridView gridview)
        {
            gridview.Rows.Clear();
            _ProjectManager.AdminModel.PopulateUserGridView(gridview);
        }

        public void ShowEdit(Object user)
        {
            _ProjectManager.WindowManager.ShowUserForm(_ProjectManager, (ProjectModel.Admins.User)user, false);

        }

        public void AddUser()
        {
            _ProjectManager.WindowManager.ShowUserForm(_ProjectManager,null, true);
        }

        /// <summary>
        /// A locked user is never removed. Otherwise the user is removed only when the user answers
        /// Yes, and only then does the method return true. The argument must be a User, or the cast
        /// throws.
        /// </summary>
        public bool RemoveUser(Object userobj)
        {
            ProjectModel.Admins.User user = (ProjectModel.Admins.User)userobj;
            
            if (!user.IsLocked)
            {
                DialogResult res = MessageBox.Show(Properties.Resources.RemoveUser + " " + user.Label + "?", user.Label, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (res == DialogResult.Yes)
                {
                    _ProjectManager.AdminModel.RemoveUser(user);
                    return true;
                }
            }
            return false;
        }

        public void AddGroup(String Name, String Description)
        {
            UserGroup group = new UserGroup(_ProjectManager.AdminModel,Name,Description);
            group.UpdateFlags();
            _ProjectManager.AdminModel.AddGroup(group);
        }

        /// <summary>
        /// The profile's admin flag comes from the virtual user. Each right adds a fixed group, and
        /// each document group adds its ID plus 3: a group with ID 2 becomes "USR.GRP.5".
        /// </summary>
        public void AddUser(VirtualUser User)
        {
            Dictionary<int,VirtualUserGroup> Groups = _EasyDocument.UserGroups;
            ProjectModel.Admins.UserProfile profile = new UserProfile(_ProjectManager.AdminModel, User.IsAdmin, "Profile" + User.Name, "Easy Builtin Profile " + User.Name);
            if (User.CanSendCommands)
            {
                profile.AddGroup("USR.GRP.0");
            }
            if (User.CanReceiveLogs)
            {
                profile.AddGroup("USR.GRP.1");
            }
            if (User.CanReceiveAlerts)
            {
                profile.AddGroup("USR.GRP.2");
            }
            VirtualUserGroup tmp;
            foreach (int gid in User.Groups)
            {
                // The lookup goes by the key in User.Groups, but the name uses the group's ID
                // field. A key that is not in UserGroups throws.
                tmp = Groups[gid];
                profile.AddGroup("USR.GRP." + (tmp.ID + 3).ToString());
            }
            profile.UpdateFlags();
            // The profile is registered before the user that points to it is created and added.
            _ProjectManager.AdminModel.AddProfile(profile);
            ProjectModel.Admins.User u = new ProjectModel.Admins.User(_ProjectManager.AdminModel, false, User.Name, "Easy Builtin " + User.Name, User.Phone, User.Email);
            u.Profile = profile;
            _ProjectManager.AdminModel.AddUser(u);
        }

        /// <summary>
        /// Builds a profile from recipient groups only, with none of the three fixed groups, using
        /// the same ID plus 3 naming. Returns it so the caller can attach it.
        /// </summary>
        public ProjectModel.Admins.UserProfile AddECProfile(List<int> RCPT, String Name, String Label)
        {
            UserProfile profile = new UserProfile(_ProjectManager.AdminModel, false, "EASY_EC_PROFILE_" + Name, "Easy Builtin Profile " + Label);
            VirtualUserGroup tmp;
            foreach (int gid in RCPT)
            {
                tmp = _EasyDocument.UserGroups[gid];
                profile.AddGroup("USR.GRP." + (tmp.ID + 3).ToString());
            }
            profile.UpdateFlags();
            _ProjectManager.AdminModel.AddProfile(profile);
            return profile;
        }
        
        public void CreateUsers() 
        {
            foreach (VirtualUser User in _EasyDocument.Users)
            {
               AddUser(User);
            }
        }
        public void Clear()
        {
           _ProjectManager.AdminModel.ClearUsersData();
           Defaults();

        }
    }
}
