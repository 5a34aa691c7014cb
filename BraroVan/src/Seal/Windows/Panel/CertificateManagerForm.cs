/*
 * Collects a CA certificate, a client certificate and a client private key from PEM files and
 * writes them into one combined file, with an optional FTP upload. The parts can come one file per
 * part or as a bundle. Each select button or drop target passes a path to its update method. That
 * method loads a PemFile, checks its contents against _packageMode, and stores both the file and
 * the packages taken from it. _packageMode decides which inputs are disabled and which later loads
 * are accepted, and after each successful load updateExport recomputes which toolbar buttons can
 * be used.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Seal.Workspace;
using Seal.Workspace.X509;
using Seal.Properties;

namespace Seal.Windows.Panel
{
    public partial class CertificateManagerForm : Form
    {
		/// <summary>
		/// Loaded source files; each is kept so it can be released with Remove when its slot is
		/// replaced, cleared or the form closes.
		/// </summary>
		PemFile _fileCA = null;
		PemFile _fileCC = null;
		PemFile _fileCK = null;

		/// <summary>
		/// Parts written on export, in CA, client certificate, key order; in a bundle mode several
		/// of them come from one file.
		/// </summary>
		PemPackage _packageCA = null;
		PemPackage _packageCC = null;
		PemPackage _packageCK = null;

		/// <summary>
		/// 0 = one file per part, 1 = CA file holds a full package (client inputs disabled), 2 =
		/// client file holds certificate and key (key input disabled).
		/// </summary>
		int _packageMode = 0;

		/// <summary>
		/// Directory of the last chosen or dropped file; the combined file is written here.
		/// </summary>
		string _exportDirectory = null;


		public CertificateManagerForm()
        {
            InitializeComponent();
			// The upload button starts hidden when uploads are off; updateExport later shows or
			// hides it again.
			toolStripButtonUpload.Visible = WorkspaceManager.Windows.IsProjectRtuFtpUploadEnabled;
			labelCAPath.Text = Resources.TextNoFileSelected;
			labelCCPath.Text = Resources.TextNoFileSelected;
			labelCKPath.Text = Resources.TextNoFileSelected;
		}

		private void buttonSelectCAFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.InitialDirectory = WorkspaceManager.LastImportDirectoryPath;
				dlg.Filter = "All files (*.*)|*.*|CA files (*.pem, *.crt, *.cer)|*.pem;*.crt;*.cer";
				dlg.ShowReadOnly = true;
				dlg.ReadOnlyChecked = true;
				// FilterIndex is one-based, so 2 preselects the certificate filter rather than All
				// files.
				dlg.FilterIndex = 2;
				dlg.RestoreDirectory = true;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// Both the export target and the next dialog's start folder follow the chosen
					// file.
					_exportDirectory = Path.GetDirectoryName(dlg.FileName);
					WorkspaceManager.LastImportDirectoryPath = Path.GetDirectoryName(dlg.FileName);
					updateCAFile(dlg.FileName);
				}
			}
		}

		private void buttonSelectCCFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.InitialDirectory = WorkspaceManager.LastImportDirectoryPath;
				dlg.Filter = "All files (*.*)|*.*|PEM files (*.pem, *.crt, *.cer)|*.pem;*.crt;*.cer";
				dlg.ShowReadOnly = true;
				dlg.ReadOnlyChecked = true;
				dlg.FilterIndex = 2;
				dlg.RestoreDirectory = true;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					_exportDirectory = Path.GetDirectoryName(dlg.FileName);
					WorkspaceManager.LastImportDirectoryPath = Path.GetDirectoryName(dlg.FileName);
					updateCCFile(dlg.FileName);
				}
			}
		}

		private void buttonSelectCKFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.InitialDirectory = WorkspaceManager.LastImportDirectoryPath;
				dlg.Filter = "All files (*.*)|*.*|KEY files (*.pem, *.crt, *.cer, *.key)|*.pem;*.crt;*.cer;*.key";
				dlg.ShowReadOnly = true;
				dlg.ReadOnlyChecked = true;
				dlg.FilterIndex = 2;
				dlg.RestoreDirectory = true;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					_exportDirectory = Path.GetDirectoryName(dlg.FileName);
					WorkspaceManager.LastImportDirectoryPath = Path.GetDirectoryName(dlg.FileName);
					updateCKFile(dlg.FileName);
				}
			}
		}

		/// <summary>
		/// Dropping several files fills consecutive slots: the first goes to CA, the second to the
		/// client certificate and the third to the key.
		/// </summary>
		private void labelCAPath_DragDrop(object sender, DragEventArgs e)
		{
			if (sender is Label && ((Label)sender).Enabled)
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (files != null)
				{
					if (files.Length >= 1)
					{
						_exportDirectory = Path.GetDirectoryName(files[0]);
						WorkspaceManager.LastImportDirectoryPath = Path.GetDirectoryName(files[0]);
						updateCAFile(files[0]);
					}
					// The mode is read after the CA load, so if the first file was accepted as a
					// full package the mode is now 1 and the remaining dropped files are ignored.
					if (_packageMode == 0 && files.Length >= 2)
					{
						updateCCFile(files[1]);
					}
					if (_packageMode == 0 && files.Length >= 3)
					{
						updateCKFile(files[2]);
					}
				}
			}
		}

		/// <summary>
		/// Same chaining as the CA drop, starting at the client certificate slot: a second file
		/// goes to the key unless the first one started client-package mode.
		/// </summary>
		private void labelCCPath_DragDrop(object sender, DragEventArgs e)
		{
			if (sender is Label && ((Label)sender).Enabled)
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (files != null)
				{
					if (files.Length >= 1)
					{
						_exportDirectory = Path.GetDirectoryName(files[0]);
						WorkspaceManager.LastImportDirectoryPath = Path.GetDirectoryName(files[0]);
						updateCCFile(files[0]);
					}
					if (_packageMode == 0 && files.Length >= 2)
					{
						updateCKFile(files[1]);
					}
				}
			}
		}

		private void labelCKPath_DragDrop(object sender, DragEventArgs e)
		{
			if (sender is Label && ((Label)sender).Enabled)
			{
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (files != null && files.Length >= 1)
				{
					_exportDirectory = Path.GetDirectoryName(files[0]);
					WorkspaceManager.LastImportDirectoryPath = Path.GetDirectoryName(files[0]);
					updateCKFile(files[0]);
				}
			}
		}

		private void labelPath_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Drops are refused by default and allowed only on an enabled label carrying files, so
			// labels disabled by a bundle mode reject drops.
			e.Effect = System.Windows.Forms.DragDropEffects.None;
			if (sender is Label && ((Label)sender).Enabled)
			{
				if (e.Data != null && e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
				{
					e.Effect = System.Windows.Forms.DragDropEffects.Copy;
				}
			}
		}

		private void toolStripButtonClearAll_Click(object sender, EventArgs e)
		{
			// clearAll empties every package, so validateClearAll turns false and Clear All
			// disables itself; passing false hides both export buttons.
			clearAll();
			updateExport(false);
		}

		private void toolStripButtonExport_Click(object sender, EventArgs e)
		{
			exportPackagesAndUpload(false);
		}

		private void toolStripButtonUpload_Click(object sender, EventArgs e)
		{
			exportPackagesAndUpload(true);
		}

		private void CertificateManagerForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Releases every loaded file; the packages are dropped too, since they came from those
			// files.
			_exportDirectory = null;
			_packageCA = null;
			_packageCC = null;
			_packageCK = null;
			if (_fileCA != null) { _fileCA.Remove(); _fileCA = null; }
			if (_fileCC != null) { _fileCC.Remove(); _fileCC = null; }
			if (_fileCK != null) { _fileCK.Remove(); _fileCK = null; }
		}

		private void updateRemovedPackages()
		{
			// Forgets any package that reports IsRemoved; it runs after a file is released so that
			// no stale part stays selected.
			if (_packageCA != null && _packageCA.IsRemoved) { _packageCA = null; }
			if (_packageCC != null && _packageCC.IsRemoved) { _packageCC = null; }
			if (_packageCK != null && _packageCK.IsRemoved) { _packageCK = null; }
		}

		/// <summary>
		/// Loads a CA candidate and accepts either a lone certificate or, in mode 0 and after
		/// confirmation, a full package that supplies all three parts.
		/// </summary>
		private void updateCAFile(string path)
		{
			if (path != null)
			{
				bool error = false;

				PemFile file = new PemFile();
				// A load failure is reported here, but execution continues and the checks below
				// decide whether anything is stored.
				try { file.LoadPackage(path); } 
				catch (Exception ex) { MessageBox.Show(ex.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error); }

				if (file.ContainsCertificate)
				{
					if (file.IsSingleCertificate)
					{
						// A lone CA certificate ends full-package mode: the package file and all
						// three parts are cleared and the client inputs are re-enabled before the
						// new CA is stored.
						if (_packageMode == 1)
						{
							_packageMode = 0;
							clearAll();
						}
						else
						{
							if (_fileCA != null) { _fileCA.Remove(); updateRemovedPackages(); }
						}
						labelCAPath.Text = path;
						_fileCA = file;
						_packageCA = file.GetCertificate(0);

						updateExport(true);
					}
					else if (file.IsFullPackage && _packageMode==0)
					{
						// Accepting a full package replaces whatever was loaded separately. For
						// example, with three single files loaded, all three are released and the
						// slots are refilled from this file as certificate 0, certificate 1 and
						// private key 0.
						if (MessageBox.Show(Resources.AskPemLoadAll, path, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
						{
							_packageMode = 1;
							labelCAPath.Text = path;
							if (_fileCA != null) { _fileCA.Remove(); }
							if (_fileCC != null) { _fileCC.Remove(); }
							if (_fileCK != null) { _fileCK.Remove(); }

							//Disable other file loading
							labelCCFile.Enabled = false;
							labelCCPath.Enabled = false;
							labelCCPath.Text = Resources.TextNoFileSelected;
							buttonSelectCCFile.Enabled = false;
							labelCKFile.Enabled = false;
							labelCKPath.Enabled = false;
							labelCKPath.Text = Resources.TextNoFileSelected;
							buttonSelectCKFile.Enabled = false;

							_fileCA = file;
							_packageCA = file.GetCertificate(0);
							_packageCC = file.GetCertificate(1);
							_packageCK = file.GetPrivateKey(0);

							updateExport(true);
						}
					}
					else error = true;
				}

				// Reached when the file holds certificates but is neither a single certificate nor
				// a full package allowed in the current mode, such as a full package loaded in
				// mode 2.
				if (error)
				{
					MessageBox.Show(Resources.ErrorPemCertificateInvalid, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
					file.Remove();
				}
			}
		}

		private void updateCCFile(string path)
		{
			// In full-package mode the client slot is owned by the CA file, so client loads are
			// ignored.
			if (_packageMode!=1 && path != null)
			{
				bool error = false;
				PemFile file = new PemFile();
				try { file.LoadPackage(path); }
				catch (Exception ex) { MessageBox.Show(ex.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error); }

				if (file.ContainsCertificate)
				{
					if (file.IsSingleCertificate)
					{
						// A lone client certificate ends client-package mode, clearing the
						// certificate and key taken from the bundle while keeping the CA.
						if (_packageMode == 2)
						{
							_packageMode = 0;
							clearClient();
						}
						else
						{
							if (_fileCC != null) { _fileCC.Remove(); updateRemovedPackages(); }
						}
						labelCCPath.Text = path;
						_fileCC = file;
						_packageCC = file.GetCertificate(0);

						updateExport(true);
					}
					else if (file.IsClientPackage && _packageMode==0)
					{
						// Only offered in mode 0. On Yes, the key input is disabled and this
						// file's certificate 0 and private key 0 become the client parts.
						if (MessageBox.Show(Resources.AskPemLoadClient, path, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							_packageMode = 2;
							labelCCPath.Text = path;
							if (_fileCC != null) { _fileCC.Remove(); }
							if (_fileCK != null) { _fileCK.Remove(); }

							//Disable other file loading
							labelCKFile.Enabled = false;
							labelCKPath.Enabled = false;
							labelCKPath.Text = Resources.TextNoFileSelected;
							buttonSelectCKFile.Enabled = false;

							_fileCC = file;
							_packageCC = file.GetCertificate(0);
							_packageCK = file.GetPrivateKey(0);

							updateExport(true);
						}
					}
					else error = true;
				}

				if (error)
				{
					MessageBox.Show(Resources.ErrorPemCertificateInvalid, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
					file.Remove();
				}
			}
		}

		private void updateCKFile(string path)
		{
			// Key files are accepted only in mode 0, since both bundle modes already supply the
			// key.
			if (_packageMode == 0 && path != null)
			{
				PemFile file = new PemFile();
				try { file.LoadPackage(path); }
				catch (Exception ex) { MessageBox.Show(ex.Message, path, MessageBoxButtons.OK, MessageBoxIcon.Error); }

				// Anything other than exactly one private key is reported and released.
				if (file.IsSinglePrivateKey)
				{
					labelCKPath.Text = path;
					if (_fileCK != null) { _fileCK.Remove(); }
					_fileCK = file;
					_packageCK = file.GetPrivateKey(0);

					updateExport(true);
				}
				else
				{
					MessageBox.Show(Resources.ErrorPemPrivateKeyInvalid, path, MessageBoxButtons.OK, MessageBoxIcon.Error);
					file.Remove();
				}
			}
		}

		private void exportSelectDirectory()
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.InitialDirectory = WorkspaceManager.LastExportDirectoryPath;
				dlg.FileName = Environment.UserName.ToLower() + "-workspace";
				dlg.Filter = "All files (*.*)|*.*|SeAL Workspace (*.sealwks)|*.sealwks";
				dlg.FilterIndex = 2;
				dlg.RestoreDirectory = true;
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// Writes the selected parts into one file and, when asked and allowed, offers to upload
		/// it.
		/// </summary>
		private void exportPackagesAndUpload(bool upload)
		{
			bool error = true;
			bool showProgress = false;

			// Upload needs an open project document with FTP upload enabled; otherwise only the
			// file is written.
			if (WorkspaceManager.Windows.ProjectForm == null || WorkspaceManager.Windows.ProjectForm.Document == null || !WorkspaceManager.Windows.ProjectForm.Document.IsRtuFtpUploadEnabled) upload = false;

			// A missing or never-set directory falls back to the user's Personal folder, since
			// Directory.Exists returns false for null.
			if (!Directory.Exists(_exportDirectory)) _exportDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			Settings.Default.LastFilePath = _exportDirectory;

			try
			{
				//COMPOSITE PACKAGES
				string path = Path.Combine(_exportDirectory, WorkspaceManager.IOT_DEF_FILENAME);

				showProgress = true;
				WorkspaceManager.Windows.ShowWorkProgress(Resources.IotDefineCreating);
				WorkspaceManager.Windows.UpdateWorkProgress(0);

				// Creates or overwrites the target file; the parts are appended in CA, client
				// certificate, key order, with progress steps of 33, 66 and 100.
				StreamWriter ts = new System.IO.StreamWriter(path);

				if (_packageCA != null) _packageCA.WriteToFile(ts);
				WorkspaceManager.Windows.UpdateWorkProgress(33);

				if (_packageCC != null) _packageCC.WriteToFile(ts);
				WorkspaceManager.Windows.UpdateWorkProgress(66);

				if (_packageCK != null) _packageCK.WriteToFile(ts);
				WorkspaceManager.Windows.UpdateWorkProgress(100);

				ts.Close();

				MessageBox.Show(Resources.IotDefineCreationCompleted + " " + path + "\n", WorkspaceManager.IOT_DEF_FILENAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// error becomes false only after the whole file was written and closed, and this
				// gates the upload below.
				error = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, WorkspaceManager.IOT_DEF_FILENAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// The progress display is hidden only if this method opened it.
			if (showProgress) WorkspaceManager.Windows.HideWorkProgress();

			if (upload && !error)
			{
				// After confirmation, the remote download folder is prepared before the file is
				// sent from the export directory.
				if (MessageBox.Show(Resources.IotDefineUploadAsk, WorkspaceManager.IOT_DEF_FILENAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					WorkspaceManager.Windows.ProjectForm.CreateRemoteDownloadFtpFolder(false);
					WorkspaceManager.Windows.ProjectForm.UploadFileToDownloadFTP(_exportDirectory, WorkspaceManager.IOT_DEF_FILENAME);
				}
			}
		}

		private void updateExport(bool enable)
		{
			// Clear All is enabled when any part is loaded. Export needs enable and all three
			// parts, and Upload also needs validateUpload. For example, with only a CA loaded,
			// Clear All is enabled and both export buttons stay hidden.
			toolStripButtonClearAll.Enabled = validateClearAll();
			if (enable && validateExport())
			{
				toolStripButtonExport.Visible = true;
				toolStripButtonUpload.Visible = validateUpload();
			}
			else
			{
				toolStripButtonExport.Visible = false;
				toolStripButtonUpload.Visible = false;
			}
		}

		private bool validateClearAll()
		{
			if (_packageCA != null || _packageCC != null || _packageCK != null) return true;
			return false;
		}

		private bool validateExport()
		{
			if (_packageCA != null && _packageCC != null && _packageCK != null) return true;
			return false;
		}

		private bool validateUpload()
		{
			if (WorkspaceManager.Windows.ProjectForm != null && WorkspaceManager.Windows.ProjectForm.Document != null && WorkspaceManager.Windows.ProjectForm.Document.IsRtuFtpUploadEnabled) return true;
			return false;
		}

		private void clearAll()
		{
			// Resets all three slots and re-enables every input, undoing the disabling done by
			// either bundle mode; it does not touch _packageMode.
			_packageCA = null;
			_packageCC = null;
			_packageCK = null;
			if (_fileCA != null) {_fileCA.Remove(); _fileCA = null;}
			if (_fileCC != null) {_fileCC.Remove(); _fileCC = null;}
			if (_fileCK != null) {_fileCK.Remove(); _fileCK = null;}

			labelCAFile.Enabled = true;
			labelCAPath.Enabled = true;
			labelCAPath.Text = Resources.TextNoFileSelected;
			buttonSelectCAFile.Enabled = true;
			labelCCFile.Enabled = true;
			labelCCPath.Enabled = true;
			labelCCPath.Text = Resources.TextNoFileSelected;
			buttonSelectCCFile.Enabled = true;
			labelCKFile.Enabled = true;
			labelCKPath.Enabled = true;
			labelCKPath.Text = Resources.TextNoFileSelected;
			buttonSelectCKFile.Enabled = true;
		}

		private void clearClient()
		{
			// Resets only the client certificate and key slots and their inputs, keeping the CA.
			_packageCC = null;
			_packageCK = null;
			if (_fileCC != null) { _fileCC.Remove(); _fileCC = null; }
			if (_fileCK != null) { _fileCK.Remove(); _fileCK = null; }

			labelCCFile.Enabled = true;
			labelCCPath.Enabled = true;
			labelCCPath.Text = Resources.TextNoFileSelected;
			buttonSelectCCFile.Enabled = true;
			labelCKFile.Enabled = true;
			labelCKPath.Enabled = true;
			labelCKPath.Text = Resources.TextNoFileSelected;
			buttonSelectCKFile.Enabled = true;
		}

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            // In assert mode, the help identifier built from the form name is printed to the
            // console before the fixed help topic is opened.
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1424");
        }
    }
}
