/*
 * Tab page that shows the preferred transmission channel as three mutually exclusive radio buttons
 * and keeps them in step with Document.Channel. Status is handed the buttons when the tab is
 * initialised, focused or shelved. Change is handed them on every CheckedChanged and at the
 * StateBind builder step. The choice is saved as three boolean attributes of a CHANNELS element.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BraroVan.Easy.Builder;

namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// Description of channel.
	/// </summary>
	public partial class channel : TModule, IModule
	{
		public channel()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		/// <summary>
		/// Reports zero, so this tab adds nothing to the memory total.
		/// </summary>
		public int MemoryUsed()
		{
			return 0;
		}
		public void AppendChain(EASYBuilderStep Step)
		{
			// Other builder steps are ignored; at StateBind, Status runs before Change with the
			// same three buttons.
			if(Step == EASYBuilderStep.StateBind )
			{
				Document.Channel.Status(radioButtonETH, radioButtonGSM, radioButtonBackup);
				Document.Channel.Change(radioButtonETH, radioButtonGSM, radioButtonBackup);
			}
		}
		public void Init()
		{
			UpdateContent();
		}
		public void onFocus()
		{
			UpdateContent();
		}
		public bool searchText(string searchedText)
		{
			return findText(searchedText, this.Controls);
		}
		public void LoadFromXML(XmlNode Element)
		{
			// Assigning Checked raises CheckedChanged, so loading also calls Change. If several
			// attributes are true, the last assignment wins, because checking one radio button
			// clears its siblings.
			XmlNode nChannel = Element.SelectSingleNode("CHANNELS");		
			
			radioButtonETH.Checked = XMLHelper.LoadBoolAttribute(nChannel, "ETH");
			radioButtonGSM.Checked = XMLHelper.LoadBoolAttribute(nChannel, "GSM");
			radioButtonBackup.Checked = XMLHelper.LoadBoolAttribute(nChannel, "GSM-BACKUP");		
		
		}

		public void SaveShelf()
		{
			UpdateContent();
		}
		
		public XmlElement SaveToXML(XmlDocument xDoc)
		{
			XmlElement eChannel = xDoc.CreateElement("CHANNELS");
				
			eChannel.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "ETH", radioButtonETH.Checked.ToString()));	
			eChannel.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "GSM", radioButtonGSM.Checked.ToString()));
			eChannel.Attributes.Append(XMLHelper.SaveAttribute(xDoc, "GSM-BACKUP", radioButtonBackup.Checked.ToString()));
			
			return eChannel;
		}
		public void UpdateContent()
		{
			Document.Channel.Status(radioButtonETH, radioButtonGSM, radioButtonBackup);
		}
		
		/// <summary>
		/// Fires for the button losing its check as well as the one gaining it, so one click calls
		/// Change twice.
		/// </summary>
		void radioButtonETH_CheckedChanged(object sender, EventArgs e)
		{
			Document.Channel.Change(radioButtonETH, radioButtonGSM, radioButtonBackup);
		}
		
		void radioButtonGSM_CheckedChanged(object sender, EventArgs e)
		{
			Document.Channel.Change(radioButtonETH, radioButtonGSM, radioButtonBackup);
		}
		
		void radioButtonBackup_CheckedChanged(object sender, EventArgs e)
		{
			Document.Channel.Change(radioButtonETH, radioButtonGSM, radioButtonBackup);
		}
	}
}
