/*
 * Shows the Modbus settings of the shared Document in a grid that cannot be edited in place, and
 * opens a separate editor from a button. The grid is rebuilt from Document.MODBUS whenever Init,
 * onFocus or the button runs, so nothing is cached in this control. The module loads nothing from
 * XML, writes no XML element, reports no memory use and adds no chains.
 */
using System; 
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
	/// Summary description for remoteio.
	/// </summary>
	public class remoteio : 
		BraroVan.Easy.Tabs.TModule, BraroVan.Easy.Tabs.IModule
	{
		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panelWrapper;
		private System.Windows.Forms.Panel panelModbus;
		/// <summary>
		/// Rows come only from Document.MODBUS.PopulateGrid, because users can neither add nor
		/// delete rows and cells change only from code.
		/// </summary>
		private System.Windows.Forms.DataGridView ModbusGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLevel;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSender;
		private System.Windows.Forms.Button buttonModbus;
		private System.Windows.Forms.TabControl tabRemote;
		private System.Windows.Forms.TabPage tabModbus;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public remoteio()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(remoteio));
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panelWrapper = new System.Windows.Forms.Panel();
			this.tabRemote = new System.Windows.Forms.TabControl();
			this.tabModbus = new System.Windows.Forms.TabPage();
			this.ModbusGrid = new System.Windows.Forms.DataGridView();
			this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelModbus = new System.Windows.Forms.Panel();
			this.buttonModbus = new System.Windows.Forms.Button();
			this.panelWrapper.SuspendLayout();
			this.tabRemote.SuspendLayout();
			this.tabModbus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ModbusGrid)).BeginInit();
			this.panelModbus.SuspendLayout();
			this.SuspendLayout();
			// 
			// sectionTitle
			// 
			this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.sectionTitle.Location = new System.Drawing.Point(0, 0);
			this.sectionTitle.Name = "sectionTitle";
			this.sectionTitle.Size = new System.Drawing.Size(624, 32);
			this.sectionTitle.TabIndex = 12;
			this.sectionTitle.Text = "Remote I/O";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panelWrapper
			// 
			this.panelWrapper.Controls.Add(this.tabRemote);
			this.panelWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWrapper.Location = new System.Drawing.Point(0, 32);
			this.panelWrapper.Name = "panelWrapper";
			this.panelWrapper.Padding = new System.Windows.Forms.Padding(10);
			this.panelWrapper.Size = new System.Drawing.Size(624, 271);
			this.panelWrapper.TabIndex = 13;
			// 
			// tabRemote
			// 
			this.tabRemote.Controls.Add(this.tabModbus);
			this.tabRemote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabRemote.Location = new System.Drawing.Point(10, 10);
			this.tabRemote.Name = "tabRemote";
			this.tabRemote.SelectedIndex = 0;
			this.tabRemote.Size = new System.Drawing.Size(604, 251);
			this.tabRemote.TabIndex = 6;
			// 
			// tabModbus
			// 
			this.tabModbus.BackColor = System.Drawing.SystemColors.Control;
			this.tabModbus.Controls.Add(this.ModbusGrid);
			this.tabModbus.Controls.Add(this.panelModbus);
			this.tabModbus.Location = new System.Drawing.Point(4, 22);
			this.tabModbus.Name = "tabModbus";
			this.tabModbus.Padding = new System.Windows.Forms.Padding(10);
			this.tabModbus.Size = new System.Drawing.Size(596, 225);
			this.tabModbus.TabIndex = 0;
			this.tabModbus.Text = "Modbus and RS-485";
			// 
			// ModbusGrid
			// 
			this.ModbusGrid.AllowUserToAddRows = false;
			this.ModbusGrid.AllowUserToDeleteRows = false;
			this.ModbusGrid.AllowUserToOrderColumns = true;
			this.ModbusGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ModbusGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ModbusGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnLevel,
            this.ColumnSender});
			this.ModbusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModbusGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.ModbusGrid.Location = new System.Drawing.Point(10, 10);
			this.ModbusGrid.MultiSelect = false;
			this.ModbusGrid.Name = "ModbusGrid";
			this.ModbusGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ModbusGrid.Size = new System.Drawing.Size(576, 160);
			this.ModbusGrid.TabIndex = 4;
			// 
			// ColumnLevel
			// 
			this.ColumnLevel.HeaderText = "Name";
			this.ColumnLevel.Name = "ColumnLevel";
			this.ColumnLevel.ReadOnly = true;
			this.ColumnLevel.Width = 150;
			// 
			// ColumnSender
			// 
			this.ColumnSender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnSender.HeaderText = "Condition";
			this.ColumnSender.Name = "ColumnSender";
			// 
			// panelModbus
			// 
			this.panelModbus.Controls.Add(this.buttonModbus);
			this.panelModbus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelModbus.Location = new System.Drawing.Point(10, 170);
			this.panelModbus.Name = "panelModbus";
			this.panelModbus.Size = new System.Drawing.Size(576, 45);
			this.panelModbus.TabIndex = 5;
			// 
			// buttonModbus
			// 
			this.buttonModbus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonModbus.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonModbus.Image = ((System.Drawing.Image)(resources.GetObject("buttonModbus.Image")));
			this.buttonModbus.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonModbus.Location = new System.Drawing.Point(424, 11);
			this.buttonModbus.Name = "buttonModbus";
			this.buttonModbus.Size = new System.Drawing.Size(149, 23);
			this.buttonModbus.TabIndex = 195;
			this.buttonModbus.Text = "Modbus config..";
			this.buttonModbus.UseVisualStyleBackColor = true;
			this.buttonModbus.Click += new System.EventHandler(this.buttonModbus_Click);
			// 
			// remoteio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelWrapper);
			this.Controls.Add(this.sectionTitle);
			this.Name = "remoteio";
			this.Size = new System.Drawing.Size(624, 303);
			this.panelWrapper.ResumeLayout(false);
			this.tabRemote.ResumeLayout(false);
			this.tabModbus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ModbusGrid)).EndInit();
			this.panelModbus.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		public void onFocus()
		{
			UpdateContent();
		}

		/// <summary>
		/// Append red/green chain to Parent
		/// </summary>
		/// <param name="Step"></param>
		public void AppendChain(EASYBuilderStep Step)
		{
		}


		/// <summary>
		/// Return amount of memory used by this module
		/// </summary>
		public int MemoryUsed ()
		{
			// This tab adds nothing to the memory total.
			return 0; 
		}


		/// <summary>
		/// Look for a specified text in this module data
		/// </summary>
		/// <param name="searchedText"></param>
		/// <returns></returns>
		public bool searchText(string searchedText)
		{
			return findText(searchedText , this.Controls); 
		}


		/// <summary>
		/// Load from xml
		/// </summary>
		/// <param name="Element"></param>
		public void LoadFromXML(XmlNode Element)
		{}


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
			// Writes no XML, so the caller receives null instead of an element.
			return null ; 
		}


		public void Init()
		{
			UpdateContent(); 
		}

		public void UpdateContent()
		{
			// Document must already be set when this runs, because the grid is refilled from its
			// MODBUS data.
			Document.MODBUS.PopulateGrid(ModbusGrid); 
		}

		private void buttonModbus_Click(object sender, System.EventArgs e)
		{
			// After the editor call returns, the grid is refilled from the Modbus data so that it
			// matches what the editor left.
			Document.MODBUS.ShowEdit(); 
			UpdateContent();
		}

		
		
	}
}
