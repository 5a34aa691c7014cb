using System;
using System.Windows.Forms;


namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// Device name section: the unit's name (cloud device name) and the application name
	/// (APP.NAME of CFG.APP). Both are written to the project as they are typed and saved with it,
	/// so SaveToXML returns null.
	/// </summary>
	public partial class app : SettingsModule
	{
		private bool _loading = false;

		public app()
		{
			InitializeComponent();
		}

		public override void UpdateContent()
		{
			_loading = true;
			textBoxDeviceName.Text = Document.App.DeviceName;
			textBoxProjectName.Text = Document.App.ProjectName;
			_loading = false;
		}

		private void textBoxDeviceName_TextChanged(object sender, EventArgs e)
		{
			if (_loading) return;
			Document.App.DeviceName = textBoxDeviceName.Text;
		}

		private void textBoxProjectName_TextChanged(object sender, EventArgs e)
		{
			if (_loading) return;
			Document.App.ProjectName = textBoxProjectName.Text;
		}
	}
}
