/*
 * Holds one administrative user with contact details, an optional profile and a lock flag, and
 * keeps a matching ReferenceUserData registered in the manager's project until Remove is called.
 * Users get names of the form "USR.n" from a counter shared by every instance. Loading from XML
 * raises that counter past any number it reads, so users created afterwards do not reuse a name.
 * WriteToXml and the XML constructor round-trip the same attributes and DESCRIPTION element. The
 * grid-view methods copy the fields into a five-column DataGridView row tagged with the user.
 */
namespace BraroVan.ProjectModel.Admins
{
    using System;
    using System.Xml;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using BraroVan.Easy;
    using BraroVan.GraphModel;
    using BraroVan.ProjectModel.Data;

    public class User
    {
        #region static private data
        
        /// <summary>
        /// Next index to hand out, shared across every User; the constructors advance it and
        /// ResetIndexes clears it.
        /// </summary>
        static int _nextIdx = 0;
        
        #endregion

        #region private data
        
        private AdminModelManager _mngr = null ;
        private int _idx=-1;
        private ReferenceUserData _data;
        private bool _isLocked;
        private string _name;
        private string _label;
        private string _description;
	    private string _phone;
        private string _email;
        private UserProfile _profile;
        
  
        #endregion

        #region public Static Property

        /// <summary>
        /// Write-only setter; moving the counter below an index already in use lets a later user
        /// get the same name.
        /// </summary>
        public static int nextIdx { set { _nextIdx = value; } }
        
        #endregion

        #region Constructor

        /// <summary>
        /// With a null manager nothing is set: the user has no name, index -1, no project data, and
        /// stays unlocked.
        /// </summary>
        public User(AdminModelManager mngr, string label, string description, string phone, string email)
        {
            if (mngr != null)
            {
                _mngr = mngr;
                _idx=_nextIdx++;
                _name = "USR." + _idx.ToString();
                _label = label;
                _description = description;
                _phone = phone;
                _email = email;
                _isLocked = false;

                // Each user owns one project data entry named after it; Remove takes it back out
                // of the project.
                _data= new ReferenceUserData(this,_name);
                _mngr.Project.AddData(_data);
            }
        }

        public User(AdminModelManager mngr, bool locked, string label, string description, string phone, string email)
        {
            if (mngr != null)
            {
                _mngr = mngr;
                _idx = _nextIdx++;
                _name = "USR." + _idx.ToString();
                _label = label;
                _description = description;
                _phone = phone;
                _email = email;
                _isLocked = locked;

                _data = new ReferenceUserData(this, _name);
                _mngr.Project.AddData(_data);
            }
        }

        public User(AdminModelManager mngr, XmlNode xml)
        {
            if (mngr != null && xml != null)
            {
                _mngr = mngr;
                XmlElement root = xml as XmlElement;
                XmlAttribute att;
                XmlNodeList desccs;

                att = root.Attributes["Name"];
                if (att != null)
                {
                    _name = att.Value;
                    if (_name != null && _name != string.Empty)
                    {
                        // Only the part after the last dot counts. "USR.7" gives index 7 and
                        // raises the counter to at least 8. A name without a dot or a numeric tail
                        // keeps index -1 and leaves the counter alone.
                        string[] arr = _name.Split('.');
                        int ind;
                        if (arr.Length > 1 && int.TryParse(arr[arr.Length - 1], out ind))
                        {
                            _idx = ind;
                            if (ind >= _nextIdx)
                                _nextIdx = ind + 1;
                        }
                    }
                }
                else
                {
                    // A missing Name attribute gets a fresh name from the counter, as the other
                    // constructors do.
                    _idx = _nextIdx++;
                    _name = "USR." + _idx.ToString(); ;
                }

                att = root.Attributes["Label"];
                if (att != null)
                    _label = att.Value;

                att = root.Attributes["Phone"];
                if (att != null)
                    _phone = att.Value;

                att = root.Attributes["Email"];
                if (att != null)
                    _email = att.Value;


                att = root.Attributes["Profile"];
                // Profiles are stored by name, as WriteToXml writes them, and resolved through the
                // manager.
                if (att != null)
                    _profile = _mngr.GetUserProfile(att.Value);

                att = root.Attributes["Lock"];
                if (att != null)
                    _isLocked = DataHelper.ParseBoolean(att.Value);

                // GetElementsByTagName searches all descendants, and the list indexer yields null
                // on an empty list. Only the first DESCRIPTION found is used, and a missing one
                // leaves the description null.
                desccs = root.GetElementsByTagName("DESCRIPTION");
                if (desccs != null && desccs[0] != null)
                    _description = desccs[0].InnerText;

                // Registered even when the name's number could not be parsed, so every user built
                // from XML with a non-null manager gets project data.
                _data = new ReferenceUserData(this, _name);
                _mngr.Project.AddData(_data);
            }
        }

        #endregion

        #region public property

