/*
 * Represents one log entry stamped with local time at creation, and renders it either as a
 * fixed-width text line or as a row in a four-column DataGridView, with the row's Tag pointing
 * back to the entry.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

namespace BraroVan.ProjectModel
{
	public class ProjectLog
	{
		public DateTime				Timestamp;
		public ProjectLogLevel		Level;
		public ProjectLogSender		Sender;
		public string				SenderName;
		public string				Message;

		public ProjectLog(ProjectLogLevel level, ProjectLogSender sender, string sendername, string message )
		{
			Timestamp  = DateTime.Now;
			Level      = level;
			Sender     = sender;
			SenderName = sendername;
			
			// A null message is stored as the text "NULL", so Message is never null.
			if( message == null ){
				Message = "NULL";
			}
			else {
				Message = message;
			}
		}

		public override string ToString()
		{
			// Left-aligned columns of 22, 14 and 14 characters for time, level and sender, then
			// the message and a CRLF line end.
			return String.Format("{0,-22}{1,-14}{2,-14}{3}\r\n", Timestamp.ToString(), Level.ToString(), Sender.ToString(), Message);
		}

		public void AddToGridView( DataGridView gridview, bool byindex )
		{
			if( gridview != null ){
				int row = gridview.Rows.Add();

				// With byindex the first cell shows the row index instead of the timestamp.
				if( byindex ){
					gridview.Rows[row].Cells[0].Value = row.ToString();
				}
				else {
					gridview.Rows[row].Cells[0].Value = Timestamp.ToString();
				}

				gridview.Rows[row].Cells[1].Value = Level.ToString();
				gridview.Rows[row].Cells[2].Value = Sender.ToString();
				gridview.Rows[row].Cells[3].Value = Message;

				gridview.Rows[row].Tag = this;

				// Alert rows are red, errors orange, warnings yellow and notices light steel
				// blue; other levels keep the grid's default colour.
				if( Level == ProjectLogLevel.Alert ){
					gridview.Rows[row].DefaultCellStyle.BackColor = Color.Red;
				}
				else if( Level == ProjectLogLevel.Error ){
					gridview.Rows[row].DefaultCellStyle.BackColor = Color.Orange;
				}
				else if( Level == ProjectLogLevel.Warning ){
					gridview.Rows[row].DefaultCellStyle.BackColor = Color.Yellow;
				}
				else if( Level == ProjectLogLevel.Notice ){
					gridview.Rows[row].DefaultCellStyle.BackColor = Color.LightSteelBlue;
				}
			}
		}
	}
}
