using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using BraroVan.Easy.Project;

namespace BraroVan.Easy.elements
{
    public class notification : TElement
    {
        private bool _loading = false;
        EasyDocument Document;

        public EventHandler OnChange;

        private System.Windows.Forms.TextBox messageOn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelMessageOnStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox enableOn;
        private System.Windows.Forms.Label labelMessageOnRecovery;
        private System.Windows.Forms.CheckBox enableOff;
        private System.Windows.Forms.TextBox messageOff;
        private System.Windows.Forms.Button buttonReloadProfiles;
        private System.Windows.Forms.Label labelGroups;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Button buttonType;
        public int MaxCharacters
        {
            get
            {
                return _MaxCharacters;
            }
            set
            {
                _MaxCharacters = value;
                UpdateStatus();
            }
        }

        private List<int> _GroupList = new List<int>();
        public List<int> GroupList
        {
            get { return _GroupList; }
            set { _GroupList = value; }
        }

        private int _MaxCharacters = 40;

        public notification()
        {
            InitializeComponent();
            UpdateStatus();
        }

        private bool _disableOff = false;

        public void setEnv(EasyDocument Document, string MessageOn, string MessageOff, bool ReturnMessage = true)
        {
            this.Document = Document;

            messageOn.Text = MessageOn;
            messageOff.Text = MessageOff;
            enableOff.Visible = ReturnMessage;
            messageOff.Visible = ReturnMessage;
            labelMessageOnRecovery.Visible = ReturnMessage;
            _GroupList.Clear();

            string txt = "";
            foreach (BraroVan.Easy.Project.Data.VirtualUserGroup group in Document.UserGroups.Values)
            {
                _GroupList.Add(group.ID);
                txt += (txt == "" ? "" : ", ") + group.Name;
            }
            UpdateMessageCharCounter();
        }
        private void enableOn_CheckedChanged(object sender, EventArgs e)
        {
            if (enableOn.Checked && !_loading)
            {
                if (!Document.GSM.Enabled && !Document.ETH.Enabled)
                {
                    MessageBox.Show("GSM modem and Ethernet not enabled, messages cannot be sent!");
                    enableOn.Checked = false;
                    enableOff.Checked = false;
                    return;
                }

                if (Document.GSM.Enabled)
                {
                    _SMS = true;
                }
                if (Document.GSM.HasGPRS && Document.GSM.IsEmailConfigured)
                {
                    _EMAIL = true;
                }
                if (Document.ETH.Enabled)
                {
                    if (!Document.ETH.IsEmailConfigured && !_EMAIL)
                    {
                        MessageBox.Show("You have ETH enabled but no email configuration.");
                    }
                    _EMAIL = true;
                }
            }
            else
            {
                enableOff.Checked = false;
            }
                
            UpdateStatus();

            if (OnChange != null)
                OnChange(this, null);
        }

        private void enableOff_CheckedChanged(object sender, EventArgs e)
        {
            UpdateStatus();

            if (OnChange != null)
                OnChange(this, null);
        }

        public void disableOffMessage(bool status)
        { 
            _disableOff = status;
            UpdateStatus();
        }

        public void UpdateStatus()
        {
            enableOff.Enabled = !_disableOff;
            enableOff.Enabled = (enableOn.Checked);
            messageOn.Enabled = enableOn.Checked;
            messageOff.Enabled = enableOn.Checked && enableOff.Checked && !_disableOff;
            labelType.Enabled = enableOn.Checked;
            buttonType.Enabled = enableOn.Checked;

            messageOn.Enabled = enableOn.Checked;
            labelGroups.Enabled = (enableOn.Checked || enableOff.Checked) && (_SMS || _EMAIL || _HTTP);
            buttonReloadProfiles.Enabled = (enableOn.Checked || enableOff.Checked) && (_SMS || _EMAIL || _HTTP);
            messageOn.MaxLength = _MaxCharacters;
            messageOff.MaxLength = _MaxCharacters;

            UpdateGroupLabel();
            UpdateChannelLabel();
            UpdateMessageCharCounter();
        }
        public void UpdateChannelLabel()
        {
            string txt = "";
            txt += (_SMS ? (txt == "" ? "" : ",") + "SMS" : "");
            txt += (_EMAIL ? (txt == "" ? "" : ", ") + "EMAIL" : "");
            txt += (_HTTP ? (txt == "" ? "" : ", ") + "HTTP" : "");
            if (txt == "")
            {
                labelType.ForeColor = System.Drawing.Color.Red;
                labelType.Text = "None";
            }
            else
            {
                labelType.ForeColor = System.Drawing.SystemColors.ControlText;
                labelType.Text = txt;
            }
        }
        public void UpdateGroupLabel()
        {
            string txt = "";
            foreach (int group_id in _GroupList)
            {
                txt += (txt == "" ? "" : ", ") + Document.UserGroups[group_id].Name;
            }
            labelGroups.Text = (txt == "" ? "None" : txt);
        }