        public bool IsLocked { get { return _isLocked; } }        
        public IProjectData Data { get { return _data; } }
        public string Name { get { return _name; } }
        public string Label { get { return _label; } set { _label = value; } }
        public string PhoneNumber { get { return _phone; } set { _phone = value; } }
        public string EmailAddress { get { return _email; } set { _email = value; } }
        public string ShortDescription { get { return _description; } set { _description = value; } }
        /// <summary>
        /// Starts with a line break, then shows the profile label, or "None" when no profile is
        /// set.
        /// </summary>
        public string LongDescription
        {
            get
            {
                if (_profile != null)
                    return "\r\n" + _profile.Label;
                
                return "\r\nNone";
            }

        }

        public UserProfile Profile { get { return _profile; } set { _profile = value; } }
        #endregion

        #region static public function

        /// <summary>
        /// Restarts naming at "USR.0". Existing users keep their names, so new ones can collide
        /// with them unless the counter is raised again, as loading from XML does.
        /// </summary>
        public static void ResetIndexes()
        {
            _nextIdx = 0;
        }

		#endregion

		#region Public function
		
		/// <summary>
		/// Uses the manager, so it needs a user built with a non-null manager and not yet removed.
		/// </summary>
		public void SetProfileFromName(string profilename)
        {
            _profile = _mngr.GetUserProfile(profilename);
        }

		#endregion
		
        #region gridview function

        /// <summary>
        /// Appends a row and tags it with this user so the row can be mapped back to it, then fills
        /// the cells.
        /// </summary>
        public void AddToGridView(DataGridView gridview)
        {                     
            int idx = gridview.Rows.Add();
            gridview.Rows[idx].Tag = this;
            updateGridViewRow(gridview, idx);
        }
        
        /// <summary>
        /// Refills an existing row; idx must already be a valid row index in the grid.
        /// </summary>
        public void UpdateGridViewRow(DataGridView gridview, int idx)
        {
            gridview.Rows[idx].Tag = this;
            updateGridViewRow(gridview, idx);
        }
        
        #endregion

        #region Out Xml function

        public void WriteToXml(XmlNode xml)
        {
            // A user with no label, including one that has been removed, writes nothing.
            if (xml != null && _label != null)
            {
                XmlDocument xmldoc = xml.OwnerDocument;
                XmlElement node = xmldoc.CreateElement("USER");
                XmlNode xmlnode = node;
                
                XmlAttribute att = xmldoc.CreateAttribute("Name");
                att.Value = _name;
                node.Attributes.Append(att);
                
                att = xmldoc.CreateAttribute("Label");
                att.Value = _label;
                node.Attributes.Append(att);

                if (_phone != null)
                {
                    att = xmldoc.CreateAttribute("Phone");
                    att.Value = _phone;
                    node.Attributes.Append(att);
                }

                if (_email != null)
                {
                    att = xmldoc.CreateAttribute("Email");
                    att.Value = _email;
                    node.Attributes.Append(att);
                }

                // Only the profile's name is stored; the XML constructor resolves it back through
                // the manager.
                if (_profile != null)
                {
                    att = xmldoc.CreateAttribute("Profile");
                    att.Value = _profile.Name;
                    node.Attributes.Append(att);
                }

                att = xmldoc.CreateAttribute("Lock");
                // Written with DataHelper.ParamBoolean and read back by the XML constructor with
                // DataHelper.ParseBoolean.
                att.Value = DataHelper.ParamBoolean(_isLocked);
                node.Attributes.Append(att);

                if (_description != null)
                {
                    XmlElement element = xmldoc.CreateElement("DESCRIPTION");
                    element.InnerText = _description;
                    xmlnode.AppendChild(element);
                }
                
                xml.AppendChild(xmlnode);
            } 
        }

        #endregion

        #region Public function

        /// <summary>
        /// Unregisters and releases the project data before clearing the fields. Afterwards
        /// WriteToXml writes nothing and SetProfileFromName has no manager to use.
        /// </summary>
        public void Remove()
        {
            if (_data != null)
            {
                _mngr.Project.RemoveData(_data);
                _data.Remove(); 
                _data = null;
            }

            _name = null;
            _label = null;
            _phone = null;
            _email = null;
            _description = null;
            _mngr = null;
            _profile = null;
        }
        #endregion

        #region private function

        private void updateGridViewRow(DataGridView gridview, int idx)
        {
            // Column 0 shows the 1-based row number, so row 0 displays "1". Columns 1 to 4 hold
            // the profile label (or "None"), label, phone and email.
            int id = idx + 1;
            gridview.Rows[idx].Cells[0].Value = id.ToString();
            if (_profile != null)
                gridview.Rows[idx].Cells[1].Value = _profile.Label;
            else
                gridview.Rows[idx].Cells[1].Value = "None";
            
            gridview.Rows[idx].Cells[2].Value = _label;
            gridview.Rows[idx].Cells[3].Value = _phone;
            gridview.Rows[idx].Cells[4].Value = _email;
        }
        #endregion
    }
}
