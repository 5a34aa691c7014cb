/*
 * Holds one user profile: its label, description, member users and the user groups it accepts,
 * whose Flag bits are OR'ed into a single mask that access checks test against. Each constructor
 * that gets a manager takes an index from the manager's UserProfileNextId counter, wraps itself in
 * a ReferenceUserProfileData and registers that with the manager's Document. The XML constructor
 * and WriteToXml read and write the same layout: attributes Name, Label and SuperUser, a
 * DESCRIPTION child and one ACCEPT child per group. The WinForms helpers copy the group selection
 * to and from a ListView and fill grid rows. Remove detaches the profile from the document and
 * from its users.
 */
using System;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Seal.Document.Data;

namespace Seal.Document.Admin
{
    /// <summary>
    /// Wrap of User profile
    /// </summary>
    public class UserProfile
    {
        /// <summary>
        /// Owning manager; supplies the id counter, group lookup by name and the document; it is
        /// null after Remove.
        /// </summary>
        private AdminModel _mngr;

        /// <summary>
        /// Registered with the manager's Document at construction and unregistered in Remove.
        /// </summary>
        private Seal.Document.Data.ReferenceUserProfileData _data;

        /// <summary>
        /// Set only by the administrator constructor; IsStatic also needs super or exec-only, so a
        /// static profile with neither reports false.
        /// </summary>
        private bool _isStatic;
        /// <summary>
        /// True if the user profile is static i.e. defined by the application
        /// </summary>
        public bool IsStatic { get { return _isStatic && (_isSuper || _isExecOnly); } }

        private bool _isSuper;
        /// <summary>
        /// True if the user is an administrator i.e. has all rights
        /// </summary>
        public bool IsAdministrator { get { return _isSuper; } }

        /// <summary>
        /// True when the combined group flags equal exactly 1; for example, groups with flags 1
        /// give true, and flags 1 and 2 (mask 3) give false.
        /// </summary>
        private bool _isExecOnly;
        /// <summary>
        /// True if the user is either an administrator or the flag is EXEC only.
        /// </summary>
        public bool IsManager { get { return _isSuper || _isExecOnly; } }

        private Seal.Elements.DataNameTopic _nametopic;

        private string _label;

        private string _description;

        /// <summary>
        /// Keyed by user Name; duplicate names are ignored by AddUser.
        /// </summary>
        private Dictionary<string, User> _users;

        private Dictionary<string, UserGroup> _groups;

        /// <summary>
        /// Bitwise OR of the Flag of every accepted group; the Flags property reports
        /// AdminModel.SuperFlags instead for super users.
        /// </summary>
        private uint _flags;
        /// <summary>
        /// Flags corresponding to the grouped profiles
        /// </summary>
        public uint Flags { get { return _isSuper ? AdminModel.SuperFlags : _flags; } }

        /// <summary>
        /// Flags corresponding to the grouped profiles for notification which can include the Exec flag but not others (like Manager)
        /// </summary>
        public uint NotifyFlags { get { return _isSuper ? AdminModel.NotifyFlag : _flags & ~AdminModel.ExecFlag; } }

        /// <summary>
        /// Create a new profile
        /// </summary>
        public UserProfile(AdminModel mngr, string label, string description)
        {
            // The name topic is created even without a manager, so Name and TypeName still work;
            // collections, label and data stay unset in that case.
            _nametopic = new Seal.Elements.DataNameTopic("PRO", "USR");
            if (mngr != null)
            {
                _mngr = mngr;
                // Post-increment: with UserProfileNextId at 3, this profile gets Index 3 and the
                // counter moves to 4.
                _nametopic.Index = _mngr.UserProfileNextId++;

                _users = new Dictionary<string, User>();
                _groups = new Dictionary<string, UserGroup>();
                _label = label;
                _description = description;
                _isSuper = false;
                // Created only after the fields are set, because the data object wraps this
                // profile.
                _data = new ReferenceUserProfileData(this);
                mngr.Document.AddData(_data);
            }
        }

