/*
 * Imports the build folders of a workspace file into the build archive in two background passes.
 * Choosing a file starts Worker, which has the ProjectManager prepare the import into its build
 * temp directory. When that finishes, each temp subfolder is compared by timestamp with the
 * archive folder of the same name, and the result is stored as a status code in its row Tag. Start
 * hands those rows to ProcessWorker, which copies the folders whose status is allowed by the
 * checkboxes and then deletes the temp directory. EnableUI locks the controls while either pass
 * runs.
 */
#region Using directives

using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace BraroVan.Easy.Panels
{
    public partial class WorkspaceImport : System.Windows.Forms.Form
    {
        ProjectManager _ProjectManager;
        
        public WorkspaceImport(ProjectManager ProjectManager)
        {
            InitializeComponent();
            _ProjectManager = ProjectManager;
        }

        /// <summary>
        /// Counters for the status line: the scan sets _total and the import sets _done and
        /// _skipped. Only a new file selection resets them.
        /// </summary>
        int _total = 0;
        int _skipped = 0;
        int _done = 0;
        
        bool _selected = false;
        
        void buttonSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.InitialDirectory = Properties.Settings.Default.LastProjectDirectoryPath;
         	f.Filter = "All files (*.*)|*.*|SeAL Workspace (*.sealwks)|*.sealwks";
            f.ShowReadOnly = true;
			f.ReadOnlyChecked = true;
			f.FilterIndex = 2;
			f.RestoreDirectory = true;
         	if(f.ShowDialog() == DialogResult.OK)
         	{
         		try
         		{
         			_total = 0;
         			_skipped = 0;
         			_done = 0;
         			// buttonStart_Click acts only once this is set; it is cleared again when the
         			// scan fails or an import starts.
         			_selected = true;
         			EnableUI(false);
         			labelFileSelected.Text = f.FileName;
         			Worker.RunWorkerAsync();
         		}
         		catch(Exception ex)
         		{
         			_selected = false;
         			EnableUI(true);
         			MessageBox.Show("ERROR: " + ex.Message);
         		}
         	}
        }
        
        /// <summary>
        /// This runs off the UI thread, and any exception from the preparation arrives as e.Error
        /// in Worker_RunWorkerCompleted.
        /// </summary>
        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
       		_ProjectManager.PrepareImportWorkspace(labelFileSelected.Text);
        }
        
        void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        	// Rows from an earlier scan are cleared first, even when this scan failed.
        	dataGrid.Rows.Clear();
        	if(e.Error != null)
        	{
        		_selected = false;
        		EnableUI(true, "ERROR: " + e.Error.Message);
        		return;
        	}
        	int t;
        	DirectoryInfo tn;
        	string ts, ttd;
        	// Each temp subfolder is one build. Its archive counterpart is found by plain string
        	// concatenation, so the archive directory string must already end in a separator.
        	foreach(var subdir in Directory.GetDirectories(_ProjectManager.GetBuildTempDirectory()))
       		{
       			t = dataGrid.Rows.Add();
       			tn = new DirectoryInfo(subdir);
       			ts = _ProjectManager.ReadProkjectTimeStamp(subdir + "\\project.seal");
       			ttd = _ProjectManager.ReadProkjectTimeStamp(_ProjectManager.GetBuildArchiveDirectory() + tn.Name + "\\project.seal");
       			
       			dataGrid.Rows[t].Cells[0].Value = tn.Name;
       			dataGrid.Rows[t].Cells[1].Value = ts;
       			_total ++;
       			// Tag codes read by ProcessWorker_DoWork: 0 means an empty source timestamp, 1
       			// means no archive timestamp, 2, 3 and 4 mean the source is newer, older or equal,
       			// and 100 means a timestamp failed to parse. Codes 0 and 100 are never imported.
       			if(ts == "")
       			{
       				dataGrid.Rows[t].Tag = 0;
       				dataGrid.Rows[t].Cells[2].Value = "INVALID";
       			}
       			else
       			{
       				if(ttd == "")
	       			{
	       				dataGrid.Rows[t].Tag = 1;
	       				dataGrid.Rows[t].Cells[2].Value = "NEW FILE";
	       			}
	       			else
	       			{
	       				try
	       				{
	       					// The timestamps are compared as parsed dates, not as strings. For
	       					// example, a source at 2 pm and an archive copy at 1 pm on the same
	       					// day give d > e0, so the row gets tag 2, NEWER.
	       					DateTime d = Convert.ToDateTime(ts);
	       					DateTime e0 = Convert.ToDateTime(ttd);
	       					
	       					if(d > e0)
	       					{
	       						dataGrid.Rows[t].Tag = 2;
		       					dataGrid.Rows[t].Cells[2].Value = "NEWER";
	       					}
	       					else if(d < e0)
	       					{
	       						dataGrid.Rows[t].Tag = 3;
		       					dataGrid.Rows[t].Cells[2].Value = "OLDER";
	       					}
	       					else
	       					{
	       						dataGrid.Rows[t].Tag = 4;
		       					dataGrid.Rows[t].Cells[2].Value = "IDENTICAL";
	       					}
	       				}
	       				catch(Exception ex0)
	       				{
	       					// The parse error text becomes the Status cell, so the user sees why
	       					// the row will be skipped.
	       					dataGrid.Rows[t].Tag = 100;
	       					dataGrid.Rows[t].Cells[2].Value = ex0.Message;
	       				}
	       			}
       			}
       		}
        	
        	EnableUI(true, string.Format("Found {0} projects total", _total));
        }

        void buttonStart_Click(object sender, EventArgs e)
        {
        	if(_selected)
        	{
        		EnableUI(false);
        		// The rows are copied into a list that is passed as the worker argument, and the
        		// worker iterates that list rather than dataGrid.Rows.
        		List<DataGridViewRow> dg = new List<DataGridViewRow>();
        		foreach(DataGridViewRow r in dataGrid.Rows)
        		{
        			dg.Add(r);
        		}
        		ProcessWorker.RunWorkerAsync(dg);
        		// This is cleared so that a second Start needs a new selection, because the import
        		// deletes the temp directory when it ends.
        		_selected = false;
        	}
        	else
        	{
        		MessageBox.Show("No valid file selected.");
        	}
        }
        
        /// <summary>
        /// With no label, the status reads Running... when locking and Done when unlocking. Locking
        /// also switches the bar to marquee.
        /// </summary>
        void EnableUI(bool status, string label = "")
		{
			labelStatus.Text = (label != "" ? label : (!status ? "Running..." : "Done"));
			Progress.Style = (!status ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks);
			Progress.Value = (!status ? 100 : 0 );
			buttonClose.Enabled = status;
			buttonSelect.Enabled = status;
			buttonStart.Enabled = status;
			
			ImportNew.Enabled = status;
			ImportNewer.Enabled = status;
			ImportOlder.Enabled = status;
			ImportIdentical.Enabled = status;
		}
		
        void WorkspaceImport_FormClosing(object sender, FormClosingEventArgs e)
        {
        	// Closing is refused while either worker is busy, since both of them use the form's
        	// controls.
        	e.Cancel = Worker.IsBusy || ProcessWorker.IsBusy;
        }
        
        void buttonClose_Click(object sender, EventArgs e)
        {
        	Close();
        }
        
		
        /// <summary>
        /// Both outcomes end with the same summary, and after an error it counts only the rows
        /// handled before the failure. For example, three builds tagged NEW FILE, OLDER and INVALID
        /// with the default checkboxes give 1 done, 2 skipped of 3 total.
        /// </summary>
        void ProcessWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        	if(e.Error != null)
        	{
        		MessageBox.Show("ERROR: " + e.Error.Message);
        		EnableUI(true, string.Format("{0} done, {1} skipped of {2} total",  _done, _skipped, _total));
        		return;
        	}
        	MessageBox.Show("Import Process done.");
        	EnableUI(true, string.Format("{0} done, {1} skipped of {2} total",  _done, _skipped, _total));
        }
        
        /// <summary>
        /// Copies the top-level files of one temp build folder into the archive folder of the same
        /// name, creating that folder at the first file and overwriting existing files. The
        /// returned text goes into the Status cell.
        /// </summary>
        string CopyTo(string Name)
        {
			foreach(var file in Directory.GetFiles(_ProjectManager.GetBuildTempDirectory() + Name))
			{
				FileInfo f = new FileInfo(file);
				
				if(!Directory.Exists(_ProjectManager.GetBuildArchiveDirectory() + Name))
				{
					Directory.CreateDirectory(_ProjectManager.GetBuildArchiveDirectory() + Name);
				}
				f.CopyTo(_ProjectManager.GetBuildArchiveDirectory() + Name + "\\" + f.Name, true);
			}
        	return "DONE";
        }
        
        void ProcessWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        	List<DataGridViewRow> dg = (List<DataGridViewRow>)e.Argument;
        	int t;
        	string r, n;
        	
        	foreach(DataGridViewRow d in dg)
        	{
        		// Each case imports only when its checkbox is ticked. Tags 0 and 100 fall to
        		// default and are skipped.
        		t = (int)d.Tag;
        		r = "SKIPPED";
        		n = d.Cells[0].Value.ToString();
        		switch(t)
        		{
        			case 1:
        				if(ImportNew.Checked)
	        			{
		        			r = CopyTo(n);
		        			_done++;
	        			}
	        			else
	        			{
	        				_skipped ++;
	        			}
        				break;
        			case 2:
        				if(ImportNewer.Checked)
	        			{
		        			r = CopyTo(n);
		        			_done++;
	        			}
	        			else
	        			{
	        				_skipped ++;
	        			}
        				break;
        			case 3:
        				if(ImportOlder.Checked)
	        			{
		        			r = CopyTo(n);
		        			_done++;
	        			}
	        			else
	        			{
	        				_skipped ++;
	        			}
        				break;
        			case 4:
        				if(ImportIdentical.Checked)
	        			{
		        			r = CopyTo(n);
		        			_done++;
	        			}
	        			else
	        			{
	        				_skipped ++;
	        			}
        				break;
        			default:
        				_skipped ++;
        				break;
        		}
        		// The cell is written through Invoke so that the update runs on the UI thread. r
        		// stays SKIPPED unless CopyTo ran.
        		Invoke(new MethodInvoker(delegate { d.Cells[2].Value = r; }));
        	}
        	// The temp directory is removed recursively only after every row is handled, so an
        	// exception before this point leaves it in place.
        	Directory.Delete(_ProjectManager.GetBuildTempDirectory(), true);
        }
    }
}
