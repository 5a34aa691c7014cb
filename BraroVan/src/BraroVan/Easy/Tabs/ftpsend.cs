using System;
using System.Windows.Forms;


namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// FTP send/receive section: shows the FTP client settings and opens the cloud editor on its FTP
	/// page.
	/// </summary>
	public partial class ftpsend : SettingsModule
	{
		public ftpsend()
		{
			InitializeComponent();
		}

		private void buttonEditFTP_Click(object sender, EventArgs e)
		{
			// Refreshes right after the settings editor so the labels show any values changed in
			// it.
			Document.FTPSend.ShowEdit();
			UpdateContent();
		}

		public override void UpdateContent()
		{
			Document.FTPSend.Settings(labelFTPEnabled, labelFTPAdditional);
		}
	}
}
