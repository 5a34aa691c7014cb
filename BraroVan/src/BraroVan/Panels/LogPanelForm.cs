/*
 * Displays log rows that the project manager loads into a grid, and lets the user search them,
 * copy them to the clipboard and open a help topic. The constructor builds the controls and then
 * passes the grid to _project.PopulateLogGridView. Search, copy and double-click all read cell
 * values cast to string, so each cell must hold a string or null. Closing the form empties the
 * grid and drops the project reference, so the handlers that use _project are meant to run only
 * while the form is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

//==============================================================================


namespace BraroVan.Panels
{
	/// <summary>
	/// Log dialog: shows the project log in a grid, with case-insensitive search, copy to clipboard
	/// and a help topic.
	/// </summary>
	public class LogPanelForm : Form
	{
		// Controls
		private IContainer    components = null; 
		/// <summary>
		/// Users cannot add, delete or edit rows, since editing is left to code. Selection is one
		/// full row at a time, and users may drag columns into a new order.
		/// </summary>
		private DataGridView  dataGridViewLogs;
		private DataGridViewTextBoxColumn ColumnTimestamp;
		private DataGridViewTextBoxColumn ColumnLevel;
		private DataGridViewTextBoxColumn ColumnSender;
		private DataGridViewTextBoxColumn ColumnMessage;
		private Button		  buttonClose;
        private Button        buttonShowHelp;
        private TextBox textBoxFind;
        private Button buttonSearch;
        private Button buttonCopy;
        private ToolTip CopyToolTip;

		// Private Data
		private ProjectManager _project;


		//----------------------------------------------------------------------
		// This Class implementation
		//----------------------------------------------------------------------


		//----------------------------------------------------------------------
		// Class constructor.
		//----------------------------------------------------------------------
		public LogPanelForm( ProjectManager project )
		{
			InitializeComponent();

			// The next statement calls into project, so it must not be null.
			_project = project;

			// The grid only exists after InitializeComponent, so filling it has to come after that
			// call.
			_project.PopulateLogGridView( dataGridViewLogs );
        }

		//----------------------------------------------------------------------
		// Releases the unmanaged resources and disposes all managed objects.
		//----------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) ) {
				components.Dispose();
            }

			base.Dispose( disposing );

        } // Dispose


		//----------------------------------------------------------------------
		// Method required for Designer support - do not modify, the contents
		// of this method with the code editor.
		//----------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogPanelForm));
            this.dataGridViewLogs = new System.Windows.Forms.DataGridView();
            this.ColumnTimestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.textBoxFind = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.CopyToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogs)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewLogs
            // 
            this.dataGridViewLogs.AllowUserToAddRows = false;
            this.dataGridViewLogs.AllowUserToDeleteRows = false;
            this.dataGridViewLogs.AllowUserToOrderColumns = true;
            this.dataGridViewLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewLogs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnTimestamp,
            this.ColumnLevel,
            this.ColumnSender,
            this.ColumnMessage});
            this.dataGridViewLogs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewLogs.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLogs.MultiSelect = false;
            this.dataGridViewLogs.Name = "dataGridViewLogs";
            this.dataGridViewLogs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLogs.Size = new System.Drawing.Size(787, 221);
            this.dataGridViewLogs.TabIndex = 1;
            this.dataGridViewLogs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLogs_CellDoubleClick);
            // 
            // ColumnTimestamp
            // 
            this.ColumnTimestamp.HeaderText = "Timestamp";
            this.ColumnTimestamp.Name = "ColumnTimestamp";
            this.ColumnTimestamp.Width = 120;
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
            this.ColumnMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnMessage.HeaderText = "Log";
            this.ColumnMessage.Name = "ColumnMessage";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(675, 227);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 23);
            this.buttonClose.TabIndex = 186;
            this.buttonClose.Text = "OK";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowHelp.Image = global::BraroVan.Properties.Resources.ButtonHelpIcon;
            this.buttonShowHelp.Location = new System.Drawing.Point(12, 227);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(32, 23);
            this.buttonShowHelp.TabIndex = 185;
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // textBoxFind
            // 
            this.textBoxFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxFind.Location = new System.Drawing.Point(50, 229);
            this.textBoxFind.Name = "textBoxFind";
            this.textBoxFind.Size = new System.Drawing.Size(116, 20);
            this.textBoxFind.TabIndex = 192;
            this.textBoxFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxFind_KeyPress);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSearch.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearch.Image")));
            this.buttonSearch.Location = new System.Drawing.Point(172, 227);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(27, 23);
            this.buttonSearch.TabIndex = 191;
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCopy.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopy.Image")));
            this.buttonCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCopy.Location = new System.Drawing.Point(617, 227);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(52, 23);
            this.buttonCopy.TabIndex = 190;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CopyToolTip.SetToolTip(this.buttonCopy, "Copy to clipboard");
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // LogPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 262);
            this.Controls.Add(this.textBoxFind);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonCopy);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonShowHelp);
            this.Controls.Add(this.dataGridViewLogs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogPanelForm";
            this.Text = "Log Messages";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LogPanelForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLogs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        } // InitializeComponent


		//----------------------------------------------------------------------
		private void buttonClose_Click( object sender, EventArgs e )
		{
		  // Close raises FormClosed, whose handler clears the rows and releases _project.
		  Close();
        }

		private void LogPanelForm_FormClosed( object sender, FormClosedEventArgs e )
		{
			// Rows are cleared and the project reference dropped on close; the handlers below read
			// _project, so none of them may run after this.
			dataGridViewLogs.Rows.Clear();

			// Unreference project
			_project = null;
		}

        private void buttonShowHelp_Click( object sender, EventArgs e )
        {
            // With no help file path set, the help button does nothing.
            if ( _project.HelpFilePath != null ) {
                // Opens the topic with the fixed id 1001 in the file at HelpFilePath.
                Help.ShowHelp(this, _project.HelpFilePath, HelpNavigator.TopicId, "1001");
            }
        }

        private void buttonSearch_Click( object sender, EventArgs e )
        {
            // Stays -1 when no row matches.
            int firstResult = -1;
            // Each row's cells are joined with no separator, so a match can span two adjacent
            // cells. Matching rows turn green and the rest go back to white; empty search text
            // matches every row.
            for (int i = 0; i < dataGridViewLogs.Rows.Count; ++i)
            {
                // Example: the cells "12:00", "Info", "Pump" and "Started" give
                // "12:00InfoPumpStarted", so searching for "pstart" matches across the last two
                // cells.
                string rowContent = "";
                // Cells are read by column index, not display order, so reordering columns on
                // screen does not change the row text.
                for (int j = 0; j < dataGridViewLogs.Rows[i].Cells.Count; ++j)
                {
                    // A null cell value adds nothing to the row text.
                    rowContent += (string)dataGridViewLogs.Rows[i].Cells[j].Value;
                }
                // Lower-casing both sides makes the match case-insensitive, so "ERR" finds
                // "Error".
                if (rowContent.ToLower().Contains(textBoxFind.Text.ToLower()))
                {
                    for (int j = 0; j < dataGridViewLogs.Rows[i].Cells.Count; ++j)
                    {
                        dataGridViewLogs.Rows[i].Cells[j].Style.BackColor = Color.LawnGreen;
                        // Only the first matching row sets this, so it keeps the lowest matching
                        // index.
                        if (firstResult == -1)
                        {
                            firstResult = i;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < dataGridViewLogs.Rows[i].Cells.Count; ++j)
                    {
                        dataGridViewLogs.Rows[i].Cells[j].Style.BackColor = Color.White;
                    }
                }
            }
            // Skipped on an empty grid, where row 0 does not exist to scroll to.
            if (dataGridViewLogs.Rows.Count > 0)
            {
                // Scrolls to the first match, or to the top row when nothing matched.
                dataGridViewLogs.FirstDisplayedScrollingRowIndex = Math.Max(firstResult, 0);
            }
        }

        /// <summary>
        /// Copies every row, with cells separated by a space and rows ended by CRLF.
        /// </summary>
        private void buttonCopy_Click( object sender, EventArgs e )
        {
            string rowContent = "";
            // Cells come out in column-index order, whatever order the user has dragged the
            // columns into.
            for ( int i = 0; i < dataGridViewLogs.Rows.Count; ++i ) {
                for ( int j = 0; j < dataGridViewLogs.Rows[i].Cells.Count; ++j ) {
                    rowContent += (j > 0 ? " " : "") + (string)dataGridViewLogs.Rows[i].Cells[j].Value;
                }
                // Every row, including the last, ends with CRLF.
                rowContent += "\r\n";
            }
            // The text is empty only when there are no rows, and Clipboard.SetText does not accept
            // an empty string.
            if ( rowContent.Length > 0 ) Clipboard.SetText(rowContent);
        }

        private void textBoxFind_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Enter arrives in KeyPress as the carriage-return character that this cast produces.
            if (e.KeyChar == (char)Keys.Return)
            {
                // Enter runs the same search as the button; the search ignores its sender and
                // arguments.
                buttonSearch_Click(null, null);
            }
        }

        private void dataGridViewLogs_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
        {
            // A double-click on the column header gives RowIndex -1, which must not be used to
            // index Rows.
            if ( e.RowIndex < 0 ) return;
            string rowContent = "";
            // Copies only the double-clicked row, with its cells joined by single spaces.
            for (int i = 0; i < dataGridViewLogs.Rows[e.RowIndex].Cells.Count; ++i)
            {
                // Example: "12:00", "Info", "Pump" and "Started" become "12:00 Info Pump Started".
                rowContent += (i > 0 ? " " : "") + (string)dataGridViewLogs.Rows[e.RowIndex].Cells[i].Value;
            }
            // The text replaces whatever the clipboard held before.
            Clipboard.SetText(rowContent);
        }
    }
}