        private void channels_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateStatus();

            if (OnChange != null)
                OnChange(this, null);
        }


        public bool hasMessages
        {
            get
            {
                return enableOn.Checked;
            }
        }
        public string MessageOn
        {
            get {
                if (!enableOn.Checked)
                    return "";

               
                return messageOn.Text;
            }
        }
        public string MessageOff
        {
            get
            {
                if (!enableOn.Checked)
                    return "";

                if (!enableOff.Checked)
                    return "";

                if (_disableOff)
                    return "";

                return messageOff.Text;
            }
        }

        private bool _SMS = false;
        public bool SMS
        {
            get
            {
                return _SMS;
            }
        }

        private bool _EMAIL = false;
        public bool EMAIL
        {
            get
            {
                return _EMAIL;
            }
        }

        private bool _HTTP = false;
        public bool HTTP
        {
            get
            {
                return _HTTP;
            }
        }

        private void buttonReloadProfiles_Click(object sender, EventArgs e)
        {
            Easy.Tabs.EditGroups dlgArchive = new Easy.Tabs.EditGroups(Document.UserGroups, new BraroVan.Easy.Project.Data.VirtualUser() { Groups = _GroupList }, Document);
            dlgArchive.StartPosition = FormStartPosition.CenterParent;
            dlgArchive.Owner = this.ParentForm;
            dlgArchive.ShowDialog();

            if (dlgArchive.DialogResult == DialogResult.OK)
            {
                _GroupList.Clear();
                _GroupList.AddRange(dlgArchive.SelectedGroups.Keys);
                labelGroups.Text = dlgArchive.GroupsLabel;
                if (OnChange != null)
                    OnChange(this, null);
            }
        }

        public Dictionary<string, object> getViewState(Dictionary<string, object> res = null)
        {
            if(res == null)
                res = new Dictionary<string, object>();

            string destinations = "";
            foreach (int g in GroupList)
                destinations += (destinations==""?"":",")+g;

            res.Add("MESSAGE_ON", messageOn.Text);
            res.Add("MESSAGE_OFF", messageOff.Text);
            res.Add("ENABLED_ON", enableOn.Checked);
            res.Add("ENABLED_OFF", enableOff.Checked);
            res.Add("DESTINATIONS", destinations);
            res.Add("SMS", _SMS);
            res.Add("EMAIL", _EMAIL);
            res.Add("HTTP", _HTTP);
            return res;
        }

        public void setViewState(Dictionary<string, object> config, string MessageOn = "", string MessageOff = "")
        {
            _loading = true;
            GroupList.Clear();
            if (config.Count>0) {
                messageOn.Text = Convert.ToString(config["MESSAGE_ON"]);
                messageOff.Text = Convert.ToString(config["MESSAGE_OFF"]);
                enableOn.Checked = Convert.ToBoolean(config["ENABLED_ON"]);
                enableOff.Checked = Convert.ToBoolean(config["ENABLED_OFF"]);

                if (config["DESTINATIONS"] != null)
                    foreach (string g in ((string)config["DESTINATIONS"]).Split(','))
                        if (g != "")
                            GroupList.Add(Convert.ToInt32(g));


                _SMS = Convert.ToBoolean(config["SMS"]);
                _EMAIL = Convert.ToBoolean(config["EMAIL"]);
                _HTTP = Convert.ToBoolean(config["HTTP"]);
            } else {
                enableOn.Checked = false;
                enableOff.Checked = false;

                messageOn.Text = MessageOn;
                messageOff.Text = MessageOff;

                _SMS = false;
                _EMAIL = false;
                _HTTP = false;
            }
            UpdateStatus();
            
            UpdateChannelLabel();
            UpdateGroupLabel();
            _loading = false;
        }

        private void UpdateMessageCharCounter()
        {
            labelMessageOnStart.Text = String.Format("Message on start ({0}/{1})", messageOn.Text.Length, _MaxCharacters);
            labelMessageOnRecovery.Text = String.Format("Message on end ({0}/{1})", messageOff.Text.Length, _MaxCharacters);
        }

        private void messageOn_KeyDown(object sender, KeyEventArgs e)
        {
            UpdateMessageCharCounter();

            if (OnChange != null)
                OnChange(this, null);
        }

