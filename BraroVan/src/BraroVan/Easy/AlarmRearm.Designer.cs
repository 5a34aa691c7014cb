using BraroVan.Easy.elements;

namespace BraroVan.Easy {
	public class AlarmRearm : TElement {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox sendToSysLog;
		private actions actions;
		private notification notifications;
		private rearm rearm;

		public AlarmRearm() {
			InitializeComponent();
		}
		public void setEnv(BraroVan.Easy.Project.EasyDocument Document, bool RecoveryAction, bool RecoveryMessage, string MessageOn, string MessageOff, bool AutoRearmOnly) {
			this.actions.setEnv(Document, RecoveryAction, "", "");
			this.notifications.setEnv(Document, MessageOn, MessageOff, RecoveryMessage);
			this.rearm.AutoOnly = AutoRearmOnly;
		}

		public bool getEnable() {
			return this._enabled;
		}

		public void setEnable(bool value) {
			this._enabled = value;
			this.Enabled = value;
			this.actions.Enabled = value;
			this.notifications.Enabled = value;
			this.rearm.Enabled = value;
		}

		public void UpdateStatus() {
			this.actions.UpdateStatus();
			this.notifications.UpdateStatus();
			this.rearm.UpdateStatus(false);
			this.notifications.UpdateGroupLabel();
		}

		private bool _enabled = false;
		public bool hasBlocks {
			get {
				return (this.actions.isEnabled && this.actions.haveActions || this.notifications.hasMessages);
			}
		}
		public int MemoryUsed {
			get {
				if(!this._enabled || !this.hasBlocks) return 0;
				return 1;
			}
		}
		public void OnFocus() {
			this.notifications.UpdateGroupLabel();
			this.notifications.UpdateChannelLabel();
			this.actions.UpdatePulseTime();
		}

		public BraroVan.Easy.Project.Data.AlarmChain GetAlarmConfig(BraroVan.Easy.Project.Data.AlarmChain AlarmChain) {

			AlarmChain.Action1 = actions.Action1;
			AlarmChain.Action2 = actions.Action2;
			AlarmChain.Other = actions.Other;

			AlarmChain.Action1Off = actions.Action1Off;
			AlarmChain.Action2Off = actions.Action2Off;
			AlarmChain.OtherOff = actions.OtherOff;

			AlarmChain.RearmAuto = rearm.Auto;
			AlarmChain.RearmDelay = rearm.Delay;

			AlarmChain.Messag_on = notifications.MessageOn;
			AlarmChain.Messag_off = notifications.MessageOff;
			AlarmChain.SendBySMS = notifications.SMS;
			AlarmChain.SendByEmail = notifications.EMAIL;
			AlarmChain.SendByHTTP = notifications.HTTP;
			AlarmChain.RCPT = notifications.GroupList;

			AlarmChain.SysLog = sendToSysLog.Checked;

			return AlarmChain;
		}
		public void LoadFromXml(System.Xml.XmlNode Element) {
			//XML object --> form
			sendToSysLog.Checked = XMLHelper.LoadBoolAttribute(Element, "TO-SYSLOG");

			this.notifications.LoadFromXml(Element);
			this.rearm.LoadFromXml(Element);
			this.actions.LoadFromXML(Element);
		}
		public void SaveToXml(System.Xml.XmlDocument xDoc, System.Xml.XmlElement Element) {
			//form -> XML object
			Element.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "TO-SYSLOG", sendToSysLog.Checked.ToString()));

			this.notifications.SaveToXml(xDoc, Element);
			this.rearm.SaveToXml(xDoc, Element);
			this.actions.SaveToXml(xDoc, Element);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmRearm));
			this.sendToSysLog = new System.Windows.Forms.CheckBox();
			this.actions = new BraroVan.Easy.elements.actions();
			this.notifications = new BraroVan.Easy.elements.notification();
			this.rearm = new BraroVan.Easy.elements.rearm();
			this.SuspendLayout();
			// 
			// sendToSysLog
			// 
			this.sendToSysLog.AutoSize = true;
			this.sendToSysLog.Location = new System.Drawing.Point(3, 0);
			this.sendToSysLog.Name = "sendToSysLog";
			this.sendToSysLog.Size = new System.Drawing.Size(116, 17);
			this.sendToSysLog.TabIndex = 230;
			this.sendToSysLog.Text = "Append to SystLog";
			this.sendToSysLog.UseVisualStyleBackColor = true;
			// 
			// actions
			// 
			this.actions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.actions.Enabled = false;
			this.actions.isRecoveryEnabled = false;
			this.actions.Location = new System.Drawing.Point(0, 165);
			this.actions.Name = "actions";
			this.actions.Size = new System.Drawing.Size(799, 454);
			this.actions.TabIndex = 3;
			// 
			// notifications
			// 
			this.notifications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.notifications.Enabled = false;
			this.notifications.GroupList = ((System.Collections.Generic.List<int>)(resources.GetObject("notifications.GroupList")));
			this.notifications.Location = new System.Drawing.Point(0, 23);
			this.notifications.MaxCharacters = 40;
			this.notifications.Name = "notifications";
			this.notifications.Size = new System.Drawing.Size(1080, 136);
			this.notifications.TabIndex = 4;
			// 
			// rearm
			// 
			this.rearm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rearm.AutoOnly = false;
			this.rearm.Enabled = false;
			this.rearm.Location = new System.Drawing.Point(805, 165);
			this.rearm.Name = "rearm";
			this.rearm.Size = new System.Drawing.Size(272, 224);
			this.rearm.TabIndex = 5;
			// 
			// AlarmRearm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.actions);
			this.Controls.Add(this.sendToSysLog);
			this.Controls.Add(this.notifications);
			this.Controls.Add(this.rearm);
			this.Name = "AlarmRearm";
			this.Size = new System.Drawing.Size(1080, 626);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
