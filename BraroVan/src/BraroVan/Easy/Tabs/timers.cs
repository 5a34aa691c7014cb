/*
 * Lists the Document's timers and calendars in one grid and edits the actions of the selected
 * entry in one of two stacked action panels, one for timers and one for calendars. Each row's Tag
 * holds its entry key, with calendars offset by 1024, and SelectedTimer uses it both to find the
 * entry and to switch which panel is visible. Selecting a row loads the entry's stored view state
 * into that panel with change events detached. Any later panel change writes the view state and
 * enabled flag back to the entry and the Status cell. In the Chains build step, each enabled entry
 * becomes an alarm chain, and memory use is the count of enabled entries.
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
	/// Summary description for Timers.
	/// </summary>
	public class timers : 
		BraroVan.Easy.Tabs.TModule, BraroVan.Easy.Tabs.IModule
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.DataGridView TimersGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLevel;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSender;
		private actions actionsCalendar;
		private System.Windows.Forms.Button buttonEdit;
		private actions actionsTimer;
		private System.Windows.Forms.Splitter splitter1;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(timers));
			this.sectionTitle = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.TimersGrid = new System.Windows.Forms.DataGridView();
			this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.actionsTimer = new BraroVan.Easy.elements.actions();
			this.buttonEdit = new System.Windows.Forms.Button();
			this.actionsCalendar = new BraroVan.Easy.elements.actions();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimersGrid)).BeginInit();
			this.panel2.SuspendLayout();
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
			this.sectionTitle.Size = new System.Drawing.Size(837, 32);
			this.sectionTitle.TabIndex = 8;
			this.sectionTitle.Text = "Timers/Calendars";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Controls.Add(this.TimersGrid);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 32);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(10);
			this.panel1.Size = new System.Drawing.Size(837, 666);
			this.panel1.TabIndex = 9;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(10, 386);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(817, 3);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// TimersGrid
			// 
			this.TimersGrid.AllowUserToAddRows = false;
			this.TimersGrid.AllowUserToDeleteRows = false;
			this.TimersGrid.AllowUserToOrderColumns = true;
			this.TimersGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TimersGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.TimersGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnLevel,
            this.ColumnSender});
			this.TimersGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TimersGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.TimersGrid.Location = new System.Drawing.Point(10, 10);
			this.TimersGrid.MultiSelect = false;
			this.TimersGrid.Name = "TimersGrid";
			this.TimersGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.TimersGrid.Size = new System.Drawing.Size(817, 379);
			this.TimersGrid.TabIndex = 2;
			this.TimersGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TimersGrid_CellClick);
			this.TimersGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TimersGrid_CellDoubleClick);
			// 
			// ColumnLevel
			// 
			this.ColumnLevel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnLevel.HeaderText = "Name";
			this.ColumnLevel.Name = "ColumnLevel";
			this.ColumnLevel.ReadOnly = true;
			// 
			// ColumnSender
			// 
			this.ColumnSender.HeaderText = "Status";
			this.ColumnSender.Name = "ColumnSender";
			this.ColumnSender.Width = 80;
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Controls.Add(this.actionsTimer);
			this.panel2.Controls.Add(this.buttonEdit);
			this.panel2.Controls.Add(this.actionsCalendar);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(10, 389);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(817, 267);
			this.panel2.TabIndex = 0;
			// 
			// actionsTimer
			// 
			this.actionsTimer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.actionsTimer.isRecoveryEnabled = false;
			this.actionsTimer.Location = new System.Drawing.Point(-1, 33);
			this.actionsTimer.Name = "actionsTimer";
			this.actionsTimer.Size = new System.Drawing.Size(771, 454);
			this.actionsTimer.TabIndex = 196;
			// 
			// buttonEdit
			// 
			this.buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonEdit.ForeColor = System.Drawing.SystemColors.Highlight;
			this.buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Image")));
			this.buttonEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonEdit.Location = new System.Drawing.Point(657, 6);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Size = new System.Drawing.Size(113, 23);
			this.buttonEdit.TabIndex = 195;
			this.buttonEdit.Text = "Edit parameters";
			this.buttonEdit.UseVisualStyleBackColor = true;
			this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
			// 
			// actionsCalendar
			// 
			this.actionsCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.actionsCalendar.isRecoveryEnabled = false;
			this.actionsCalendar.Location = new System.Drawing.Point(-1, 33);
			this.actionsCalendar.Name = "actionsCalendar";
			this.actionsCalendar.Size = new System.Drawing.Size(675, 454);
			this.actionsCalendar.TabIndex = 0;
			// 
			// timers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.sectionTitle);
			this.Name = "timers";
			this.Size = new System.Drawing.Size(837, 698);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TimersGrid)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public timers()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Sizes both panels and the button from the width set by InitializeComponent, with a
			// 25-pixel margin. At the designer width of 837 the panels become 812 wide and the
			// button's left edge lands at 812 - 113 = 699.
			actionsTimer.Width = this.Width - 25 ;
			actionsCalendar.Width = this.Width - 25 ;
			buttonEdit.Left = this.Width - 25 - buttonEdit.Width ;

		}
	
		public void onFocus()
		{
			// An empty grid is filled on first focus. The row refresh runs only when filling
			// produced rows, because SelectedTimer returns nothing without rows.
			if ( TimersGrid.Rows.Count == 0 )
			{
				Document.TIMERS.PopulateTimers(TimersGrid); 
				if ( TimersGrid.Rows.Count > 0  )
				{
					UpdateTimerRow(); 
				}
			}
			else
			{
				UpdateTimerRow(); 
			}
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
		{
			// Element must contain a TIMERS child, because TMR is used without a null check.
			XmlNode TMR = Element.SelectSingleNode("TIMERS") ; 
			int k ; 
			k = 0 ; 
			// Nodes are matched to entries by position: the first TIMER node loads into Timers[0],
			// the second into Timers[1], and so on. An entry must therefore already exist in
			// Document for each stored node.
			foreach ( XmlNode TIMER in TMR.SelectNodes("TIMER") )
			{
				Document.Timers[k].LoadFromXML(TIMER);
				k++; 
			}
			k = 0 ; 
			foreach ( XmlNode CALENDAR in TMR.SelectNodes("CALENDAR") )
			{
				Document.Calendars[k].LoadFromXML(CALENDAR);
				k++; 
			}
			UpdateContent(); 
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
			XmlElement appElement = xDoc.CreateElement("TIMERS");
			// Timers are written before calendars, each in the collection's key enumeration order.
			// LoadFromXML reassigns them by position, so this order decides which entry each node
			// returns to.
			foreach ( int k in Document.Timers.Keys )
			{
				appElement.AppendChild( Document.Timers[k].SaveToXml(xDoc) );
			}
			foreach ( int k in Document.Calendars.Keys )
			{
				appElement.AppendChild( Document.Calendars[k].SaveToXml(xDoc) );
			}
			return appElement;
		}


		public void Init()
		{
			// OnChange handlers are attached after the first load; from then on, each panel change
			// calls Save.
			LoadItems(); 
			EnableComponentsEvents(true);
		}

		
		private void OnChangeAction(object sender, System.EventArgs e)
		{
			Save();
		}

		private void LoadItems( )
		{
			actionsTimer.setEnv(Document , false , "Period/Cycle Action" , "" ); 
			actionsCalendar.setEnv(Document ,true , "Set Action" , "Reset Action" );
			Document.TIMERS.PopulateTimers(TimersGrid); 
		}


		private RTUTimer SelectedTimer()
		{
			if ( TimersGrid.Rows.Count == 0 ) 
			{
				return null ; 
			}
			if ( TimersGrid.SelectedRows.Count == 0 ) 
			{
				return null ; 
			}
			// Tag holds the entry key, and values from 1024 up mark calendars. For example, Tag
			// 1026 selects Calendars[2] and shows the calendar panel, while Tag 5 selects
			// Timers[5] and shows the timer panel.
			int k =(int) TimersGrid.SelectedRows[0].Tag; 
			if ( k < 1024 ) // it's a timer 
			{
				actionsTimer.Visible = true ; 
				actionsCalendar.Visible = false ; 
				return Document.Timers[k]; 
			}
			else
			{
				actionsTimer.Visible = false  ; 
				actionsCalendar.Visible = true ; 
				return Document.Calendars[k-1024] ; 
			}
		}

		private void TimersGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			UpdateTimerRow(); 
		}


		private void UpdateTimerRow()
		{
			RTUTimer RTM  = SelectedTimer()  ; 
			if ( RTM == null ) return ; 

			// Handlers are detached while the panel is loaded from the entry, so any OnChange
			// raised during loading does not reach Save and write a partly loaded state back.
			EnableComponentsEvents(false);
			// Type 0 goes to the timer panel; any other Type goes to the calendar panel.
			if ( RTM.Type == 0 )
			{
				actionsTimer.setViewState(RTM.ViewState );
				actionsTimer.SetGroupText("Event " + RTM.Name + " ON" , "Timer "  + RTM.Name + " OFF");
			}
			else
			{
				actionsCalendar.setViewState(RTM.ViewState );
				actionsCalendar.SetGroupText("Event "  + RTM.Name + " ON" , "Calendar "+ RTM.Name + " OFF");
			}		
			EnableComponentsEvents(true); 
			UpdateContent();
		}
		
		private void buttonEdit_Click(object sender, System.EventArgs e)
		{
			// The button reuses the double-click handler, which ignores its arguments, so null is
			// passed for both.
			TimersGrid_CellDoubleClick(null, null);
		}

		private void Save()
		{
			// Copies the visible panel's state into the selected entry, and does nothing when no
			// row is selected.
			RTUTimer RTM = SelectedTimer(); 
			if ( RTM == null ) return ; 
			bool bEnabled = false ; 
			if ( RTM.Type == 0 )
			{
				bEnabled = actionsTimer.isEnabled ;
				RTM.ViewState = actionsTimer.getViewState(null); 
			}
			else
			{
				bEnabled = actionsCalendar.isEnabled ;
				RTM.ViewState = actionsCalendar.getViewState(null); 
			}
			RTM.Enabled = bEnabled ; 
			// The Status text follows the panel's enabled flag, so the grid shows the change
			// without a refill.
			TimersGrid.SelectedRows[0].Cells[1].Value = bEnabled? "Enabled" : "Disabled" ;
		}

		private void TimersGrid_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// SelectedTimer also switches the visible panel, and the null it returns when no row
			// is selected is passed straight to ShowEdit.
			Document.TIMERS.ShowEdit(SelectedTimer());
		}


		/// <summary>
		/// Append red/green chain to Parent
		/// </summary>
		/// <param name="Step"></param>
		public void AppendChain(EASYBuilderStep Step)
		{
			// Only the Chains build step produces chains here.
			if ( Step != EASYBuilderStep.Chains )return ; 

			RTUTimer RTMT ; 
			foreach ( int k in Document.Timers.Keys ) 
			{
				RTMT = Document.Timers[k] ;
				if ( RTMT.Enabled == true )
				{
					// Add to the chain if enabled 
					AlarmChain NCA = new AlarmChain();
					// A temporary actions panel is loaded with the entry's view state only to read
					// back its action fields into the chain.
					actions ac = new actions() ; 
					ac.setEnv(Document , false , "" , "" ) ; 
					ac.setViewState(RTMT.ViewState ) ; 
					NCA.Timer = RTMT;
					// Every timer chain gets build type 3 and condition NONE, with both name
					// fields set to the entry name.
					NCA.BuildType = 3 ; 
					NCA.Name = RTMT.Name ; 
					NCA.HRName = RTMT.Name; 
					NCA.Condition = "NONE" ; 
					NCA.Action1 = ac.Action1 ; 
					NCA.Action2 = ac.Action2 ; 
					NCA.Action1Off = ac.Action1Off ; 
					NCA.Action2Off = ac.Action2Off ; 
					NCA.Other = ac.Other ;
					NCA.OtherOff = ac.OtherOff ; 
					Document.AppendAlarm(NCA);
				}
			}

			RTUTimer RTMC ; 
			// Calendars follow the same steps as timers, so their chains are appended after all
			// timer chains.
			foreach ( int k in Document.Calendars.Keys ) 
			{
				RTMC = Document.Calendars[k] ;
				if ( RTMC.Enabled == true )
				{
					// Add to the chain if enabled 
					AlarmChain NCA = new AlarmChain();
					actions ac = new actions() ; 
					ac.setEnv(Document , false , "" , "" ) ; 
					ac.setViewState(RTMC.ViewState ) ; 
					NCA.Timer = RTMC;
					NCA.BuildType = 3 ; 
					NCA.Name = RTMC.Name ; 
					NCA.HRName = RTMC.Name; 
					NCA.Condition = "NONE" ; 
					NCA.Action1 = ac.Action1 ; 
					NCA.Action2 = ac.Action2 ; 
					NCA.Action1Off = ac.Action1Off ; 
					NCA.Action2Off = ac.Action2Off ; 
					NCA.Other = ac.Other ;
					NCA.OtherOff = ac.OtherOff ; 
					Document.AppendAlarm(NCA);
				}
			}

		}

		private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			TimersGrid.Dock = DockStyle.Fill ; 
		}

		private void EnableTimer_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateContent();	
		}

		/// <summary>
		/// Adding and removing the same handler keeps one subscription per panel as long as true
		/// and false calls alternate. Init attaches once, and UpdateTimerRow detaches and then
		/// reattaches.
		/// </summary>
		private void EnableComponentsEvents(bool status)
		{
			if ( status )
			{
				actionsTimer.OnChange += new System.EventHandler(this.OnChangeAction); ;
				actionsCalendar.OnChange += new System.EventHandler(this.OnChangeAction) ;
			}
			else
			{
				actionsTimer.OnChange -= new System.EventHandler(this.OnChangeAction); ;
				actionsCalendar.OnChange -= new System.EventHandler(this.OnChangeAction) ;
			}

		}

		public void UpdateContent()
		{
		}


		/// <summary>
		/// Return amount of memory used by this module
		/// </summary>
		public int MemoryUsed ()
		{
			// Counts one unit per enabled timer or calendar; for example, 3 enabled timers and 1
			// enabled calendar give 4.
			int k  = 0 ; 
			foreach ( int m in Document.Timers.Keys )
			{
				if ( Document.Timers[m].Enabled ) k++; 
			}
			foreach ( int m in Document.Calendars.Keys )
			{
				if ( Document.Calendars[m].Enabled ) k++; 
			}
			return k ; 
		}

}
}
