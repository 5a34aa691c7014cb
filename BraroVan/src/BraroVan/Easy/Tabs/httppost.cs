using System;
using System.Windows.Forms;


namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// HTTP send section: shows the HTTP post settings and opens the cloud editor on its HTTP page.
	/// </summary>
	public partial class httppost : SettingsModule
	{
		public httppost()
		{
			InitializeComponent();
		}

		private void buttonEditHTTP_Click(object sender, EventArgs e)
		{
			// Refreshes right after the settings editor so the labels show any values changed in
			// it.
			Document.HTTPSend.ShowEdit();
			UpdateContent();
		}

		public override void UpdateContent()
		{
			Document.HTTPSend.Settings(labelCLOUDHTTPEnabled, labelCLOUDHTTPAdditional);
		}
	}
}
