using System;
using System.Windows.Forms;


namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// Ethernet section: shows the network settings of the unit and opens their editor.
	/// </summary>
	public partial class eth : SettingsModule
	{
		public eth()
		{
			InitializeComponent();
		}

		private void buttonEditETH_Click(object sender, EventArgs e)
		{
			// Refreshes right after the settings editor so the labels show any values changed in
			// it.
			Document.ETH.ShowEdit();
			UpdateContent();
		}

		public override void UpdateContent()
		{
			Document.ETH.SettingsETH(labelETHEnabled, labelETHAdditional);
		}
	}
}