        /// <summary>
        /// Create a new administrator profile
        /// </summary>
        public UserProfile(AdminModel mngr, bool administrator, string label, string description)
        {
            _nametopic = new Seal.Elements.DataNameTopic("PRO", "USR");
            if (mngr != null)
            {
                _mngr = mngr;
                _nametopic.Index = _mngr.UserProfileNextId++;

                _groups = new Dictionary<string, UserGroup>();
                _users = new Dictionary<string, User>();
                _label = label;
                _description = description;
                // Marks the profile as application-defined; a non-administrator static profile has
                // _flags 0 here, so IsStatic stays false until groups make it exec-only.
                _isStatic = true;
                _isSuper = administrator;
                _data = new ReferenceUserProfileData(this);
                mngr.Document.AddData(_data);
            }
        }

        /// <summary>
        /// Load from xml
        /// </summary>
        public UserProfile(AdminModel mngr, XmlNode xml)
        {
            _nametopic = new Seal.Elements.DataNameTopic("PRO", "USR");
            if (mngr != null && xml != null)
            {
                _mngr = mngr;
                _groups = new Dictionary<string, UserGroup>();
                _users = new Dictionary<string, User>();
                XmlElement xmlElement = xml as XmlElement;
                XmlAttribute attr = xmlElement.Attributes["Name"];
                // When the stored name parses, its index is kept and the counter is pushed past it
                // so later new profiles do not reuse it. For example, a loaded index 7 with NextId
                // 5 sets NextId to 8. Otherwise a fresh index is taken.
                if (attr != null && attr.Value != null && _nametopic.ParseIndex(attr.Value))
                {
                    if (_nametopic.Index >= _mngr.UserProfileNextId) _mngr.UserProfileNextId = _nametopic.Index + 1;
                }
                else
                {
                    _nametopic.Index = _mngr.UserProfileNextId++;
                }
                attr = xmlElement.Attributes["Label"];
                if (attr != null) _label = attr.Value;
                attr = xmlElement.Attributes["SuperUser"];
                if (attr != null) _isSuper = DataHelper.ParseBoolean(attr.Value);

                XmlNodeList nl = xmlElement.GetElementsByTagName("DESCRIPTION");
                // GetElementsByTagName searches all descendants; only the first DESCRIPTION is
                // used.
                if (nl != null && nl[0] != null) _description = nl[0].InnerText;

                // Super users skip the ACCEPT list entirely; their Flags come from SuperFlags.
                if (!_isSuper)
                {
                    nl = xmlElement.GetElementsByTagName("ACCEPT");
                    if (nl != null)
                    {
                        foreach (XmlNode node in nl)
                        {
                            attr = node.Attributes["Name"];
                            if (attr != null && attr.Value != null)
                            {
                                // Groups are resolved by name through the manager. Unknown names
                                // and repeats are skipped, so they are not written back by
                                // WriteToXml.
                                UserGroup item = _mngr.GetUserGroup(attr.Value);
                                if (item != null && item.Name != null && !_groups.ContainsKey(item.Name))
                                {
                                    _groups.Add(item.Name, item);
                                    _flags |= item.Flag;
                                }
                            }
                        }
                    }
                }
                // Derived only after every accepted group has been merged into _flags.
                _isExecOnly = _flags == 1;
                _data = new ReferenceUserProfileData(this);
                mngr.Document.AddData(_data);
            }
        }

        /// <summary>
        /// Data
        /// </summary>
        public Seal.Elements.IElementData Data { get { return _data; } }

        /// <summary>
        /// Element type name
        /// </summary>
        public string TypeName { get { return _nametopic.ClassName; } }

        /// <summary>
        /// Index
        /// </summary>
        public int Index { get { return _nametopic.Index; } }

        /// <summary>
        /// Name: $PRO.USR;nn
        /// </summary>
        public string Name { get { return _nametopic.Name; } }

