/*
 * Shows the project's log messages in a grid that the project manager fills, and scrolls to the
 * first error when the window opens. Selecting a row asks the project to find the graph node named
 * by the message's sender, and the window manager then selects that node. The search box colours
 * rows by a text match, and the copy button and a double-click put grid text on the clipboard.
 * Closing clears the grid and drops the project reference, which the selection and help handlers
 * read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BraroVan.GraphModel;
using BraroVan.ProjectModel;

namespace BraroVan.Panels
{
	/// <summary>
	/// Lists the project's log messages, one per row, with each row's Tag holding its ProjectLog.
	/// </summary>
	public class OutputPanelForm : Form
	{
		/// <summary>
		/// Set in the constructor and cleared when the form closes.
		/// </summary>
		private ProjectManager _project;

		private System.ComponentModel.IContainer components = null;
		private DataGridView dataGridViewLogs;
		private DataGridViewTextBoxColumn ColumnIndex;
		private DataGridViewTextBoxColumn ColumnLevel;
		private DataGridViewTextBoxColumn ColumnSender;
		private DataGridViewTextBoxColumn ColumnMessage;
		private Button buttonClose;
		private Button buttonShowHelp;
		private TextBox textBoxFind;
		private Button buttonSearch;
		private Button buttonCopy;
		private ToolTip CopyToolTip;

		#region Constructors

		public OutputPanelForm(ProjectManager project, bool error_present = false)
		{
			InitializeComponent();
			_project = project;
			// The grid must be filled before the scan below, which casts every row's Tag to
			// ProjectLog and reads its Level.
			_project.PopulateOutputGridView( dataGridViewLogs );

			// Find error to select
			foreach( DataGridViewRow row in dataGridViewLogs.Rows )
			{
				ProjectLog log = (ProjectLog)row.Tag;
				if( log.Level == ProjectLogLevel.Error )
				{
					// Scrolls the first error row to the top without selecting it; later errors
					// are ignored.
					dataGridViewLogs.FirstDisplayedScrollingRowIndex = row.Index;
					break;
				}
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Only messages sent by an element select anything: the block named by SenderName. Other
		/// senders leave the graph as is.
		/// </summary>
		private void dataGridViewLogs_SelectionChanged( object sender, EventArgs e )
		{
			if( dataGridViewLogs.SelectedRows.Count > 0 )
			{
				// MultiSelect is off and rows are selected whole, so index 0 is the only selected
				// row.
				ProjectLog log = (ProjectLog)dataGridViewLogs.SelectedRows[0].Tag;
				if( log != null )
				{
					if( log.Sender == ProjectLogSender.Element )
					{
						GraphNode node = _project.FindGraphNode( log.SenderName );
						_project.WindowManager.SelectGraphNode( node );
					}
				}
			}
		}

		private void buttonClose_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private void OutputPanelForm_FormClosed( object sender, FormClosedEventArgs e )
		{
			// Clear gridview on closed to prevent performance problems
			dataGridViewLogs.Rows.Clear();
			// The form holds no project reference once closed.
			_project = null;
		}

		private void buttonShowHelp_Click( object sender, EventArgs e )
		{
			if( _project.HelpFilePath != null )
			{
				// Opens the help file at topic id "1000"; nothing happens when no help path is
				// set.
				Help.ShowHelp( this, _project.HelpFilePath, HelpNavigator.TopicId, "1000" );
			}
		}

		private void buttonSearch_Click( object sender, EventArgs e )
		{
			// Matching is case-insensitive over all cell values joined with no separator, so text
			// can match across cells: "ab" + "cd" contains "bc". Matching rows turn green and the
			// rest white. An empty search box matches every row. With no match, the grid scrolls
			// to row 0.
			int FoundFirstIndex = -1;
			for( int i = 0; i < dataGridViewLogs.Rows.Count; i++ )
			{
				string rowString = "";
				for( int j = 0; j < dataGridViewLogs.Rows[i].Cells.Count; j++ )
				{
					// Each cell must hold a string or null, because of the cast; null adds
					// nothing.
					rowString = rowString + (string)dataGridViewLogs.Rows[i].Cells[j].Value;
				}

				if (rowString.ToLower().Contains(textBoxFind.Text.ToLower()))
				{
					for (int j = 0; j < dataGridViewLogs.Rows[i].Cells.Count; j++)
					{
						dataGridViewLogs.Rows[i].Cells[j].Style.BackColor = Color.LawnGreen;
						if (FoundFirstIndex == -1) 
						{
							// This index is set only on the first match, so it keeps the first
							// matching row: if rows 2 and 5 match, the grid scrolls to row 2.
							FoundFirstIndex = i;
						}
					}
				}
				else
				{
					for (int j = 0; j < dataGridViewLogs.Rows[i].Cells.Count; j++)
					{
						dataGridViewLogs.Rows[i].Cells[j].Style.BackColor = Color.White;
					}
				}
			}
			if (FoundFirstIndex < 0)
			{
				FoundFirstIndex = 0;
			}
			// Row 0 exists only when the grid has rows, so the fallback scroll is skipped on an
			// empty grid.
			if (dataGridViewLogs.Rows.Count > 0)
			{
				dataGridViewLogs.FirstDisplayedScrollingRowIndex = FoundFirstIndex;
			}
		}

		private void buttonCopy_Click( object sender, EventArgs e )
		{
			string textToCopy = "";
			// Every row adds at least CRLF, so the text ends up empty only when the grid has no
			// rows.
			for (int i = 0; i < dataGridViewLogs.Rows.Count; i++)
			{
				for (int j = 0; j < dataGridViewLogs.Rows[i].Cells.Count; j++)
				{
					// Cells are joined by one space and each row ends in CRLF, e.g. "1 Error
					// Block1 text\r\n".
					textToCopy = textToCopy + (j>0?" ":"") + (string)dataGridViewLogs.Rows[i].Cells[j].Value;
				}
				textToCopy += "\r\n";
			}
			// With no rows the clipboard keeps whatever it held before.
			if (textToCopy.Length > 0)
			{
				Clipboard.SetText(textToCopy);
			}
		}

		private void textBoxFind_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter runs the same search as the button; the handler reads neither argument.
				buttonSearch_Click(null, null);
			}
		}

		private void dataGridViewLogs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click on the header row gives RowIndex -1.
			if (e.RowIndex < 0)
			{
				return;
			}
			// Same join as the copy button but for one row and with no trailing CRLF.
			string textToCopy = "";
			for (int j = 0; j < dataGridViewLogs.Rows[e.RowIndex].Cells.Count; j++)
			{
				textToCopy = textToCopy + (j > 0 ? " " : "") + (string)dataGridViewLogs.Rows[e.RowIndex].Cells[j].Value;
			}
			Clipboard.SetText(textToCopy);
		}


		#endregion

		#region Cleanup

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// EditMode is set so that cells change only from code. Full-row selection with MultiSelect
		/// off is what lets the selection handler read just SelectedRows[0].
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( OutputPanelForm ) );
			this.dataGridViewLogs = new DataGridView();
			this.ColumnIndex = new DataGridViewTextBoxColumn();
			this.ColumnLevel = new DataGridViewTextBoxColumn();
			this.ColumnSender = new DataGridViewTextBoxColumn();
			this.ColumnMessage = new DataGridViewTextBoxColumn();
			this.buttonClose = new Button();
			this.buttonShowHelp = new Button();
			this.textBoxFind = new TextBox();
			this.buttonSearch = new Button();
			this.buttonCopy = new Button();
			this.CopyToolTip = new ToolTip( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.dataGridViewLogs ) ).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewLogs
			// 
			this.dataGridViewLogs.AllowUserToAddRows = false;
			this.dataGridViewLogs.AllowUserToDeleteRows = false;
			this.dataGridViewLogs.AllowUserToOrderColumns = true;
			this.dataGridViewLogs.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top | AnchorStyles.Bottom )
				| AnchorStyles.Left )
				| AnchorStyles.Right ) ) );
			this.dataGridViewLogs.BorderStyle = BorderStyle.None;
			this.dataGridViewLogs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewLogs.Columns.AddRange( new DataGridViewColumn[] {
				this.ColumnIndex,
				this.ColumnLevel,
				this.ColumnSender,
				this.ColumnMessage} );
			this.dataGridViewLogs.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewLogs.Location = new Point( 0, 0 );
			this.dataGridViewLogs.MultiSelect = false;
			this.dataGridViewLogs.Name = "dataGridViewLogs";
			this.dataGridViewLogs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewLogs.Size = new Size( 551, 221 );
			this.dataGridViewLogs.TabIndex = 0;
			this.dataGridViewLogs.CellDoubleClick += new DataGridViewCellEventHandler( this.dataGridViewLogs_CellDoubleClick );
			this.dataGridViewLogs.SelectionChanged += new EventHandler( this.dataGridViewLogs_SelectionChanged );
			// 
			// ColumnIndex
			// 
			this.ColumnIndex.HeaderText = "#";
			this.ColumnIndex.Name = "ColumnIndex";
			this.ColumnIndex.Resizable = DataGridViewTriState.False;
			this.ColumnIndex.Width = 40;
			// 
			// ColumnLevel
			// 
			this.ColumnLevel.HeaderText = "Type";
			this.ColumnLevel.Name = "ColumnLevel";
			this.ColumnLevel.ReadOnly = true;
			this.ColumnLevel.Width = 80;
			// 
			// ColumnSender
			// 
			this.ColumnSender.HeaderText = "Object";
			this.ColumnSender.Name = "ColumnSender";
			this.ColumnSender.Width = 80;
			// 
			// ColumnMessage
			// 
			this.ColumnMessage.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.ColumnMessage.HeaderText = "Message";
			this.ColumnMessage.Name = "ColumnMessage";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
			this.buttonClose.Location = new Point( 439, 227 );
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new Size( 100, 23 );
			this.buttonClose.TabIndex = 188;
			this.buttonClose.Text = "OK";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new EventHandler( this.buttonClose_Click );
			// 
			// buttonShowHelp
			// 
			this.buttonShowHelp.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
			this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
			this.buttonShowHelp.Location = new Point( 12, 227 );
			this.buttonShowHelp.Name = "buttonShowHelp";
			this.buttonShowHelp.Size = new Size( 32, 23 );
			this.buttonShowHelp.TabIndex = 187;
			this.buttonShowHelp.UseVisualStyleBackColor = true;
			this.buttonShowHelp.Click += new EventHandler( this.buttonShowHelp_Click );
			// 
			// textBoxFind
			// 
			this.textBoxFind.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
			this.textBoxFind.Location = new Point( 50, 229 );
			this.textBoxFind.Name = "textBoxFind";
			this.textBoxFind.Size = new Size( 116, 20 );
			this.textBoxFind.TabIndex = 194;
			this.textBoxFind.KeyPress += new KeyPressEventHandler( this.textBoxFind_KeyPress );
			// 
			// buttonSearch
			// 
			this.buttonSearch.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Left ) ) );
			this.buttonSearch.Image = ( (Image)( resources.GetObject( "buttonSearch.Image" ) ) );
			this.buttonSearch.Location = new Point( 172, 227 );
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new Size( 27, 23 );
			this.buttonSearch.TabIndex = 193;
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new EventHandler( this.buttonSearch_Click );
			// 
			// buttonCopy
			// 
			this.buttonCopy.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
			this.buttonCopy.Image = ( (Image)( resources.GetObject( "buttonCopy.Image" ) ) );
			this.buttonCopy.ImageAlign = ContentAlignment.MiddleRight;
			this.buttonCopy.Location = new Point( 379, 227 );
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new Size( 52, 23 );
			this.buttonCopy.TabIndex = 192;
			this.buttonCopy.Text = "Copy";
			this.buttonCopy.TextAlign = ContentAlignment.MiddleLeft;
			this.CopyToolTip.SetToolTip( this.buttonCopy, "Copy to clipboard" );
			this.buttonCopy.UseVisualStyleBackColor = true;
			this.buttonCopy.Click += new EventHandler( this.buttonCopy_Click );
			// 
			// OutputPanelForm
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 551, 262 );
			this.Controls.Add( this.textBoxFind );
			this.Controls.Add( this.buttonSearch );
			this.Controls.Add( this.buttonCopy );
			this.Controls.Add( this.buttonClose );
			this.Controls.Add( this.buttonShowHelp );
			this.Controls.Add( this.dataGridViewLogs );
			this.Icon = ( (Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "OutputPanelForm";
			this.Text = "Output Messages";
			this.FormClosed += new FormClosedEventHandler( this.OutputPanelForm_FormClosed );
			( (System.ComponentModel.ISupportInitialize)( this.dataGridViewLogs ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion
    }
}
