/*
 * Keeps a project's administration settings: user groups, user profiles and users, each in a
 * dictionary keyed by the item's Name, plus real-time clock, GSM, Ethernet and cloud option
 * objects that get this manager as their owner. The constructor and ResetToDefaults seed defaults
 * in the order groups, profiles, users, because the default profiles refer to groups by name and
 * the default users refer to profiles by name. The Add and Remove methods mark the project
 * modified and recompute the Add*Enabled caps. Only profile changes raise ProfilesUpdateEvent. The
 * FTP checks and URL builders combine the GSM, Ethernet and cloud options with the RTU's live
 * connection and device IDs.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace BraroVan.ProjectModel.Admins
{
    public class AdminModelManager
    {
        /// <summary>
        /// Bit masks as public static fields. SuperFlags has all 32 bits set, so it contains
        /// ExecFlag, NotifyFlag and every other bit.
        /// </summary>
        public static uint ExecFlag = 0x01;
        public static uint NotifyFlag = 0x02;
        public static uint SuperFlags = 0xffffffff;

        /// <summary>
        /// Owning project, used for the modified flag, logging, data removal and the RTU
        /// connection. Remove sets it to null.
        /// </summary>
        private ProjectManager _project = null;
        /// <summary>
        /// Keyed by UserGroup.Name. Duplicate names are rejected on add and on XML load.
        /// </summary>
        private Dictionary<string, UserGroup> _groups = null;
        private Dictionary<string, UserProfile> _profiles = null;
        private Dictionary<string, User> _users = null;
        
        private RealTimeClockOptions _rtcOptions = null;
        private GsmOptions _gsmOptions = null;
        private EthernetOptions _ethOptions = null;
        private CloudOptions _cloudOptions = null;

        /// <summary>
        /// Caps recomputed by updateEnables after each change. AddUser, AddProfile and AddGroup do
        /// not check them themselves, so callers must consult them before adding.
        /// </summary>
        public bool AddUserEnabled = false;
        public bool AddProfileEnabled = false;
        public bool AddGroupEnabled = false;

        /// <summary>
        /// Options are built before the defaults, and the defaults before updateEnables, so the
        /// caps reflect the seeded counts: 3 groups, 4 profiles, 4 users.
        /// </summary>
        public AdminModelManager(ProjectManager project)
        {
            _project = project;
            _groups = new Dictionary<string, UserGroup>();
            _profiles = new Dictionary<string, UserProfile>();
            _users = new Dictionary<string, User>();

            _rtcOptions = new RealTimeClockOptions(this);
            _gsmOptions = new GsmOptions(this);
            _ethOptions = new EthernetOptions(this);
            _cloudOptions = new CloudOptions(this);

            setDefaultGroups();
            setDefaultProfiles();
            setDefaultUsers();
            updateEnables();
        }

        /// <summary>
        /// Raised by AddProfile and RemoveProfile. It is not raised by ReadFromXml, ResetToDefaults
        /// or ClearUsersData.
        /// </summary>
        public event UserProfileUpdateEventHandler ProfilesUpdateEvent;

        public ProjectManager Project
        {
            get { return _project; }
        }
        public RealTimeClockOptions Rtc
        {
            get { return _rtcOptions; }
        }
        public GsmOptions Gsm
        {
            get { return _gsmOptions; }
        }
        public EthernetOptions Eth
        {
            get { return _ethOptions; }
        }
        public CloudOptions Cloud
        {
            get { return _cloudOptions; }
        }
        protected virtual void OnProfilesUpdate(EventArgs e)
        {
            if (ProfilesUpdateEvent != null)
            {
                ProfilesUpdateEvent(this, e);
            }
        }
        //validation methods
        public bool IsCloudEnabled()
        {
            // The cloud counts as reachable over Ethernet alone, or over GSM only when its APN is
            // also enabled.
            if (_ethOptions.IsEnabled) return true;
            if (_gsmOptions.IsEnabled && _gsmOptions.IsAPNEnabled) return true;
            return false;
        }
        public bool IsFtpUploadEnabled()
        {
            // Needs a network path first: GSM with APN, or Ethernet. Then the FTP client and its
            // upload switch must both be on.
            if ((_gsmOptions.IsEnabled && _gsmOptions.IsAPNEnabled) || (_ethOptions.IsEnabled))
            {
                if (_cloudOptions.IsFTPClientEnabled && _cloudOptions.IsFTPClientUploadEnabled)
                {
                    // An empty or null server address fails, whatever the other settings are.
                    if (_cloudOptions.FTPClientRemoteServerAddress == null || _cloudOptions.FTPClientRemoteServerAddress == String.Empty)
                    {
                        return false;
                    }
                    // Credentials are checked only when authentication is on. Then both user and
                    // password must be non-empty.
                    if (_cloudOptions.IsFTPClientAuthEnabled)
                    {
                        if (_cloudOptions.FTPClientRemoteServerUser == null || _cloudOptions.FTPClientRemoteServerUser == String.Empty)
                        {
                            return false;
                        }
                        if (_cloudOptions.FTPClientRemoteServerPass == null || _cloudOptions.FTPClientRemoteServerPass == String.Empty)
                        {
                            return false;
                        }
                    }
                    // IMEI or MAC folder naming needs the device ID read from a connected RTU.
                    // Without a connection, the upload is reported as disabled rather than going
                    // to a folder without the ID.
                    if(_cloudOptions.IsFTPClientFolderIMEI || _cloudOptions.IsFTPClientFolderMAC)
                    {
                        if (!_project.RtuModel.Comm.IsConnected)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }
        public bool IsFtpDownloadEnabled()
        {
            // Same chain of checks as IsFtpUploadEnabled, except that it tests the download switch
            // instead of the upload switch.
            if ((_gsmOptions.IsEnabled && _gsmOptions.IsAPNEnabled) || (_ethOptions.IsEnabled))
            {
                if (_cloudOptions.IsFTPClientEnabled && _cloudOptions.IsFTPClientDownloadEnabled)
                {
                    if (_cloudOptions.FTPClientRemoteServerAddress == null || _cloudOptions.FTPClientRemoteServerAddress == String.Empty)
                    {
                        return false;
                    }
                    if (_cloudOptions.IsFTPClientAuthEnabled)
                    {
                        if (_cloudOptions.FTPClientRemoteServerUser == null || _cloudOptions.FTPClientRemoteServerUser == String.Empty)
                        {
                            return false;
                        }
                        if (_cloudOptions.FTPClientRemoteServerPass == null || _cloudOptions.FTPClientRemoteServerPass == String.Empty)
                        {
                            return false;
                        }
                    }
                    if (_cloudOptions.IsFTPClientFolderIMEI || _cloudOptions.IsFTPClientFolderMAC)
                    {
                        if (!_project.RtuModel.Comm.IsConnected)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }
        public string GetFtpUploadRepositoryUrl(string filename)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("ftp://");
            sb.Append(_cloudOptions.FTPClientRemoteServerAddress);
            sb.Append(":" + _cloudOptions.FTPClientRemoteServerPort.ToString());
            sb.Append("/");
            if (_cloudOptions.FTPUploadPath != null && _cloudOptions.FTPUploadPath != String.Empty)
            {
                if (_cloudOptions.FTPUploadPath.StartsWith("/"))
                {
                    sb.Append(_cloudOptions.FTPUploadPath);
                }
                else
                {
                    sb.Append("/" + _cloudOptions.FTPUploadPath);
                }
                if (!_cloudOptions.FTPUploadPath.EndsWith("/"))
                {
                    sb.Append("/");
                }
            }
            else
            {
                sb.Append("/");
            }
            // Folder precedence is IMEI, then MAC, then device name alone. IsConnected is tested
            // before Device is read, so the device is only touched on a live connection. Example:
            // IMEI "ID1", RTU folder on and DeviceName "PumpA" give "ID1_PumpA/". With the RTU
            // folder off, the result is "ID1/".
            if(_cloudOptions.IsFTPClientFolderIMEI && _project.RtuModel.Comm.IsConnected && _project.RtuModel.Comm.Device.IMEI_ID != null)
            {
                sb.Append(_project.RtuModel.Comm.Device.IMEI_ID);
                if(_cloudOptions.IsFTPClientFolderRTU && _cloudOptions.DeviceName != null && _cloudOptions.DeviceName != String.Empty)
                {
                    sb.Append("_" + _cloudOptions.DeviceName + "/");
                }
                else
                {
                    sb.Append("/");
                }
            }
            else if(_cloudOptions.IsFTPClientFolderMAC && _project.RtuModel.Comm.IsConnected && _project.RtuModel.Comm.Device.MAC_ID != null)
            {
                sb.Append(_project.RtuModel.Comm.Device.MAC_ID);
                if (_cloudOptions.IsFTPClientFolderRTU && _cloudOptions.DeviceName != null && _cloudOptions.DeviceName != String.Empty)
                {
                    sb.Append("_" + _cloudOptions.DeviceName + "/");
                }
                else
                {
                    sb.Append("/");
                }
            }
            else if(_cloudOptions.IsFTPClientFolderRTU && _cloudOptions.DeviceName != null && _cloudOptions.DeviceName != String.Empty)
            {
                sb.Append(_cloudOptions.DeviceName + "/");
            }
            // A null filename leaves the URL ending in a slash, which points at the folder itself.
            if (filename != null)
            {
                sb.Append(filename);
            }
            return sb.ToString();
        }
        public string GetFtpDownloadRepositoryUrl(string filename)
        {
            // Mirrors GetFtpUploadRepositoryUrl but takes its path from FTPDownloadPath. The
            // IMEI/MAC/device-name folder rules are identical.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("ftp://");
            sb.Append(_cloudOptions.FTPClientRemoteServerAddress);
            sb.Append(":" + _cloudOptions.FTPClientRemoteServerPort.ToString());
            sb.Append("/");
            if (_cloudOptions.FTPDownloadPath != null && _cloudOptions.FTPDownloadPath != String.Empty)
            {
                if (_cloudOptions.FTPDownloadPath.StartsWith("/"))
                {
                    sb.Append(_cloudOptions.FTPDownloadPath);
                }
                else
                {
                    sb.Append("/" + _cloudOptions.FTPDownloadPath);
                }
                if (!_cloudOptions.FTPDownloadPath.EndsWith("/"))
                {
                    sb.Append("/");
                }
            }
            else
            {
                sb.Append("/");
            }
            if (_cloudOptions.IsFTPClientFolderIMEI && _project.RtuModel.Comm.IsConnected && _project.RtuModel.Comm.Device.IMEI_ID != null)
            {
                sb.Append(_project.RtuModel.Comm.Device.IMEI_ID);
                if (_cloudOptions.IsFTPClientFolderRTU && _cloudOptions.DeviceName != null && _cloudOptions.DeviceName != String.Empty)
                {
                    sb.Append("_" + _cloudOptions.DeviceName + "/");
                }
                else
                {
                    sb.Append("/");
                }
            }
            else if (_cloudOptions.IsFTPClientFolderMAC && _project.RtuModel.Comm.IsConnected && _project.RtuModel.Comm.Device.MAC_ID != null)
            {
                sb.Append(_project.RtuModel.Comm.Device.MAC_ID);
                if (_cloudOptions.IsFTPClientFolderRTU && _cloudOptions.DeviceName != null && _cloudOptions.DeviceName != String.Empty)
                {
                    sb.Append("_" + _cloudOptions.DeviceName + "/");
                }
                else
                {
                    sb.Append("/");
                }
            }
            else if (_cloudOptions.IsFTPClientFolderRTU && _cloudOptions.DeviceName != null && _cloudOptions.DeviceName != String.Empty)
            {
                sb.Append(_cloudOptions.DeviceName + "/");
            }
            if (filename != null)
            {
                sb.Append(filename);
            }
            return sb.ToString();
        }

        //methods
        public void ResetToDefaults()
        {
            clearAll();
            // New dictionaries are created after clearAll has emptied the old ones. The
            // set-default methods use Dictionary.Add, which throws on a duplicate key, so they
            // need empty collections.
            _groups = new Dictionary<string, UserGroup>();
            _profiles = new Dictionary<string, UserProfile>();
            _users = new Dictionary<string, User>();
            setDefaultGroups();
            setDefaultProfiles();
            setDefaultUsers();
            updateEnables();
        }
        /// <summary>
        /// Appends rows without clearing the grid first, so calling it twice shows each user twice.
        /// The profile and group variants behave the same way.
        /// </summary>
        public void PopulateUserGridView(DataGridView gridview)
        {
            if (_users != null)
            {
                foreach (User usr in _users.Values)
                {
                    usr.AddToGridView(gridview);
                }
            }
        }
        public void PopulateProfileGridView(DataGridView gridview)
        {
            if (_profiles != null)
            {
                foreach (UserProfile prf in _profiles.Values)
                {
                    prf.AddToGridView(gridview);
                }
            }
        }
        public void PopulateGroupGridView(DataGridView gridview)
        {
            if (_groups != null)
            {
                foreach (UserGroup grp in _groups.Values)
                {
                    grp.AddToGridView(gridview);
                }
            }
        }
        /// <summary>
        /// Each item shows the group's Label, is keyed by its Name and carries the group object in
        /// Tag, so callers can get the UserGroup back from a checked item. All items start
        /// unchecked.
        /// </summary>
        public void PopulateGroupListView(ListView listview)
        {
            listview.Items.Clear();
            if (listview != null && _groups != null)
            {
                foreach (UserGroup grp in _groups.Values)
                {
                    ListViewItem item = new ListViewItem(grp.Label);
                    item.Name = grp.Name;
                    item.Checked = false;
                    item.Tag = grp;
                    listview.Items.Add(item);
                }
            }
        }
        public void PopulateAllProfilesComboBox(ComboBox ctrl)
        {
            if (_profiles != null)
            {
                foreach (UserProfile prf in _profiles.Values)
                {
                    ctrl.Items.Add(prf);
                }
            }
        }
        /// <summary>
        /// Leaves out administrator profiles, so they cannot be picked from this list.
        /// PopulateAllProfilesComboBox includes them.
        /// </summary>
        public void PopulateProfilesComboBox(ComboBox ctrl)
        {
            if (_profiles != null)
            {
                foreach (UserProfile prf in _profiles.Values)
                {
                    if(!prf.IsAdministrator)
                    {
                        ctrl.Items.Add(prf);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing when either name is null or does not match a stored profile or group. No
        /// log entry is written.
        /// </summary>
        public void AddUserGroupToUserProfile(string groupname, string profilename)
        {
            if(profilename != null && groupname != null && _profiles.ContainsKey(profilename))
            {
                UserProfile profile = _profiles[profilename];
                if(profile != null && _groups.ContainsKey(groupname))
                {
                    UserGroup grp = _groups[groupname];
                    if(grp != null)
                    {
                        profile.AddGroup(grp);
                    }
                }
            }
        }
        /// <summary>
        /// A duplicate name is only logged at debug level. The rejected object is not Remove()d,
        /// unlike in AddProfile and AddGroup, so the caller keeps ownership of it.
        /// </summary>
        public void AddUser(User user)
        {
            if (user != null)
            {
                if (!_users.ContainsKey(user.Name))
                {
                    _project.IsModified = true;
                    _users.Add(user.Name, user);
                    updateEnables();
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, user.Name + " Duplicate Definition");
                }
            }
        }
        /// <summary>
        /// "*" removes every user. The values are copied into removeList first because removing
        /// from _users while enumerating its Values would throw InvalidOperationException. If a
        /// user is actually keyed "*", the first branch removes it and then the wildcard removes
        /// the rest.
        /// </summary>
        public void RemoveUser(string user)
        {
            if (_users.ContainsKey(user))
            {
                RemoveUser(_users[user]);
            }
           
            Dictionary<string, User> removeList = new Dictionary<string, User>();
            if (user == "*")
            {
                foreach (User usr in _users.Values)
                {
                    removeList.Add(usr.Name, usr);
                }
                foreach (User usr in removeList.Values)
                {
                    RemoveUser(_users[usr.Name]);
                }
            }
        }
        /// <summary>
        /// Removes the user from the dictionary, then asks the project to drop the user's Data,
        /// then removes the user from every profile, so no profile keeps a reference to it.
        /// </summary>
        public void RemoveUser(User user)
        {
            if (user != null)
            {
                if (_users.ContainsKey(user.Name))
                {
                    _project.IsModified = true;
                    _users.Remove(user.Name);

                    _project.RemoveData(user.Data);

                    if (_profiles != null)
                    {
                        foreach (UserProfile prf in _profiles.Values)
                        {
                            prf.RemoveUser(user);
                        }
                    }

                    updateEnables();
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, user.Name + " Not Found");
                }
            }
        }
        /// <summary>
        /// Unlike AddUser, a rejected duplicate is Remove()d here, so the object passed in must not
        /// be used afterwards.
        /// </summary>
        public void AddProfile(UserProfile profile)
        {
            if (profile != null)
            {
                if (!_profiles.ContainsKey(profile.Name))
                {
                    _project.IsModified = true;
                    _profiles.Add(profile.Name, profile);
                    updateEnables();
                    OnProfilesUpdate(EventArgs.Empty);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, profile.Name + " Duplicate Definition");
                    profile.Remove();
                }
            }
        }
        /// <summary>
        /// Same wildcard handling as RemoveUser(string), with a snapshot taken before the profiles
        /// are removed one by one.
        /// </summary>
        public void RemoveProfile(string profile)
        {
            if (_profiles.ContainsKey(profile))
            {
                RemoveProfile(_profiles[profile]);
            }
            if (profile == "*")
            {
                Dictionary<string, UserProfile> removeList = new Dictionary<string, UserProfile>();
                foreach (UserProfile prf in _profiles.Values)
                {
                    removeList.Add(prf.Name, prf);
                }
                foreach (UserProfile prf in removeList.Values)
                {
                    RemoveProfile(_profiles[prf.Name]);
                }
            }
        }
        /// <summary>
        /// Users whose profile is this one are not touched here; only the dictionary entry goes,
        /// followed by the caps update and the event.
        /// </summary>
        public void RemoveProfile(UserProfile profile)
        {
            if (profile != null)
            {
                if (_profiles.ContainsKey(profile.Name))
                {
                    _project.IsModified = true;
                    _profiles.Remove(profile.Name);
                    updateEnables();
                    OnProfilesUpdate(EventArgs.Empty);
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, profile.Name + " Not Found");
                }
            }
        }
        /// <summary>
        /// A duplicate is logged and the rejected group is Remove()d, as in AddProfile.
        /// </summary>
        public void AddGroup(UserGroup group)
        {
            if (group != null)
            {
                if (!_groups.ContainsKey(group.Name))
                {
                    _project.IsModified = true;
                    _groups.Add(group.Name, group);
                    updateEnables();
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, group.Name + " Duplicate Definition");
                    group.Remove();
                }
            }
        }
        /// <summary>
        /// "*" removes all groups through the single-group overload. As a result, the group flags
        /// are reset and recomputed once per removed group.
        /// </summary>
        public void RemoveGroup(string group)
        {
            if (_groups.ContainsKey(group))
            {
                RemoveGroup(_groups[group]);
            }
            if (group == "*")
            {
                Dictionary<string, UserGroup> removeList = new Dictionary<string, UserGroup>();
                foreach (UserGroup grp in _groups.Values)
                {
                    removeList.Add(grp.Name, grp);
                }
                foreach (UserGroup grp in removeList.Values)
                {
                    RemoveGroup(_groups[grp.Name]);
                }
            }
        }
        /// <summary>
        /// The order matters. The static group flags are reset and rebuilt from the remaining
        /// groups before each profile recomputes its own flags, so the profiles see the updated
        /// group state.
        /// </summary>
        public void RemoveGroup(UserGroup group)
        {
            if (group != null)
            {
                if (_groups.ContainsKey(group.Name))
                {
                    _project.IsModified = true;
                    _groups.Remove(group.Name);

                    UserGroup.ResetFlags();
                    foreach (UserGroup grp in _groups.Values)
                    {
                        grp.UpdateFlags();
                    }

                    if (_profiles != null)
                    {
                        foreach (UserProfile prf in _profiles.Values)
                        {
                            // Administrator profiles keep their groups and flags. Only ordinary
                            // profiles lose the removed group.
                            if (!prf.IsAdministrator)
                            {
                                prf.RemoveGroup(group);
                                prf.UpdateFlags();
                            }
                        }
                    }
                    updateEnables();
                }
                else
                {
                    _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, group.Name + " Not Found");
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown name, or after Remove() has nulled the dictionaries. The
        /// name itself must not be null, because Dictionary.ContainsKey throws
        /// ArgumentNullException.
        /// </summary>
        public UserProfile GetUserProfile(string name)
        {
            if (_profiles != null && _profiles.ContainsKey(name))
            {
                return _profiles[name];
            }
            return null;
        }
        public UserGroup GetUserGroup(string name)
        {
            if (_groups != null && _groups.ContainsKey(name))
            {
                return _groups[name];
            }
            return null;

        }
        public User GetUser(string name)
        {
            if (_users != null && _users.ContainsKey(name))
            {
                return _users[name];
            }
            return null;
        }

        /// <summary>
        /// Replaces all state from the XML. clearAll first empties the options and collections and
        /// resets the item indexes. Entries are then loaded in the same order as the defaults:
        /// groups, profiles, users. Loading does not mark the project modified and raises no
        /// ProfilesUpdateEvent.
        /// </summary>
        public void ReadFromXml(XmlNode xml)
        {
            if (xml != null)
            {
                clearAll();
                XmlElement el = xml as XmlElement;
                XmlNodeList lst;
                UserGroup group;
                UserProfile profile;
                User user;

                if (_rtcOptions != null)
                {
                    // GetElementsByTagName searches every descendant. Only the first match is
                    // passed on. When the tag is absent, the list indexer yields null, and that
                    // null is what the options object receives.
                    lst = el.GetElementsByTagName("RTC");
                    if (lst != null)
                    {
                        _rtcOptions.ReadFromXml(lst[0]);
                    }
                }
                if (_gsmOptions != null)
                {
                    lst = el.GetElementsByTagName("GSM");

                    if (lst != null)
                    {
                        _gsmOptions.ReadFromXml(lst[0]);
                    }
                }
                if (_ethOptions != null)
                {
                    lst = el.GetElementsByTagName("ETH");

                    if (lst != null)
                    {
                        _ethOptions.ReadFromXml(lst[0]);
                    }
                }
                if (_cloudOptions != null)
                {
                    lst = el.GetElementsByTagName("CLOUD");

                    if (lst != null)
                    {
                        _cloudOptions.ReadFromXml(lst[0]);
                    }
                }

                lst = el.GetElementsByTagName("GROUP");
                if (lst != null)
                {
                    foreach (XmlNode nod in lst)
                    {
                        // Each matching element becomes a new group. A name already loaded is
                        // logged, and the extra object is Remove()d, so the first occurrence in
                        // document order wins.
                        group = new UserGroup(this, nod);
                        if (!_groups.ContainsKey(group.Name))
                        {
                            _groups.Add(group.Name, group);
                        }
                        else
                        {
                            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Config XML Tag " + group.Name + " Not found");
                            group.Remove();
                        }
                    }
                }
                else
                {
                    setDefaultGroups();
                }

                lst = el.GetElementsByTagName("PROFILE");
                if (lst != null)
                {
                    foreach (XmlNode nod in lst)
                    {
                        profile = new UserProfile(this, nod);
                        if (!_profiles.ContainsKey(profile.Name))
                        {
                            _profiles.Add(profile.Name, profile);
                        }
                        else
                        {
                            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Config XML Tag " + profile.Name + " Not found");
                            profile.Remove();
                        }
                    }
                }
                else
                {
                    setDefaultProfiles();
                }

                lst = el.GetElementsByTagName("USER");
                if (lst != null)
                {
                    foreach (XmlNode nod in lst)
                    {
                        user = new User(this, nod);
                        if (!_users.ContainsKey(user.Name))
                        {
                            _users.Add(user.Name, user);
                        }
                        else
                        {
                            _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Config XML Tag " + user.Name + " Not found");
                            user.Remove();
                        }
                    }
                }
                else
                {
                    setDefaultUsers();
                }
                // The caps are recomputed once, after all three collections are filled, instead of
                // once per item.
                updateEnables();
            }
            else
            {
                _project.AddLog(ProjectLogLevel.Debug, ProjectLogSender.Application, "Config XML Not found");
            }

        }
        /// <summary>
        /// Each options object writes straight into the given node. The collections are each
        /// wrapped in their own container element created from the node's owner document. The
        /// wrappers do not hide entries from ReadFromXml, because its tag search covers all
        /// descendants.
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            if (xml != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                if (_rtcOptions != null)
                {
                    _rtcOptions.WriteToXml(xml);
                }
                if (_gsmOptions != null)
                {
                    _gsmOptions.WriteToXml(xml);
                }
                if (_ethOptions != null)
                {
                    _ethOptions.WriteToXml(xml);
                }
                if (_cloudOptions != null)
                {
                    _cloudOptions.WriteToXml(xml);
                }

                if (_groups != null)
                {
                    XmlElement eg = doc.CreateElement("GROUPS");
                    XmlNode eGrp = eg;//map parent

                    foreach (UserGroup grp in _groups.Values)
                    {
                        grp.WriteToXml(eGrp);
                    }
                    // Each container is appended after it is filled. An empty collection still
                    // produces an empty container element.
                    xml.AppendChild(eGrp);
                }
                if (_profiles != null)
                {
                    XmlElement ep = doc.CreateElement("PROFILES");
                    XmlNode ePrf = ep;//map parent

                    foreach (UserProfile prf in _profiles.Values)
                    {
                        prf.WriteToXml(ePrf);
                    }
                    xml.AppendChild(ePrf);
                }
                if (_users != null)
                {
                    XmlElement eu = doc.CreateElement("USERS");
                    XmlNode eUsr = eu;//map parent

                    foreach (User usr in _users.Values)
                    {
                        usr.WriteToXml(eUsr);
                    }
                    xml.AppendChild(eUsr);
                }
            }
        }
        /// <summary>
        /// Teardown: each item and options object is Remove()d, and then every field is set to
        /// null, including the project. Afterwards, methods that use a dictionary, option or
        /// project without a null check throw NullReferenceException.
        /// </summary>
        public void Remove()
        {
            if (_rtcOptions != null)
            {
                _rtcOptions.Remove();
                _rtcOptions = null;
            }
            if (_gsmOptions != null)
            {
                _gsmOptions.Remove();
                _gsmOptions = null;
            }
            if (_ethOptions != null)
            {
                _ethOptions.Remove();
                _ethOptions = null;
            }
            if (_cloudOptions != null)
            {
                _cloudOptions.Remove();
                _cloudOptions = null;
            }

            if (_groups != null)
            {
                foreach (UserGroup grp in _groups.Values)
                {
                    grp.Remove();
                }
                _groups.Clear();
                _groups = null;
            }
            if (_profiles != null)
            {
                foreach (UserProfile prf in _profiles.Values)
                {
                    prf.Remove();
                }
                _profiles.Clear();
                _profiles = null;
            }
            if (_users != null)
            {
                foreach (User usr in _users.Values)
                {
                    usr.Remove();
                }
                _users.Clear();
                _users = null;
            }
            _project = null;
        }    
        /// <summary>
        /// Empties the three dictionaries only. It does not call Remove on the items, does not
        /// reset indexes, does not touch the options and does not recompute the Add*Enabled caps.
        /// </summary>
        public void ClearUsersData()
        {
            _profiles.Clear();
            _users.Clear();
            _groups.Clear();
           
        }

        /// <summary>
        /// Option objects are cleared but kept, unlike in Remove, which nulls them. Collection
        /// items are Remove()d before their dictionary is cleared.
        /// </summary>
        private void clearAll()
        {
            if (_rtcOptions != null)
            {
                _rtcOptions.Clear();
            }
            if (_gsmOptions != null)
            {
                _gsmOptions.Clear();
            }
            if (_ethOptions != null)
            {
                _ethOptions.Clear();
            }
            if (_cloudOptions != null)
            {
                _cloudOptions.Clear();
            }

            if (_groups != null)
            {
                foreach (UserGroup grp in _groups.Values)
                {
                    grp.Remove();
                }
                _groups.Clear();
            }
            if (_profiles != null)
            {
                foreach (UserProfile prf in _profiles.Values)
                {
                    prf.Remove();
                }
                _profiles.Clear();
            }
            if (_users != null)
            {
                foreach (User usr in _users.Values)
                {
                    usr.Remove();
                }
                _users.Clear();
            }

            // The static indexes are reset only after every item has been released, so items
            // created next start from the reset state.
            UserGroup.ResetIndexes();
            UserProfile.ResetIndexes();
            User.ResetIndexes();
        }
        /// <summary>
        /// Adds three groups using the label and description strings shown. The dictionary must not
        /// already hold their names, because Add throws on a duplicate key.
        /// </summary>
        public void setDefaultGroups()
        {
            UserGroup item1 = new UserGroup(this, true, "Manager", "Executes System Commands");
            _groups.Add(item1.Name, item1);
            item1 = new UserGroup(this, true, "Logs", "Receives Notifications and SMS fowards");
            _groups.Add(item1.Name, item1);
            item1 = new UserGroup(this, true, "Alerts", "Receives Default Event/Alarm Notifications");
            _groups.Add(item1.Name, item1);
        }
        private void setDefaultProfiles()
        {
            // The Administrator profile gets no group. Each of the other three is tied to one
            // group by its name string, which must match a group created by setDefaultGroups.
            UserProfile itm2 = new UserProfile(this, true, "Administrator", "Super User [All Groups]");
            _profiles.Add(itm2.Name, itm2);

            itm2 = new UserProfile(this, false, "Manager", "Executes System Commands (No Notifications)");
            itm2.AddGroup("USR.GRP.0");
            _profiles.Add(itm2.Name, itm2);

            itm2 = new UserProfile(this, false, "Log Admin", "Receives Log Notifications");
            itm2.AddGroup("USR.GRP.1");
            _profiles.Add(itm2.Name, itm2);

            itm2 = new UserProfile(this, false, "Alert Admin", "Receives Alert Notifications");
            itm2.AddGroup("USR.GRP.2");
            _profiles.Add(itm2.Name, itm2);
        }
        private void setDefaultUsers()
        {
            // Four users: the first is built with true and the Administrator profile. Each user is
            // linked to a profile by its name string, so setDefaultProfiles must run first.
            User itm3 = new User(this, true, "Administrator", "Super User", null, null);
            itm3.SetProfileFromName("USR.PRF.0");
            _users.Add(itm3.Name, itm3);

            itm3 = new User(this, false, "User1", "Configuration Manager", null, null);
            itm3.SetProfileFromName("USR.PRF.1");
            _users.Add(itm3.Name, itm3);

            itm3 = new User(this, false, "User2", "Notification Administrator", null, null);
            itm3.SetProfileFromName("USR.PRF.2");
            _users.Add(itm3.Name, itm3);

            itm3 = new User(this, false, "User3", "Alert Administrator", null, null);
            itm3.SetProfileFromName("USR.PRF.3");
            _users.Add(itm3.Name, itm3);

        }

        /// <summary>
        /// Strict less-than caps: 31 groups leave AddGroupEnabled true, and the 32nd turns it
        /// false. Profiles also stop at 32, while users stop at 20.
        /// </summary>
        private void updateEnables()
        {
            AddGroupEnabled = _groups.Count < 32;
            AddProfileEnabled = _profiles.Count < 32;
            AddUserEnabled = _users.Count < 20;
        }
    }

}
