/*
 * Shows two analog input editors on separate tabs and passes each module call on to both of them.
 * Init gives each editor the shared Document and its own identifier strings. Loading reads the
 * AIN/AIN1 and AIN/AIN2 nodes, and saving builds an AIN element with AIN1 and AIN2 children in the
 * same layout. Memory use, chain building and focus refresh combine or repeat the two editors'
 * results, always with input 1 first.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using BraroVan.Easy.Builder;
using BraroVan.Easy.Project;
using BraroVan.Easy.Project.Data;

using BraroVan.Easy.elements;

namespace BraroVan.Easy.Tabs
{
	/// <summary>
	/// Analog inputs configuration
	/// </summary>
	public class analogs : 
		TModule, IModule
	{
		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panel1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControlAnalogs;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private analog analog1;
		private analog analog2;



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.tabControlAnalogs = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.analog1 = new BraroVan.Easy.elements.analog();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.analog2 = new BraroVan.Easy.elements.analog();
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.tabControlAnalogs.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tabControlAnalogs);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 32);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(10);
			this.panel1.Size = new System.Drawing.Size(1023, 351);
			this.panel1.TabIndex = 7;
			// 
			// tabControlAnalogs
			// 
			this.tabControlAnalogs.Controls.Add(this.tabPage1);
			this.tabControlAnalogs.Controls.Add(this.tabPage2);
			this.tabControlAnalogs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlAnalogs.Location = new System.Drawing.Point(10, 10);
			this.tabControlAnalogs.Margin = new System.Windows.Forms.Padding(0);
			this.tabControlAnalogs.Name = "tabControlAnalogs";
			this.tabControlAnalogs.Padding = new System.Drawing.Point(0, 0);
			this.tabControlAnalogs.SelectedIndex = 0;
			this.tabControlAnalogs.Size = new System.Drawing.Size(1003, 331);
			this.tabControlAnalogs.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.analog1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage1.Size = new System.Drawing.Size(995, 305);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Analog IN 1";
			// 
			// analog1
			// 
			this.analog1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.analog1.Location = new System.Drawing.Point(10, 10);
			this.analog1.Margin = new System.Windows.Forms.Padding(0);
			this.analog1.Name = "analog1";
			this.analog1.Size = new System.Drawing.Size(975, 285);
			this.analog1.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.analog2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(10);
			this.tabPage2.Size = new System.Drawing.Size(995, 305);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Analog IN 2";
			// 
			// analog2
			// 
			this.analog2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.analog2.Location = new System.Drawing.Point(10, 10);
			this.analog2.Margin = new System.Windows.Forms.Padding(0);
			this.analog2.Name = "analog2";
			this.analog2.Size = new System.Drawing.Size(975, 285);
			this.analog2.TabIndex = 1;
			// 
			// sectionTitle
			// 
			this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.sectionTitle.Location = new System.Drawing.Point(0, 0);
			this.sectionTitle.Name = "sectionTitle";
			this.sectionTitle.Size = new System.Drawing.Size(1023, 32);
			this.sectionTitle.TabIndex = 6;
			this.sectionTitle.Text = "Analog Inputs";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// analogs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.sectionTitle);
			this.Name = "analogs";
			this.Size = new System.Drawing.Size(1023, 383);
			this.panel1.ResumeLayout(false);
			this.tabControlAnalogs.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		public analogs()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Keeps the designer's choice, so the first input's tab is the one shown when the
			// module is created.
			tabControlAnalogs.SelectedIndex = 0 ; 
		}

		public void Init()
		{
			// Binds each editor to the shared Document with its own names: input 1 uses AIN1 and
			// CFG.AIN.1, and input 2 uses AIN2 and CFG.AIN.2.
			analog1.setEnv(Document , "AIN1" , "CFG.AIN.1" , "AIN1" );
			analog2.setEnv(Document , "AIN2" , "CFG.AIN.2" , "AIN2" );
		}


		public void UpdateContent()
		{
		}


		/// <summary>
		/// Return amount of memory used by this module
		/// </summary>
		public int MemoryUsed ()
		{
			// The total is the sum of both editors; for example, 12 and 8 give 20.
			return analog1.MemoryUsed() + analog2.MemoryUsed() ; 
		}



		/// <summary>
		/// Load from xml
		/// </summary>
		/// <param name="Element"></param>
		public void LoadFromXML(XmlNode Element)
		{
			// The paths are relative to Element, so Element must be the parent of the AIN node
			// that SaveToXML writes. A missing node gives null, which is passed to the editor
			// unchanged.
			XmlNode AINDESC = Element.SelectSingleNode("AIN/AIN1") ; 
			XmlNode AINDESC1 = Element.SelectSingleNode("AIN/AIN2") ; 
			analog1.LoadFromXML(AINDESC);
			analog2.LoadFromXML(AINDESC1);
		}


		/// <summary>
		/// Just called if there were changes in Shelf from last save
		/// </summary>
		public void SaveShelf()
		{}


		/// <summary>
		/// Save to xml
		/// </summary>
		/// <param name="xDoc"></param>
		public XmlElement SaveToXML(XmlDocument xDoc)
		{
			// Both children are created empty and filled by their editor before being attached, so
			// AIN1 always comes before AIN2 in the output.
			XmlElement appElement = xDoc.CreateElement("AIN");
			XmlElement appElement1 = xDoc.CreateElement("AIN1");
			XmlElement appElement2 = xDoc.CreateElement("AIN2");
			analog1.SaveToXml(xDoc, appElement1);
			analog2.SaveToXml(xDoc, appElement2);
			appElement.AppendChild(appElement1) ; 
			appElement.AppendChild(appElement2) ; 
			return appElement;
		}

		/// <summary>
		/// Look for a specified text in this module data
		/// </summary>
		/// <param name="searchedText"></param>
		/// <returns></returns>
		public bool searchText(string searchedText)
		{
			// The search covers every hosted control through the inherited findText, including
			// both editors.
			return findText(searchedText , this.Controls); 
		}


		/// <summary>
		/// Append red/green chain to Parent
		/// </summary>
		/// <param name="Step"></param>
		public void AppendChain(EASYBuilderStep Step)
		{
			// Used form builder only , in Chain building phase 
			if ( Step != EASYBuilderStep.Chains )return ; 
			// This is reached only in the Chains step, and each editor appends its own chains.
			analog1.AppendChains();		
			analog2.AppendChains();		
		}

		/// <summary>
		/// Content is visible .
		/// Refresh visual
		/// </summary>
		public void onFocus()
		{
			analog1.OnFocus();
			analog2.OnFocus();
		}

	}
}
