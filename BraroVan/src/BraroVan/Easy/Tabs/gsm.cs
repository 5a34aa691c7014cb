using System;
using System.Windows.Forms;


namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// SIM section: shows the GSM and GPRS settings of the unit and opens their editor.
	/// </summary>
	public partial class gsm : SettingsModule
	{
		public gsm()
		{
			InitializeComponent();
		}

		private void buttonEditGSM_Click(object sender, EventArgs e)
		{
			// Refreshes right after the settings editor so the labels show any values changed in
			// it.
			Document.GSM.ShowEdit();
			UpdateContent();
		}

		public override void UpdateContent()
		{
			Document.GSM.Settings(labelGSMEnabled, labelGPRSEnabled, labelGSMAdditional, labelGPRSAdditional);
		}
	}
}