        /// <summary>
        /// User readable label
        /// </summary>
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                _label = value;
            }
        }

        /// <summary>
        /// User readable short description
        /// </summary>
        public string ShortDescription
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// User readable long description
        /// </summary>
        public string LongDescription
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Prints "None" when no flag bit is set; otherwise lists each group label on its
                // own line, skipping groups without a label.
                if (_flags == 0) sb.Append("None");
                else
                {
                    foreach (UserGroup group in _groups.Values)
                    {
                        if (group.Label != null) sb.AppendLine(group.Label);
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Set form ListView checks from the list of user groups
        /// </summary>
        public void SetListViewChecks(ListView listview)
        {
            if (listview != null && _groups != null)
            {
                foreach (UserGroup group in _groups.Values)
                {
                    // Find matches ListViewItem.Name against the group name, without searching
                    // subitems; every item with that key gets checked.
                    var items = listview.Items.Find(group.Name, false);
                    if (items != null)
                    {
                        foreach (ListViewItem item in items)
                        {
                            item.Checked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the list of user groups from form ListView checks
        /// </summary>
        public void GetListViewChecks(ListView listview)
        {
            if (listview != null && _groups != null)
            {
                // Rebuilds the group set from the checked items whose Tag holds a UserGroup.
                // _flags is left unchanged here; UpdateFlags derives it from the new set.
                _groups.Clear();
                foreach (ListViewItem item in listview.Items)
                {
                    if (item.Checked && item.Tag != null)
                    {
                        UserGroup group = (UserGroup)item.Tag;
                        // Dictionary.Add throws if two checked items carry groups with the same
                        // Name.
                        _groups.Add(group.Name, group);
                    }
                }
            }
        }

        /// <summary>
        /// Add to a grid view
        /// </summary>
        public void AddToGridView(DataGridView gridview)
        {
            if (gridview != null)
            {
                // The row's Tag points back to this profile so the grid row can be mapped to it
                // later.
                int idx = gridview.Rows.Add();
                gridview.Rows[idx].Tag = this;
                updateGridViewRow(gridview, idx);
            }
        }

        /// <summary>
        /// Update a grid view row
        /// </summary>
        public void UpdateGridViewRow(DataGridView gridview, int idx)
        {
            if (gridview != null)
            {
                // idx must be an existing row index of the grid.
                gridview.Rows[idx].Tag = this;
                updateGridViewRow(gridview, idx);
            }
        }

        /// <summary>
        /// Update the flags from the list of groups
        /// </summary>
        public void UpdateFlags()
        {
            // Resets and re-ORs every group flag. For example, groups with flags 1 and 4 give 5,
            // so exec-only becomes false.
            _flags = 0;
            if (_groups != null)
            {
                foreach (UserGroup group in _groups.Values)
                {
                    _flags |= group.Flag;
                }
            }
            _isExecOnly = _flags == 1;
        }

        /// <summary>
        /// Add a user
        /// </summary>
        public void AddUser(User user)
        {
            if (user != null && user.Name != null && !_users.ContainsKey(user.Name))
            {
                _users.Add(user.Name, user);
            }
        }

        /// <summary>
        /// Remove a user
        /// </summary>
        public void RemoveUser(User user)
        {
            if (user != null && user.Name != null && _users.ContainsKey(user.Name)) _users.Remove(user.Name);
        }

        /// <summary>
        /// Add a group
        /// </summary>
        public void AddGroup(string name)
        {
            if (name != null)
            {
                // Needs a manager to resolve the name; names with no matching group are ignored.
                UserGroup group = _mngr.GetUserGroup(name);
                if (group != null && group.Name != null && !_groups.ContainsKey(group.Name))
                {
                    _groups.Add(group.Name, group);
                    _flags |= group.Flag;
                    _isExecOnly = _flags == 1;
                }
            }
        }

        /// <summary>
        /// Add a group
        /// </summary>
        public void AddGroup(UserGroup group)
        {
            if (group != null && group.Name != null && !_groups.ContainsKey(group.Name))
            {
                _groups.Add(group.Name, group);
                _flags |= group.Flag;
                _isExecOnly = _flags == 1;
            }
        }

        /// <summary>
        /// Remove a group
        /// </summary>
        public void RemoveGroup(UserGroup group)
        {
            // Only removes the group from the dictionary; _flags keeps its bits until UpdateFlags
            // runs.
            if (group != null && group.Name != null && _groups.ContainsKey(group.Name)) _groups.Remove(group.Name);
        }

        /// <summary>
        /// Get the first compatible user group with the profile provided 
        /// </summary>
        public UserGroup GetFirstCompatibleUserGroup(UserProfile profile)
        {
            if (profile != null && _groups != null && _groups.Count > 0)
            {
                // Uses both raw masks, not the Flags property, so super users are not expanded
                // here. For example, 0b0110 & 0b0011 = 0b0010, and the first group of this profile
                // with bit 1 set is returned, in the dictionary's enumeration order.
                uint compatible = _flags & profile._flags;
                if (compatible != 0)
                {
                    foreach (UserGroup group in _groups.Values)
                    {
                        if ((group.Flag & compatible) != 0) return group;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Is user group accepted depending on the flags
        /// </summary>
        public bool IsAcceptedUserGroup(UserGroup group)
        {
            if (group != null)
            {
                // A super user accepts any non-null group; other profiles need at least one shared
                // flag bit.
                if (_isSuper || (group.Flag & _flags) != 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Save to a xml
        /// </summary>
        public void WriteToXml(XmlNode xml)
        {
            // Nothing is written when the profile has no label.
            if (xml != null && _label != null)
            {
                XmlDocument doc = xml.OwnerDocument;
                XmlElement xmlElement = doc.CreateElement("PROFILE");
                XmlNode item = xmlElement;
                XmlAttribute attr = doc.CreateAttribute("Name");
                attr.Value = _nametopic.Name;
                xmlElement.Attributes.Append(attr);
                attr = doc.CreateAttribute("Label");
                attr.Value = _label;
                xmlElement.Attributes.Append(attr);
                attr = doc.CreateAttribute("SuperUser");
                // DataHelper.ParamBoolean produces the text that the XML constructor reads back
                // with ParseBoolean.
                attr.Value = DataHelper.ParamBoolean(_isSuper);
                xmlElement.Attributes.Append(attr);

                if (_description != null)
                {
                    XmlElement element = doc.CreateElement("DESCRIPTION");
                    element.InnerText = _description;
                    item.AppendChild(element);
                }

                // Groups are written by Name only. On load they are looked up again through the
                // manager, and they are ignored when SuperUser is true.
                if (_groups != null)
                {
                    foreach (UserGroup group in _groups.Values)
                    {
                        XmlElement element = doc.CreateElement("ACCEPT");
                        attr = doc.CreateAttribute("Name");
                        attr.Value = group.Name;
                        element.Attributes.Append(attr);
                        item.AppendChild(element);

                    }
                }
                xml.AppendChild(item);
            }
        }

        /// <summary>
        /// Readable name
        /// </summary>
        public override string ToString()
        {
            if (_label != null) return _label;
            return "None";
        }

        /// <summary>
        /// Remove the profile
        /// </summary>
        public void Remove()
        {
            // The data is removed from the document before _mngr is cleared, because the document
            // is reached through the manager.
            if (_data != null)
            {
                _mngr.Document.RemoveData(_data);
                _data.Remove();
                _data = null;
            }
            _mngr = null;
            if (_nametopic != null)
            {
                _nametopic.Remove();
                _nametopic = null;
            }
            _label = null;
            _description = null;
            _flags = 0;
            if (_users != null)
            {
                // Clears each member user's Profile back-reference so no user keeps pointing at
                // the removed profile.
                foreach (var item in _users.Values) item.Profile = null;
                _users.Clear();
                _users = null;
            }
            if (_groups != null)
            {
                _groups.Clear();
                _groups = null;
            }
        }

        /// <summary>
        /// Fills cells 0 to 2 with a one-based row number, the label and the description, so the
        /// grid needs at least three columns; row idx 0 shows "1".
        /// </summary>
        private void updateGridViewRow(DataGridView gridview, int idx)
        {
            int index = idx + 1;
            gridview.Rows[idx].Cells[0].Value = index.ToString();
            gridview.Rows[idx].Cells[1].Value = _label;
            gridview.Rows[idx].Cells[2].Value = _description;
        }
    }
}
