/*
 * Edits a list of up to 1000 phone numbers in a grid and converts it to and from a fixed-layout
 * binary file. Rows come from a CSV import (first column of each row) or a binary import, and can
 * also be added, edited or deleted by hand. Export checks every row with
 * DataHelper.IsValidPhoneNumber, then writes 1000 records of 24 bytes each: a 4-byte little-endian
 * index, a length byte and 19 character bytes. A 4-byte sum of the written record bytes follows
 * the records. If FTP upload is enabled for the current project, the exported file can then be
 * uploaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Seal.Workspace;
using Seal.Properties;
using System.IO;

namespace Seal.Windows.Panel
{
    public partial class PhoneBookEditor : Form
    {
        public PhoneBookEditor()
        {
            InitializeComponent();
            // The upload button is shown only when the workspace has FTP upload enabled; the
            // designer hides it by default.
            toolStripButtonUpload.Visible = WorkspaceManager.Windows.IsProjectRtuFtpUploadEnabled;
        }

        /// <summary>
        /// Directory of the last imported file, used as the export target. It stays null until an
        /// import succeeds, and export then falls back to the user's Personal folder.
        /// </summary>
        private string _exportdirectory;
        /// <summary>
        /// Used as the caption of error boxes; CSV import replaces it with the imported file name,
        /// binary import leaves it unchanged.
        /// </summary>
        private string _importfilename = "Phone Book";

        /// <summary>
        /// Reads records in the layout that export writes and shows only those whose index field is
        /// 1, numbering them 1, 2, 3 in file order.
        /// </summary>
        void importBinary()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Settings.Default.LastFilePath;
            openFileDialog1.Filter = "All files (*.*)|*.*|Binary files (*.bin)|*.bin";
            openFileDialog1.ShowReadOnly = true;
            openFileDialog1.ReadOnlyChecked = true;
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _exportdirectory = Path.GetDirectoryName(openFileDialog1.FileName);
                Settings.Default.LastFilePath = _exportdirectory;
                try
                {
                    dataGridNumbers.Rows.Clear();
                    uint aSum = 0;
                    int idx = 0;
                    using (var reader = new BinaryReader(File.Open(openFileDialog1.FileName, FileMode.Open, FileAccess.Read)))
                    {
                        // Reads at most 1000 records; once a read returns fewer than 24 bytes,
                        // that and every later iteration is skipped, so a short file simply ends
                        // the import.
                        for (int i = 0; i < 1000; i++)
                        {
                            byte[] buff = reader.ReadBytes(24);
                            if (buff.Length == 24)
                            {
                                // Bytes 0–3 form the index in little-endian order, e.g. 01 00 00
                                // 00 gives 1.
                                uint u = (uint)(buff[0] + (buff[1] << 8) + (buff[2] << 16) + (buff[3] << 24));
                                // Byte 4 is the text length: 0 marks an empty record, 255 a
                                // deleted one, 1–19 a number, and 20–254 are ignored.
                                int count = (int)buff[4];

                                //Check if data!
                                if (count == 0)
                                {
                                    Console.WriteLine(string.Format("{0};NULL", i));
                                }
                                else if (count == 255)
                                {
                                    Console.WriteLine(string.Format("{0};DEL", i));
                                }
                                else if (count < 20)
                                {
                                    // Takes count ASCII bytes from offset 5, so a count of 8 reads
                                    // bytes 5–12.
                                    string content = System.Text.Encoding.ASCII.GetString(buff, 5, count);
                                    Console.WriteLine(string.Format("{0};{1};{2}", i, u, content));
                                    //Only handle case where index is 1 (ignore the rest)
                                    if (u == 1)
                                    {
                                        idx++;
                                        int rowid = dataGridNumbers.Rows.Add();
                                        dataGridNumbers.Rows[rowid].Tag = this;
                                        dataGridNumbers.Rows[rowid].Cells[0].Value = idx.ToString();
                                        dataGridNumbers.Rows[rowid].Cells[1].Value = content;
                                    }
                                }
                                foreach (byte item in buff) { aSum += item; }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _importfilename, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads the first field of each CSV row into the grid, skipping rows whose first field is
        /// empty, and colours each cell by validity.
        /// </summary>
        void importCSV()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Settings.Default.LastFilePath;
            openFileDialog1.Filter = "All files (*.*)|*.*|CSV files (*.csv)|*.csv";
            openFileDialog1.ShowReadOnly = true;
            openFileDialog1.ReadOnlyChecked = true;
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _exportdirectory = Path.GetDirectoryName(openFileDialog1.FileName);
                _importfilename = Path.GetFileName(openFileDialog1.FileName);
                Settings.Default.LastFilePath = _exportdirectory;
                try
                {
                    dataGridNumbers.Rows.Clear();
                    using (var openStream = openFileDialog1.OpenFile())
                    {
                        if (openStream != null)
                        {
                            int idx = 0;
                            // Fields are split on the workspace's current CSV separator.
                            foreach (string[] values in DataHelper.ParseCSV(openStream, WorkspaceManager.CurrentCsvSeparatorChar))
                            {
                                if (values.Length > 0 && values[0] != null && values[0] != string.Empty)
                                {
                                    idx++;
                                    int rowid = dataGridNumbers.Rows.Add();
                                    dataGridNumbers.Rows[rowid].Tag = this;
                                    dataGridNumbers.Rows[rowid].Cells[0].Value = idx.ToString();
                                    dataGridNumbers.Rows[rowid].Cells[1].Value = values[0];
                                    validateCell(dataGridNumbers.Rows[rowid].Cells[1]);
                                    // Stops after 1000 accepted rows to match the record count of
                                    // the binary file.
                                    if (idx == 1000) break;
                                }
                            }
                        }
                        openStream.Close();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, _importfilename, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the binary phone book into the export directory and, when upload is true and
        /// allowed, offers to upload it. Nothing is written unless every row passes validation and
        /// at least one row exists.
        /// </summary>
        private void exportDataAndUpload(bool upload)
        {
            bool isCreated = false, loading = false;
            // An upload request is dropped unless a project form with a document exists and that
            // document has FTP upload enabled.
            if (WorkspaceManager.Windows.ProjectForm == null || WorkspaceManager.Windows.ProjectForm.Document == null || !WorkspaceManager.Windows.ProjectForm.Document.IsRtuFtpUploadEnabled)
            {
                upload = false;
            }
            // With no rows, the export directory is also reset to the Personal folder.
            if (!Directory.Exists(_exportdirectory) || dataGridNumbers.Rows.Count == 0)
            {
                _exportdirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            Settings.Default.LastFilePath = _exportdirectory;

            List<string[]> toExport = new List<string[]>();
            foreach (DataGridViewRow row in dataGridNumbers.Rows)
            {
                var currentValue = new string[] { (string)row.Cells[1].Value };
                // Export stops at the first invalid row and reports its number and text; no file
                // is created.
                if (!DataHelper.IsValidPhoneNumber((string)row.Cells[1].Value))
                {
                    MessageBox.Show(String.Format(Resources.FormatPhoneBookInvalidRow, (string)row.Cells[1].Value, Convert.ToString(row.Cells[0].Value)));
                    return;
                }
                else
                {
                    toExport.Add(currentValue);
                }
            }
            if (toExport.Count == 0)
            {
                MessageBox.Show(Resources.PhoneBookNoRows);
                return;
            }

            try
            {
                uint aSum = 0;
                byte[] aEmptyLine = new byte[24];
                byte[] aLine = new byte[24];
                var fileName = Path.Combine(_exportdirectory, WorkspaceManager.DATA_BIN_FILENAME);
                // Set before the progress window opens so the window is hidden afterwards even if
                // writing throws.
                loading = true;
                WorkspaceManager.Windows.ShowWorkProgress(Resources.PhonebookCreating);
                WorkspaceManager.Windows.UpdateWorkProgress(0);
                aLine[0] = 1;
                BinaryWriter aBinaryWriter = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite));
                // Always writes exactly 1000 records; slots past the last row get all-zero 24-byte
                // lines. Without the final sum, the file is 24000 bytes, 24004 with it.
                for (int i = 0; i < 1000; i++)
                {
                    if (i < toExport.Count)
                    {
                        var values = toExport[i];
                        if (values.Length > 0 && values[0] != null && values[0] != string.Empty)
                        {
                            // Each entry in toExport has one element, so the optional
                            // second-column index is never present and every record gets index 1.
                            int index = 1;
                            int aArrayIdx = 0;
                            byte[] aValue;
                            if (values.Length > 1 && values[1] != null && values[1] != string.Empty)
                            {
                                int value;
                                if (int.TryParse(values[1], out value)) index = value;
                            }
                            aLine[aArrayIdx++] = (byte)(index & 0xFF);
                            aLine[aArrayIdx++] = (byte)(index >> 8 & 0xFF);
                            aLine[aArrayIdx++] = (byte)(index >> 16 & 0xFF);
                            aLine[aArrayIdx++] = (byte)(index >> 24 & 0xFF);

                            aValue = System.Text.Encoding.ASCII.GetBytes(values[0]);
                            // The length byte is capped at 19, so longer numbers are cut to their
                            // first 19 characters.
                            if (aValue.Length < 20) aLine[aArrayIdx++] = (byte)aValue.Length;
                            else aLine[aArrayIdx++] = (byte)19;

                            for (int j = 0; j < 19; j++)
                            {
                                if (j < aValue.Length)
                                {
                                    // Only '+' and the digits 0–9 are copied; any other character
                                    // becomes a space. For example, "+44 12-3" is written as "+44
                                    // 12 3" with length 8, followed by 11 zero bytes.
                                    if (aValue[j] == '+' || (aValue[j] != ' ' && aValue[j] >= '0' && aValue[j] <= '9'))
                                    {
                                        aLine[aArrayIdx++] = (byte)aValue[j];
                                    }
                                    else
                                    {
                                        aLine[aArrayIdx++] = (byte)' ';
                                    }
                                }
                                else { aLine[aArrayIdx++] = 0; }
                            }
                            // The running sum adds the bytes of non-empty records only; empty
                            // slots are all zeros and would add nothing anyway.
                            foreach (var item in aLine) { aSum += item; }
                            aBinaryWriter.Write(aLine);
                        }
                        else { aBinaryWriter.Write(aEmptyLine); }
                    }
                    else { aBinaryWriter.Write(aEmptyLine); }
                    // Updates progress every 20 records with i/10, giving 0, 2, 4 up to 98.
                    if (i%20==0) WorkspaceManager.Windows.UpdateWorkProgress(i/10);
                }

                // BinaryWriter stores the uint sum as 4 little-endian bytes after the records.
                aBinaryWriter.Write(aSum);
                aBinaryWriter.Close();

                MessageBox.Show(string.Format("{0} {1}\n", Resources.PhonebookCreationCompleted, fileName), WorkspaceManager.DATA_BIN_FILENAME, MessageBoxButtons.OK, MessageBoxIcon.Information);

                isCreated = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _importfilename, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (loading)
            {
                WorkspaceManager.Windows.HideWorkProgress();
            }
            // Upload runs only after the file was written without error, and only if the user
            // confirms. The remote folder is created before the file is sent from the export
            // directory.
            if (upload && isCreated)
            {
                if (MessageBox.Show(Resources.PhonebookUploadAsk, WorkspaceManager.DATA_BIN_FILENAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    WorkspaceManager.Windows.ProjectForm.CreateRemoteDownloadFtpFolder(false);
                    WorkspaceManager.Windows.ProjectForm.UploadFileToDownloadFTP(_exportdirectory, WorkspaceManager.DATA_BIN_FILENAME);
                }
            }
        }

        #region Events

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The grid uses programmatic edit mode, so this handler starts editing the number column
        /// when a body cell is clicked; the index column and header clicks are ignored.
        /// </summary>
        private void dataGridNumbers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 1 || e.RowIndex < 0) return;
            DataGridViewCell cell = dataGridNumbers.Rows[e.RowIndex].Cells[e.ColumnIndex];
            dataGridNumbers.CurrentCell = cell;
            dataGridNumbers.BeginEdit(true);
        }

        /// <summary>
        /// Recolours the edited cell so its colour follows the new text.
        /// </summary>
        private void dataGridNumbers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            validateCell(dataGridNumbers.Rows[e.RowIndex].Cells[e.ColumnIndex]);
        }

        /// <summary>
        /// Colours the cell white on dark green when DataHelper accepts its text and white on red
        /// otherwise, and returns the same result.
        /// </summary>
        private bool validateCell(DataGridViewCell cell)
        {
            if (!DataHelper.IsValidPhoneNumber((string)cell.Value))
            {
                if (cell != null) { cell.Style.ForeColor = Color.White; cell.Style.BackColor = Color.Red; }
                return false;
            }
            else
            {
                if (cell != null) { cell.Style.ForeColor = Color.White; cell.Style.BackColor = Color.DarkGreen; }
                return true;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A new row is numbered rowid + 1 and gets a placeholder number. It is not coloured
            // until it is edited, and export still checks it.
            int rowid = dataGridNumbers.Rows.Add();
            dataGridNumbers.Rows[rowid].Cells[0].Value = (1 + rowid);
            dataGridNumbers.Rows[rowid].Cells[1].Value = "+000000000000";
            dataGridNumbers.FirstDisplayedScrollingRowIndex = rowid;
        }

        /// <summary>
        /// Removes every selected row and then renumbers all remaining rows from 1, so the index
        /// column stays continuous.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridNumbers.SelectedRows)
            {
                dataGridNumbers.Rows.Remove(row);
            }
            foreach (DataGridViewRow row in dataGridNumbers.Rows)
            {
                row.Cells[0].Value = row.Index + 1;
            }
        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButtonImportBinary_Click(object sender, EventArgs e)
        {
            importBinary();
        }

        private void toolStripButtonImport_Click(object sender, EventArgs e)
        {
            importCSV();
        }

        private void toolStripButtonReset_Click(object sender, EventArgs e)
        {
            // Clears all rows; the designer hides this button.
            dataGridNumbers.Rows.Clear();
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            exportDataAndUpload(false);
        }

        private void toolStripButtonUpload_Click(object sender, EventArgs e)
        {
            exportDataAndUpload(true);
        }
        #endregion

        /// <summary>
        /// In assert mode, writes the help id derived from the form name to the console, then opens
        /// help for this form under a fixed topic id.
        /// </summary>
        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (WorkspaceManager.DEF_ASSERT_MODE) Console.WriteLine("IDH_" + this.Name.ToUpper());
            WorkspaceManager.ShowHelp(this, "1421");            
        }
    }
}