        private void messageOn_TextChanged(object sender, EventArgs e)
        {
            UpdateMessageCharCounter();
            if (OnChange != null)
                OnChange(this, null);
        }

        private void buttonType_Click(object sender, EventArgs e)
        {
            NotificationsMessageType dlgArchive = new NotificationsMessageType(Document, _SMS, _EMAIL, _HTTP);
            dlgArchive.Owner = this.ParentForm;
            dlgArchive.ShowDialog();
            if (dlgArchive.DialogResult == DialogResult.OK)
            {
                _SMS = dlgArchive.SMS;
                _EMAIL = dlgArchive.EMAIL;
                _HTTP = dlgArchive.HTTP;
                UpdateChannelLabel();
                UpdateStatus();

                if (OnChange != null)
                    OnChange(this, null);
            }

        }

        public void SaveToXml(XmlDocument xDoc, XmlElement Element)
        {
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NTFY-ON-ENABLED", enableOn.Checked.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NTFY-OFF-ENABLED", enableOff.Checked.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NTFY-ON", messageOn.Text));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NTFY-OFF", messageOff.Text));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NTFY-SMS", _SMS.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NTFY-EMAIL", _EMAIL.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NTFY-HTTP", _HTTP.ToString()));
            Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "NTFY-GROUPS", string.Join<int>(",", GroupList.ToArray())));
        }

        public void LoadFromXml(XmlNode Element)
        {
            _loading = true;
            enableOn.Checked = XMLHelper.LoadBoolAttribute(Element, "NTFY-ON-ENABLED");
            enableOff.Checked = XMLHelper.LoadBoolAttribute(Element, "NTFY-OFF-ENABLED");
            messageOn.Text = XMLHelper.LoadAttribute(Element, "NTFY-ON");
            messageOff.Text = XMLHelper.LoadAttribute(Element, "NTFY-OFF");
            _SMS = XMLHelper.LoadBoolAttribute(Element, "NTFY-SMS");
            _EMAIL = XMLHelper.LoadBoolAttribute(Element, "NTFY-EMAIL");
            _HTTP = XMLHelper.LoadBoolAttribute(Element, "NTFY-HTTP");
            GroupList.Clear();
            if (XMLHelper.LoadAttribute(Element, "NTFY-GROUPS") != "")
                GroupList.AddRange(new List<int>(Array.ConvertAll(XMLHelper.LoadAttribute(Element, "NTFY-GROUPS").Split(','), int.Parse)));
            
            UpdateChannelLabel();
            UpdateGroupLabel();
            _loading = false;
        }


        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(notification));
            this.messageOn = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMessageOnStart = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelType = new System.Windows.Forms.Label();
            this.buttonType = new System.Windows.Forms.Button();
            this.labelGroups = new System.Windows.Forms.Label();
            this.buttonReloadProfiles = new System.Windows.Forms.Button();
            this.labelMessageOnRecovery = new System.Windows.Forms.Label();
            this.enableOff = new System.Windows.Forms.CheckBox();
            this.messageOff = new System.Windows.Forms.TextBox();
            this.enableOn = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageOn
            // 
            this.messageOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messageOn.Enabled = false;
            this.messageOn.Location = new System.Drawing.Point(118, 41);
            this.messageOn.MaxLength = 31;
            this.messageOn.Name = "messageOn";
            this.messageOn.Size = new System.Drawing.Size(406, 20);
            this.messageOn.TabIndex = 1;
            this.messageOn.Text = "Default Start Alarm Message";
            this.messageOn.TextChanged += new System.EventHandler(this.messageOn_TextChanged);
            this.messageOn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.messageOn_KeyDown);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(530, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Recipients";
            // 
            // labelMessageOnStart
            // 
            this.labelMessageOnStart.AutoSize = true;
            this.labelMessageOnStart.Location = new System.Drawing.Point(115, 25);
            this.labelMessageOnStart.Name = "labelMessageOnStart";
            this.labelMessageOnStart.Size = new System.Drawing.Size(88, 13);
            this.labelMessageOnStart.TabIndex = 3;
            this.labelMessageOnStart.Text = "Message on start";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(530, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Type";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelType);
            this.groupBox1.Controls.Add(this.buttonType);
            this.groupBox1.Controls.Add(this.labelGroups);
            this.groupBox1.Controls.Add(this.buttonReloadProfiles);
            this.groupBox1.Controls.Add(this.labelMessageOnRecovery);
            this.groupBox1.Controls.Add(this.enableOff);
            this.groupBox1.Controls.Add(this.messageOff);
            this.groupBox1.Controls.Add(this.enableOn);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.messageOn);
            this.groupBox1.Controls.Add(this.labelMessageOnStart);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(734, 136);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Notification";
            // 
            // labelType
            // 
            this.labelType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelType.AutoEllipsis = true;
            this.labelType.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelType.Location = new System.Drawing.Point(530, 41);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(146, 20);
            this.labelType.TabIndex = 146;
            this.labelType.Text = "None";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelType.Click += new System.EventHandler(this.buttonType_Click);
            // 
            // buttonType
            // 
            this.buttonType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonType.Image = ((System.Drawing.Image)(resources.GetObject("buttonType.Image")));
            this.buttonType.Location = new System.Drawing.Point(682, 40);
            this.buttonType.Name = "buttonType";
            this.buttonType.Size = new System.Drawing.Size(32, 23);
            this.buttonType.TabIndex = 145;
            this.buttonType.UseVisualStyleBackColor = true;
            this.buttonType.Click += new System.EventHandler(this.buttonType_Click);
            // 
            // labelGroups
            // 
            this.labelGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelGroups.AutoEllipsis = true;
            this.labelGroups.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelGroups.Location = new System.Drawing.Point(530, 90);
            this.labelGroups.Name = "labelGroups";
            this.labelGroups.Size = new System.Drawing.Size(146, 20);
            this.labelGroups.TabIndex = 144;
            this.labelGroups.Text = "None";
            this.labelGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGroups.Click += new System.EventHandler(this.buttonReloadProfiles_Click);
            // 
            // buttonReloadProfiles
            // 
            this.buttonReloadProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReloadProfiles.Image = ((System.Drawing.Image)(resources.GetObject("buttonReloadProfiles.Image")));
            this.buttonReloadProfiles.Location = new System.Drawing.Point(682, 89);
            this.buttonReloadProfiles.Name = "buttonReloadProfiles";
            this.buttonReloadProfiles.Size = new System.Drawing.Size(32, 23);
            this.buttonReloadProfiles.TabIndex = 143;
            this.buttonReloadProfiles.UseVisualStyleBackColor = true;
            this.buttonReloadProfiles.Click += new System.EventHandler(this.buttonReloadProfiles_Click);
            // 
            // labelMessageOnRecovery
            // 
            this.labelMessageOnRecovery.AutoSize = true;
            this.labelMessageOnRecovery.Location = new System.Drawing.Point(115, 74);
            this.labelMessageOnRecovery.Name = "labelMessageOnRecovery";
            this.labelMessageOnRecovery.Size = new System.Drawing.Size(86, 13);
            this.labelMessageOnRecovery.TabIndex = 9;
            this.labelMessageOnRecovery.Text = "Message on end";
            // 
            // enableOff
            // 
            this.enableOff.AutoSize = true;
            this.enableOff.Location = new System.Drawing.Point(15, 89);
            this.enableOff.Name = "enableOff";
            this.enableOff.Size = new System.Drawing.Size(87, 17);
            this.enableOff.TabIndex = 8;
            this.enableOff.Text = "Send on end";
            this.enableOff.UseVisualStyleBackColor = true;
            this.enableOff.CheckedChanged += new System.EventHandler(this.enableOff_CheckedChanged);
            // 
            // messageOff
            // 
            this.messageOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.messageOff.Enabled = false;
            this.messageOff.Location = new System.Drawing.Point(118, 90);
            this.messageOff.MaxLength = 31;
            this.messageOff.Name = "messageOff";
            this.messageOff.Size = new System.Drawing.Size(406, 20);
            this.messageOff.TabIndex = 7;
            this.messageOff.Text = "Default Recovery Alarm Message";
            this.messageOff.TextChanged += new System.EventHandler(this.messageOn_TextChanged);
            this.messageOff.KeyDown += new System.Windows.Forms.KeyEventHandler(this.messageOn_KeyDown);
            // 
            // enableOn
            // 
            this.enableOn.AutoSize = true;
            this.enableOn.Location = new System.Drawing.Point(15, 40);
            this.enableOn.Name = "enableOn";
            this.enableOn.Size = new System.Drawing.Size(89, 17);
            this.enableOn.TabIndex = 6;
            this.enableOn.Text = "Send on start";
            this.enableOn.UseVisualStyleBackColor = true;
            this.enableOn.CheckedChanged += new System.EventHandler(this.enableOn_CheckedChanged);
            // 
            // notification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "notification";
            this.Size = new System.Drawing.Size(734, 136);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
