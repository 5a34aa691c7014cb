/*
 * Contacts tab of the Easy builder, a user control that wraps a UserListView showing the
 * document's users and groups. Init puts the address book at its defaults, binds the list view to
 * the document and passes every list change on to UpdateButton. LoadFromXML and SaveToXML move the
 * ADDRESSBOOK element between XML and the document's groups and users. When AppendChain reaches
 * the after-object-creation step, it rebuilds the address book from the groups in the list view.
 * UpdateContent copies the GSM prefix into the list view and refreshes the group labels, and the
 * load handler and the XML loader both call it.
 */
namespace BraroVan.Easy.Tabs
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using BraroVan.Easy.Builder;
    using System.Xml;
    using BraroVan.Easy.Project.Data;
    public class phoneemail : TModule, IModule
    {
        #region Designer 
        private IContainer components = null;
        private Label sectionTitle;
        private Panel panelWrapper;
        private UserListView userListView;
       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panelWrapper = new System.Windows.Forms.Panel();
            this.userListView = new BraroVan.Easy.Tabs.UserListView();
            this.sectionTitle = new System.Windows.Forms.Label();
            this.panelWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWrapper
            // 
            this.panelWrapper.Controls.Add(this.userListView);
            this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWrapper.Location = new System.Drawing.Point(0, 32);
            this.panelWrapper.Name = "panelWrapper";
            this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
            this.panelWrapper.Size = new System.Drawing.Size(925, 409);
            this.panelWrapper.TabIndex = 8;
            // 
            // userListView
            // 
            this.userListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userListView.Location = new System.Drawing.Point(10, 10);
            this.userListView.Name = "userListView";
            this.userListView.Prefix = "+";
            this.userListView.Size = new System.Drawing.Size(905, 389);
            this.userListView.TabIndex = 0;
            this.userListView.Load += new System.EventHandler(this.userListView_Load);
            // 
            // sectionTitle
            // 
            this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.sectionTitle.Location = new System.Drawing.Point(0, 0);
            this.sectionTitle.Name = "sectionTitle";
            this.sectionTitle.Size = new System.Drawing.Size(925, 32);
            this.sectionTitle.TabIndex = 5;
            this.sectionTitle.Text = "Contacts";
            this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // phoneemail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelWrapper);
            this.Controls.Add(this.sectionTitle);
            this.Name = "phoneemail";
            this.Size = new System.Drawing.Size(925, 441);
            this.Load += new System.EventHandler(this.phoneemail_Load);
            this.panelWrapper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public phoneemail()
        {
            this.InitializeComponent();
        }

        #region BASE MODULE

        /// <summary>
        /// Init subscribes UserListChanged and then calls UpdateContent, so the list view shows the
        /// current GSM prefix as soon as it is bound to the document.
        /// </summary>
        public void Init()
        {
            Incomplete = false;

            Document.AddressBook.Defaults();

            userListView.Init(Document);
            userListView.OnUserListChange += UserListChanged;
            UpdateContent();
        }

        private void phoneemail_Load(object sender, EventArgs e)
        {
            UpdateContent();
        }

        public void UpdateContent()
        {
            // The prefix always comes from the document's GSM settings, and it replaces the "+"
            // that the designer sets.
            userListView.Prefix = Document.GSM.Prefix;
            userListView.RefreshGroupsLabels();
        }

        public int MemoryUsed()
        {
            return 0;
        }    
        #endregion

        public void onFocus()
        {
            userListView.RefreshGroupsLabels();
        }

        /// <summary>
        /// Delegates to findText, which receives every child control of the tab.
        /// </summary>
        public bool searchText(String searchedText)
        {
            return findText(searchedText, this.Controls);
        }

        /// <summary>
        /// Any step other than APPEND_AFTER_OBJECT_CREATION does nothing. On that step the address
        /// book is cleared first, so groups are not added twice. Then every group in the list view
        /// is added with a description built from its name, and CreateUsers runs last, after all
        /// groups exist.
        /// </summary>
        public void AppendChain(EASYBuilderStep Step)
        {
            if (Step == EASYBuilderStep.APPEND_AFTER_OBJECT_CREATION)
            {
                Document.AddressBook.Clear();

                foreach (int id in userListView.GroupsList.Keys)
                {
                    Document.AddressBook.AddGroup(userListView.GroupsList[id].Name, "Easy Builtin Group " + userListView.GroupsList[id].Name);
                }
                Document.AddressBook.CreateUsers();
            }           
        }

        /// <summary>
        /// Lets any change in the user list, such as an add or an edit, raise the module's
        /// UpdateButton event.
        /// </summary>
        private void UserListChanged(object sender, EventArgs e)
        {
            UpdateButton.Invoke(this, null);
        }
        
        private void userListView_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A GROUP element only renames a group whose ID already exists in Document.UserGroups.
        /// Groups with unknown IDs are skipped, and no new group is created. The users are
        /// different: the list view is cleared and then rebuilt from every USER element.
        /// </summary>
        public void LoadFromXML(XmlNode Element)
        {
            XmlNode Groups = Element.SelectSingleNode("ADDRESSBOOK");

            foreach (XmlNode nxgroup in Groups.SelectNodes("GROUPS/GROUP"))
            {
                if (Document.UserGroups.ContainsKey(XMLHelper.LoadIntAttribute(nxgroup, "ID")))
                {
                    string name = XMLHelper.LoadAttribute(nxgroup, "NAME");

                    Document.UserGroups[XMLHelper.LoadIntAttribute(nxgroup, "ID")].Name = name;
                }
            }
           
            userListView.Clear();

            foreach (XmlNode nxuser in Groups.SelectNodes("USERS/USER"))
            {
                VirtualUser user = new VirtualUser
                {
                    ID = XMLHelper.LoadIntAttribute(nxuser, "ID"),
                    Name = XMLHelper.LoadAttribute(nxuser, "NAME"),
                    Email = XMLHelper.LoadAttribute(nxuser, "EMAIL"),
                    Phone = XMLHelper.LoadAttribute(nxuser, "TEL"),
                    IsAdmin = XMLHelper.LoadBoolAttribute(nxuser, "ADMIN"),
                    CanReceiveAlerts = XMLHelper.LoadBoolAttribute(nxuser, "SEND-ALERTS"),
                    CanReceiveLogs = XMLHelper.LoadBoolAttribute(nxuser, "SEND-LOGS"),
                    CanSendCommands = XMLHelper.LoadBoolAttribute(nxuser, "SEND-CMD"),                   
                };

                // An empty GROUPS attribute means the user has no groups. Otherwise "1,3" becomes
                // [1, 3], and an entry that is not a number makes int.Parse throw a
                // FormatException.
                if (XMLHelper.LoadAttribute(nxuser, "GROUPS") != "")
                    user.Groups.AddRange(new List<int>(Array.ConvertAll(XMLHelper.LoadAttribute(nxuser, "GROUPS").Split(','), new Converter<string, int>(int.Parse))));

                userListView.AddUser(user);
            }

            // The labels are refreshed once, after every user has been added, and not once per
            // user.
            userListView.RefreshPermissionLabels();
            userListView.RefreshGroupsLabels();
            UpdateContent();
        }

        public void SaveShelf()
        {

        }

        /// <summary>
        /// Writes the same element and attribute names that LoadFromXML reads. Booleans go out
        /// through bool.ToString as "True" or "False", and a user with no groups gets GROUPS="".
        /// The loader treats that empty value as no groups.
        /// </summary>
        public XmlElement SaveToXML(XmlDocument xDoc)
        {
            XmlElement groupElem = xDoc.CreateElement("ADDRESSBOOK");

            XmlElement groups = xDoc.CreateElement("GROUPS");
            XmlElement users = xDoc.CreateElement("USERS");

          
            foreach (int id in Document.UserGroups.Keys)
            {
                XmlElement group = xDoc.CreateElement("GROUP");
                // The ID written is the group's own ID property and not the dictionary key it is
                // stored under.
                group.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ID", Document.UserGroups[id].ID.ToString()));
                group.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NAME", Document.UserGroups[id].Name));
                groups.AppendChild(group);
            }
            
            foreach (VirtualUser user in Document.Users)
            {
                XmlElement node = xDoc.CreateElement("USER");
                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ID", user.ID.ToString()));
                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NAME", user.Name));
                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "EMAIL", user.Email));
                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "TEL", user.Phone));

                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ADMIN", user.IsAdmin.ToString()));
                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "SEND-ALERTS", user.CanReceiveAlerts.ToString()));                   
                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "SEND-LOGS", user.CanReceiveLogs.ToString()));                    
                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "SEND-CMD", user.CanSendCommands.ToString()));

                node.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "GROUPS", string.Join(",", user.Groups)));

                users.AppendChild(node);
            }


            groupElem.AppendChild(groups);
            groupElem.AppendChild(users);

            return groupElem;
        }
    }
}
