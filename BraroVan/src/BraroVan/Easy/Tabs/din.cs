using System;
using System.Windows.Forms;
using System.Xml;

using BraroVan.Easy.Builder;
using BraroVan.Easy.elements;

namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// Digital input alarms: one dinpanel per input, CFG.DIN.1 to CFG.DIN.4, saved in the DIN
	/// element as DIN1 to DIN4.
	/// </summary>
	public partial class din : TModule, IModule
	{
		public din()
		{
			InitializeComponent();
			tabControlDins.SelectedIndex = 0;
		}

		private dinpanel[] Panels
		{
			get { return new dinpanel[] { dinpanel1, dinpanel2, dinpanel3, dinpanel4 }; }
		}

		public void Init()
		{
			for (int i = 0; i < 4; i++)
			{
				string cfg = "CFG.DIN." + (i + 1).ToString();
				Panels[i].setEnv(Document, cfg, "DIN" + (i + 1).ToString());
				// The panel's edit button opens the input's page of the I/O section.
				Panels[i].onEdit += delegate(object sender, EventArgs e) { Document.OpenIOUI(cfg); };
			}
		}

		public void UpdateContent()
		{
			foreach (dinpanel panel in Panels)
				panel.UpdateStatus();
		}

		public int MemoryUsed()
		{
			int used = 0;
			foreach (dinpanel panel in Panels)
				used += panel.memoryUsed();
			return used;
		}

		/// <summary>
		/// Each input adds its chain at the Chains step, input 1 first.
		/// </summary>
		public void AppendChain(EASYBuilderStep Step)
		{
			if (Step != EASYBuilderStep.Chains) return;
			foreach (dinpanel panel in Panels)
				panel.AppendChain(Step);
		}

		public void onFocus()
		{
			foreach (dinpanel panel in Panels)
			{
				panel.OnFocus();
				panel.UpdateStatus();
			}
		}

		public bool searchText(string searchedText)
		{
			return findText(searchedText, this.Controls);
		}

		/// <summary>
		/// A missing DIN/DINn node gives the panel a null node, which loads its defaults.
		/// </summary>
		public void LoadFromXML(XmlNode Element)
		{
			for (int i = 0; i < 4; i++)
				Panels[i].LoadFromXML(Element.SelectSingleNode("DIN/DIN" + (i + 1).ToString()));
		}

		public void SaveShelf()
		{
		}

		public XmlElement SaveToXML(XmlDocument xDoc)
		{
			XmlElement element = xDoc.CreateElement("DIN");
			for (int i = 0; i < 4; i++)
			{
				XmlElement child = xDoc.CreateElement("DIN" + (i + 1).ToString());
				Panels[i].SaveToXml(xDoc, child);
				element.AppendChild(child);
			}
			return element;
		}
	}
}
