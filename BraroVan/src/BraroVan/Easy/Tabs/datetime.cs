using System;
using System.Windows.Forms;


namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// Date/time section: shows the clock and dawn/dusk settings and opens the clock editor.
	/// </summary>
	public partial class datetime : SettingsModule
	{
		public datetime()
		{
			InitializeComponent();
		}

		private void buttonEditRTC_Click(object sender, EventArgs e)
		{
			// Refreshes right after the settings editor so the labels show any values changed in
			// it.
			Document.DateTimeDuskDawn.ShowEdit();
			UpdateContent();
		}

		public override void UpdateContent()
		{
			Document.DateTimeDuskDawn.Settings(labelTimeAdditional, labelDaylightEnabled, labelDaylightAdditional);
		}
	}
}
