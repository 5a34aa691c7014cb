using System;
using System.Windows.Forms;


namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// Email send section: switches mail sending on or off and shows the SMTP settings, which the
	/// cloud editor changes on its mail page.
	/// </summary>
	public partial class mailsend : SettingsModule
	{
		private bool _loading = false;

		public mailsend()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Switching on enables mail only on the interfaces that are on, so with both off the box
		/// goes back to unchecked when the content is reloaded.
		/// </summary>
		private void checkBoxMailEnabled_CheckedChanged(object sender, EventArgs e)
		{
			if (_loading) return;
			Document.MailSend.Enabled = checkBoxMailEnabled.Checked;
			UpdateContent();
		}

		private void buttonEditMail_Click(object sender, EventArgs e)
		{
			// Refreshes right after the settings editor so the labels show any values changed in
			// it.
			Document.MailSend.ShowEdit();
			UpdateContent();
		}

		public override void UpdateContent()
		{
			_loading = true;
			checkBoxMailEnabled.Checked = Document.MailSend.Enabled;
			_loading = false;
			Document.MailSend.Settings(labelMailEnabled, labelGSMMailAdditional, labelETHMailAdditional, labelSenderAdditional);
		}
	}
}
