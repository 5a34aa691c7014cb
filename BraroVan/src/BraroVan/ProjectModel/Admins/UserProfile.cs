/*
 * Models an access profile: a set of accepted user groups whose bit flags are ORed into one
 * permission mask, plus the users assigned to it. Each profile either gets a sequential name from
 * a static counter shared by all profiles, or keeps the name read from XML and pushes the counter
 * past its numeric suffix. It then registers a data object under that name with the project.
 * Groups change through AddGroup, GetListViewChecks or RemoveGroup, and UpdateFlags rebuilds the
 * mask from them. WriteToXml writes the elements the XML constructor reads, and Remove unregisters
 * the data object and detaches the users.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using BraroVan.ProjectModel.Data;

namespace BraroVan.ProjectModel.Admins
{
    public class UserProfile
    {
        #region Private Fields

        /// <summary>
        /// Shared by every instance; each generated name consumes one value, and the XML
        /// constructor raises it above any numeric suffix it reads, so generated names do not
        /// repeat loaded ones.
        /// </summary>
        private static int _nextIdx = 0;
        public static int nextIdx { set { _nextIdx = value; } }

        AdminModelManager _mngr;
        ReferenceUserProfileData _data;

        /// <summary>
        /// A super profile reports SuperFlags and accepts every group, whatever its own mask holds.
        /// </summary>
        private bool _isSuper;
        /// <summary>
        /// True only when the group mask equals exactly 1; recomputed wherever _flags is rebuilt or
        /// grown.
        /// </summary>
        private bool _isExecOnly;

        private string _name;
        private string _label;
        private string _description;

        #endregion

        #region Public Members

        private int _idx = -1;

        Dictionary<string, User> _users;
        Dictionary<string, UserGroup> _groups;

        /// <summary>
        /// Bitwise OR of the Flag of every accepted group; zero when no group is accepted.
        /// </summary>
        private uint _flags;

        #endregion

        #region Public Constructors

        public UserProfile(AdminModelManager mngr, string label, string description)
        {
            // A null manager leaves every field at its default: no index is consumed and no data
            // object is registered.
            if (mngr != null)
            {
                //Object reference
                _mngr = mngr;
                _users = new Dictionary<string, User>();
                _groups = new Dictionary<string, UserGroup>();

                //Initialize default value
                _idx = _nextIdx++;
                // Example: with the counter at 3 this profile becomes index 3 with name
                // "USR.PRF.3", and the counter moves to 4.
                _name = "USR.PRF." + _idx.ToString();

                _label = label;
                _description = description;

                _isSuper = false;

                //Add data object
                _data = new ReferenceUserProfileData(this, _name);
                // The data object is keyed by the generated name and registered with the project;
                // Remove takes it out again.
                _mngr.Project.AddData(_data);
            }
        }
        /// <summary>
        /// Same steps as the constructor above, except that the super flag comes from
        /// administrator.
        /// </summary>
        public UserProfile(AdminModelManager mngr, bool administrator, string label, string description)
        {
            if (mngr != null)
            {
                //Object reference
                _mngr = mngr;
                _groups = new Dictionary<string, UserGroup>();
                _users = new Dictionary<string, User>();

                //Initialize default value
                _idx = _nextIdx++;
                _name = "USR.PRF." + _idx.ToString();

                _label = label;
                _description = description;

                _isSuper = administrator;

                //Add data object
                _data = new ReferenceUserProfileData(this, _name);
                _mngr.Project.AddData(_data);
            }
        }
        public UserProfile(AdminModelManager mngr, XmlNode xml)
        {
            if ((mngr != null) && (xml != null))
            {
                //Object reference
                _mngr = mngr;
                _groups = new Dictionary<string, UserGroup>();
                _users = new Dictionary<string, User>();

                //Load from XML 
                XmlElement xmlElement = xml as XmlElement;

                XmlAttribute xmlAttribute = xmlElement.Attributes["Name"];
                if (xmlAttribute != null)
                {
                    _name = xmlAttribute.Value;
                    if ((_name != null) && (_name != String.Empty))
                    {
                        // The text after the last dot is the index: "USR.PRF.7" gives 7 and raises
                        // the counter to 8 if it was lower. A name with no dot or a non-numeric
                        // suffix keeps _idx at -1 and leaves the counter untouched.
                        string[] tokens = _name.Split('.');
                        if (tokens.Length > 1)
                        {
                            int idx;
                            if (Int32.TryParse(tokens[tokens.Length - 1], out idx))
                            {
                                _idx = idx;
                                if (idx >= _nextIdx)
                                {
                                    _nextIdx = idx + 1;
                                }
                            }
                        }
                    }
                }
                else
                {
                    _idx = _nextIdx++;
                    _name = "USR.PRF." + _idx.ToString();
                }

                xmlAttribute = xmlElement.Attributes["Label"];
                if (xmlAttribute != null)
                {
                    _label = xmlAttribute.Value;
                }

                xmlAttribute = xmlElement.Attributes["SuperUser"];
                if (xmlAttribute != null)
                {
                    _isSuper = DataHelper.ParseBoolean(xmlAttribute.Value);
                }

                XmlNodeList xmlNodeList = xmlElement.GetElementsByTagName("DESCRIPTION");
                if ((xmlNodeList != null) && (xmlNodeList[0] != null))
                {
                    _description = xmlNodeList[0].InnerText;
                }

                // ACCEPT entries are read only for non-super profiles, whose mask comes from their
                // groups. Each named group is looked up through the manager, and unknown or
                // repeated names are skipped.
                if (!_isSuper)
                {
                    xmlNodeList = xmlElement.GetElementsByTagName("ACCEPT");
                    if (xmlNodeList != null)
                    {
                        foreach (XmlNode accept in xmlNodeList)
                        {
                            xmlAttribute = accept.Attributes["Name"];
                            if ((xmlAttribute != null) && (xmlAttribute.Value != null))
                            {
                                UserGroup group = _mngr.GetUserGroup(xmlAttribute.Value);
                                if ((group != null) && (group.Name != null) && !_groups.ContainsKey(group.Name))
                                {
                                    _groups.Add(group.Name, group);
                                    _flags |= group.Flag;
                                }
                            }
                        }
                    }
                }

                _isExecOnly = (_flags == 1) ? true : false;

                //Add data object
                _data = new ReferenceUserProfileData(this, _name);
                _mngr.Project.AddData(_data);
            }
        }

        #endregion

        #region Public Properties

        public uint Flags { get { if (_isSuper) return AdminModelManager.SuperFlags; return _flags; } }
        /// <summary>
        /// For a super profile this is NotifyFlag alone; otherwise it is the group mask with the
        /// ExecFlag bits cleared.
        /// </summary>
        public uint NotifyFlags { get { if (_isSuper) return AdminModelManager.NotifyFlag; return _flags & ~AdminModelManager.ExecFlag; } }
        /// <summary>
        /// True for super profiles and for profiles whose mask is exactly 1.
        /// </summary>
        public bool IsAdministrator { get { return (_isSuper || _isExecOnly) ? true : false; } }

        public IProjectData Data { get { return _data; } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } set { _label = value; } }
        public string ShortDescription { get { return _description; } set { _description = value; } }
        public string LongDescription
        {
            get
            {
                StringBuilder strBuilder = new StringBuilder();

                // Tests _flags rather than the group count, so a super profile with no accepted
                // groups reads "None"; otherwise each group label is followed by a line break.
                if (_flags == 0)
                {
                    strBuilder.Append("None");
                }
                else
                {
                    foreach (UserGroup group in _groups.Values)
                    {
                        if (group.Label != null)
                        {
                            strBuilder.AppendLine(group.Label);
                        }
                    }
                }

                return strBuilder.ToString();
            }
        }

        #endregion

        #region Public Methods

        public static void ResetIndexes()
        {
            _nextIdx = 0;
        }

        public void SetListViewChecks(ListView listview)
        {
            if ((listview != null) && (_groups != null))
            {
                foreach (UserGroup group in _groups.Values)
                {
                    // Items are matched by key, which must equal the group name; items are only
                    // checked, never unchecked, so every other item keeps its current state.
                    ListViewItem[] items = listview.Items.Find(group.Name, false);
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
        public void GetListViewChecks(ListView listview)
        {
            if ((listview != null) && (_groups != null))
            {
                //Clear all
                _groups.Clear();

                foreach (ListViewItem item in listview.Items)
                {
                    if (item.Checked && (item.Tag != null))
                    {
                        UserGroup group = (UserGroup)item.Tag;
                        _groups.Add(group.Name, group);
                    }
                }
            }
        }

        public void AddToGridView(DataGridView gridview)
        {
            if (gridview != null)
            {
                // The new row is tagged with this profile, so the profile can be read back from a
                // selected row.
                int idx = gridview.Rows.Add();
                gridview.Rows[idx].Tag = this;

                updateGridViewRow(gridview, idx);
            }
        }
        public void UpdateGridViewRow(DataGridView gridview, int idx)
        {
            if (gridview != null)
            {
                gridview.Rows[idx].Tag = this;

                updateGridViewRow(gridview, idx);
            }
        }

        public void UpdateFlags()
        {
            // Rebuilds the mask from scratch, which drops the bits of groups no longer in the set;
            // example: groups with flags 1 and 4 give 5, so _isExecOnly becomes false.
            _flags = 0;

            if (_groups != null)
            {
                foreach (UserGroup group in _groups.Values)
                {
                    _flags |= group.Flag;
                }
            }

            _isExecOnly = (_flags == 1) ? true : false;
        }

        public void AddUser(User user)
        {
            // Users are keyed by name; a null user, a null name or a name already present is
            // ignored.
            if ((user != null) && (user.Name != null) && !_users.ContainsKey(user.Name))
            {
                _users.Add(user.Name, user);
            }
        }
        public void RemoveUser(User user)
        {
            if ((user != null) && (user.Name != null) && _users.ContainsKey(user.Name))
            {
                _users.Remove(user.Name);
            }
        }

        public void AddGroup(string name)
        {
            if (name != null)
            {
                // Looks the group up by name through the manager, then adds it as the overload
                // below does; unknown names are ignored.
                UserGroup group = _mngr.GetUserGroup(name);
                if ((group != null) && (group.Name != null) && !_groups.ContainsKey(group.Name))
                {
                    _groups.Add(group.Name, group);
                    _flags |= group.Flag;

                    _isExecOnly = (_flags == 1) ? true : false;
                }
            }
        }
        public void AddGroup(UserGroup group)
        {
            if ((group != null) && (group.Name != null) && !_groups.ContainsKey(group.Name))
            {
                _groups.Add(group.Name, group);
                _flags |= group.Flag;

                _isExecOnly = (_flags == 1) ? true : false;
            }
        }

        public void RemoveGroup(UserGroup group)
        {
            // Only the dictionary entry is removed; the group's bit stays in _flags until
            // UpdateFlags runs.
            if ((group != null) && (group.Name != null) && _groups.ContainsKey(group.Name))
            {
                _groups.Remove(group.Name);
            }
        }

        public UserGroup GetFirstCompatibleUserGroup(UserProfile profile)
        {
            // Uses the raw _flags of both profiles rather than Flags, so a super profile with no
            // groups matches nothing. Example: masks 0b0110 and 0b0011 share 0b0010, and the first
            // group in dictionary order with that bit is returned. Null is returned when the masks
            // share no bit.
            if ((profile != null) && (_groups != null) && (_groups.Count > 0))
            {
                uint flags = _flags & profile._flags;
                if (flags != 0)
                {
                    foreach (UserGroup group in _groups.Values)
                    {
                        if ((group.Flag & flags) != 0)
                        {
                            return group;
                        }
                    }
                }
            }

            return null;
        }

        public bool IsAcceptedUserGroup(UserGroup group)
        {
            if (group != null)
            {
                // A super profile accepts any non-null group; otherwise at least one bit of the
                // group's flag must be in the mask.
                if (_isSuper || ((group.Flag & _flags) != 0))
                {
                    return true;
                }
            }

            return false;
        }

        public void WriteToXml(XmlNode xml)
        {
            // Nothing is written for a profile without a label. ACCEPT entries are written even
            // for super profiles, although the XML constructor skips them for those.
            if ((xml != null) && (_label != null))
            {
                XmlDocument xmlDocument = xml.OwnerDocument;

                XmlElement xmlPfl = xmlDocument.CreateElement("PROFILE");
                XmlNode xmlNode = xmlPfl;

                XmlAttribute xmlAttr = xmlDocument.CreateAttribute("Name");
                xmlAttr.Value = _name;
                xmlPfl.Attributes.Append(xmlAttr);

                xmlAttr = xmlDocument.CreateAttribute("Label");
                xmlAttr.Value = _label;
                xmlPfl.Attributes.Append(xmlAttr);

                xmlAttr = xmlDocument.CreateAttribute("SuperUser");
                xmlAttr.Value = DataHelper.ParamBoolean(_isSuper);
                xmlPfl.Attributes.Append(xmlAttr);

                if (_description != null)
                {
                    XmlElement xmlDes = xmlDocument.CreateElement("DESCRIPTION");
                    xmlDes.InnerText = _description;
                    xmlNode.AppendChild(xmlDes);
                }

                if (_groups != null)
                {
                    foreach (UserGroup group in _groups.Values)
                    {
                        XmlElement xmlAcc = xmlDocument.CreateElement("ACCEPT");

                        xmlAttr = xmlDocument.CreateAttribute("Name");
                        xmlAttr.Value = group.Name;
                        xmlAcc.Attributes.Append(xmlAttr);

                        xmlNode.AppendChild(xmlAcc);
                    }
                }

                xml.AppendChild(xmlNode);
            }
        }

        #endregion

        #region Public Overrides

        public override string ToString()
        {
            if (_label != null)
            {
                return _label;
            }

            return "None";
        }

        #endregion

        #region Destruction

        /// <summary>
        /// Unregisters the data object from the project and clears each assigned user's Profile, so
        /// no user keeps pointing here. It then drops the manager, name and collections.
        /// </summary>
        public void Remove()
        {
            if (_data != null)
            {
                _mngr.Project.RemoveData(_data);
                _data.Remove();
                _data = null;
            }

            _mngr = null;

            _name = null;
            _label = null;
            _description = null;

            _flags = 0;

            if (_users != null)
            {
                foreach (User user in _users.Values)
                {
                    user.Profile = null;
                }

                _users.Clear();
                _users = null;
            }
            if (_groups != null)
            {
                _groups.Clear();
                _groups = null;
            }
        }

        #endregion

        #region Private Methods

        private void updateGridViewRow(DataGridView gridview, int idx)
        {
            // The first cell shows a one-based row number, so row index 0 shows "1"; the grid
            // needs at least three columns.
            int num = idx + 1;
            gridview.Rows[idx].Cells[0].Value = num.ToString();

            gridview.Rows[idx].Cells[1].Value = _label;
            gridview.Rows[idx].Cells[2].Value = _description;
        }

        #endregion
    }
}
